/*
 * Keeps one live clone of the "GameAnalytics" prefab, destroying the previously created clone
 * before creating a new one.
 */
using UnityEngine;

namespace rot.net
{
	public class GameAnalyticsConstructor
	{
		/// <summary>
		/// The field is static, so separate constructor instances replace each other's clone.
		/// </summary>
		static GameObject gameAnalyticsInstance;

		public GameAnalyticsConstructor ()
		{
		}

		public void Init()
		{
			if (gameAnalyticsInstance != null) {
					Debug.Log ("Destroy old gameAnalyticsInstance");
					GameObject.DestroyImmediate (gameAnalyticsInstance);
				}
			gameAnalyticsInstance = GameObject.Instantiate(Resources.Load<GameObject>("GameAnalytics")) as GameObject;
		}
	}
}
