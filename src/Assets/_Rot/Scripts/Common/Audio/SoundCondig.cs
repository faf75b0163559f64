using System;
using UnityEngine;

// The music of each scene (an asset set on ScriptableObjectController): the path SoundManager plays for a MusicScene.
public class SoundCondig : ScriptableObject
{
	[Serializable]
	public class MusicPath
	{
		public MusicScene scene;
		public string path;
	}

	public string musicFolder = "Sounds/Music/";
	public MusicPath[] musics = new MusicPath[0];

	// A scene with no path set plays the file named after it in musicFolder.
	public string GetMusicPath(MusicScene scene)
	{
		if (musics != null)
		{
			for (int i = 0; i < musics.Length; i++)
			{
				if (musics[i] != null && musics[i].scene == scene && !string.IsNullOrEmpty(musics[i].path))
				{
					return musics[i].path;
				}
			}
		}
		return musicFolder + scene.ToString().ToLower();
	}
}
