using drataTo.Utils.Core;

// Keeps the game's web downloads in one place. Made once at start-up with the asset loader, it registers itself
// as a service; no code of the game asks it for a download yet.
public class WWWManager
{
	public WWWManager()
	{
		Service.Set<WWWManager>(this);
	}
}
