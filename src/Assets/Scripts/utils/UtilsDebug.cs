// Utils: whether this is a development build (follows the engine, so a plain run behaves like a player build).
public static partial class Utils
{
	public static bool IsDebugBuild()
	{
		return UnityEngine.Debug.isDebugBuild;
	}
}
