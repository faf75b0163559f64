// SoundManager: plays the music of each scene and the interface and game sound effects. Audio output is the engine
// stand-in's (silent); the manager keeps what plays: the current music, the looping effects and the mute settings.
using System.Collections.Generic;

public class SoundManager
{
	static SoundManager instance;

	readonly List<UISfx> loops = new List<UISfx>();
	bool musicPaused;

	public static SoundManager Get()
	{
		if (instance == null)
		{
			instance = new SoundManager();
		}
		return instance;
	}

	public string currentMusic { get; private set; }
	public bool isMusicMuted { get; private set; }
	public bool isSoundMuted { get; private set; }
	public UISfx lastSfx { get; private set; }

	public void playMusic(MusicScene scene)
	{
		playMusic(ScriptableObjectData.soundConfig.GetMusicPath(scene));
	}

	public void playMusic(string path)
	{
		playMusic(path, 0f);
	}

	// fadeIn: seconds to reach full volume.
	public void playMusic(string path, float fadeIn)
	{
		currentMusic = path;
		musicPaused = false;
	}

	public void stopMusic()
	{
		currentMusic = null;
		musicPaused = false;
	}

	public void fadeOutMusic(float seconds)
	{
		stopMusic();
	}

	// Pauses the music while a scene loads; Continue resumes it.
	public void Suspend()
	{
		musicPaused = true;
	}

	// Resumes the music after a pause (a video, the app going to the background).
	public void Continue()
	{
		musicPaused = false;
	}

	public void MuteMusic(bool mute)
	{
		isMusicMuted = mute;
	}

	public void MuteSound(bool mute)
	{
		isSoundMuted = mute;
		if (mute)
		{
			loops.Clear();
		}
	}

	// loop: keep playing until StopSfx; overlap: false lets one instance of the effect play at a time.
	public void PlaySfx(UISfx sfx, bool loop = false, bool overlap = true)
	{
		if (isSoundMuted || sfx == UISfx.NONE)
		{
			return;
		}
		lastSfx = sfx;
		if (loop && !loops.Contains(sfx))
		{
			loops.Add(sfx);
		}
	}

	public void PlayGameSfx(SoundGroup group, string audioClipPath, bool overlap = true)
	{
		// a game effect plays once, at the entity's place
	}

	// a clip already loaded (a hero's voice)
	public void PlayGameSfx(SoundGroup group, UnityEngine.AudioClip clip, bool overlap = true)
	{
	}

	public bool IsPlaying(UISfx sfx)
	{
		return loops.Contains(sfx);
	}

	public void StopSfx(UISfx sfx)
	{
		loops.Remove(sfx);
	}

	public void StopSfx()
	{
		loops.Clear();
	}
}
