// Stand-in for MediaPlayerCtrl (the video-texture player component for Unity): plays nothing; it keeps the path of the clip it was told to load.
using UnityEngine;

public class MediaPlayerCtrl : MonoBehaviour
{
	string loadedPath;

	public void Load(string path)
	{
		loadedPath = path;
	}
}
