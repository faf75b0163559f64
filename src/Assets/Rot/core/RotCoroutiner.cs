using System.Collections;
using UnityEngine;

// Runs coroutines for code that has no MonoBehaviour of its own; the story dialogs pause them all.
public static class RotCoroutiner
{
	static RotCoroutinerBehaviour runner;
	static bool paused;

	public static Coroutine StartCoroutine(IEnumerator routine)
	{
		if (runner == null)
		{
			GameObject go = new GameObject("RotCoroutiner");
			Object.DontDestroyOnLoad(go);
			runner = go.AddComponent<RotCoroutinerBehaviour>();
		}
		return runner.StartCoroutine(Pausable(routine));
	}

	public static void PauseAllCoroutine()
	{
		paused = true;
	}

	public static void ResumeAllCoroutine()
	{
		paused = false;
	}

	static IEnumerator Pausable(IEnumerator routine)
	{
		while (true)
		{
			while (paused)
			{
				yield return null;
			}
			if (!routine.MoveNext())
			{
				yield break;
			}
			yield return routine.Current;
		}
	}
}

public class RotCoroutinerBehaviour : MonoBehaviour
{
}
