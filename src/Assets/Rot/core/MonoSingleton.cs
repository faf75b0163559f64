using UnityEngine;

// The one component of its kind in the scene: found there, or set up from its prefab when the scene lacks it.
public class MonoSingleton<T> where T : MonoBehaviour
{
	static T _instance;

	public static T instance
	{
		get
		{
			if (!_instance)
			{
				Object[] found = Object.FindObjectsOfType(typeof(T));
				_instance = found.Length > 0 ? (T)found[0] : null;
				if (!_instance)
				{
					GameObject go = (GameObject)Object.Instantiate(Resources.Load<GameObject>(typeof(T).Name));
					go.name = typeof(T).Name;
					_instance = go.GetComponent<T>();
					if (!_instance)
						_instance = go.AddComponent<T>();
				}
			}
			return _instance;
		}
	}
}
