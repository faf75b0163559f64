using drataTo.Utils.Core;

// The scenario map screen's shared state: the map region last shown, so the world map reopens there.
public class ScenarioMapDataManager
{
	public int lastMapId = -1;

	public ScenarioMapDataManager()
	{
		Service.Set<ScenarioMapDataManager>(this);
	}
}
