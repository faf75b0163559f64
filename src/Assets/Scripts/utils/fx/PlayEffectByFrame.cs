using System;
using System.Collections.Generic;
using UnityEngine;

// An effect played frame by frame: each frame of an effect puts a copy of its prefab under its parent when the
// effect reaches that frame (On_Spawn tells each copy); Stop removes them.
public class PlayEffectByFrame : MonoBehaviour
{
	[Serializable]
	public class Frame
	{
		public int frame;
		public GameObject prefab;
		public GameObject parent;
	}

	[Serializable]
	public class Effect
	{
		public List<Frame> frames = new List<Frame>();
	}

	public Effect[] effects = new Effect[0];
	public float fps = 30f;
	public event Action<GameObject> On_Spawn;

	private readonly List<GameObject> spawned = new List<GameObject>();
	private readonly HashSet<Frame> done = new HashSet<Frame>();
	private float time;
	private bool playing;

	public void Play()
	{
		Stop();
		time = 0f;
		playing = true;
		Spawn();
	}

	public void Stop()
	{
		playing = false;
		for (int i = 0; i < spawned.Count; i++)
		{
			if (spawned[i] != null)
			{
				Destroy(spawned[i]);
			}
		}
		spawned.Clear();
		done.Clear();
	}

	void Update()
	{
		if (playing)
		{
			time += Time.deltaTime;
			Spawn();
		}
	}

	private void Spawn()
	{
		int frameNow = (int)(time * fps);
		for (int e = 0; e < effects.Length; e++)
		{
			for (int f = 0; effects[e] != null && f < effects[e].frames.Count; f++)
			{
				Frame frame = effects[e].frames[f];
				if (frame.prefab == null || frame.frame > frameNow || !done.Add(frame))
				{
					continue;
				}
				GameObject go = NGUITools.AddChild(frame.parent != null ? frame.parent : gameObject, frame.prefab);
				spawned.Add(go);
				if (On_Spawn != null)
				{
					On_Spawn(go);
				}
			}
		}
	}
}
