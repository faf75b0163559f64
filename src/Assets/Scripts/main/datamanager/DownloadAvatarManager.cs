using drataTo.Utils.Core;

// Keeps the players' avatar pictures fetched from the web. Made once at start-up with the other data managers,
// it registers itself as a service; no code of the game asks it for a picture yet.
public class DownloadAvatarManager
{
	public DownloadAvatarManager()
	{
		Service.Set<DownloadAvatarManager>(this);
	}
}
