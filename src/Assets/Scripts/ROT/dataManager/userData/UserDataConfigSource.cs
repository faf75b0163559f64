using rot.net;

namespace rot.dataManager.userData {
	// The user data kept on the device (the IUserDataSource that MainContext binds): the values live in memory,
	// Save keeps the plain ones in PlayerPrefs and LoadData reads them back.
	public class UserDataConfigSource : IUserDataSource {
		private const string KEY = "UserDataConfigSource.";

		public int id { get; set; }
		public string name { get; set; }
		public int exp { get; set; }
		public int gold { get; set; }
		public int gem { get; set; }
		public int streak { get; set; }
		public float dungeonKeys { get; set; }
		public float towerKeys { get; set; }
		public float pvpKeys { get; set; }
		public float secondArenaKeys { get; set; }
		public float offlineModeKey { get; set; }
		public Purpose dungeonTeamID { get; set; }
		public long towerProcess { get; set; }
		public PvpData pvpData { get; set; }
		public UserMessages messages { get; set; }

		public void Save() {
			UnityEngine.PlayerPrefs.SetInt(KEY + "id", id);
			UnityEngine.PlayerPrefs.SetString(KEY + "name", name ?? string.Empty);
			UnityEngine.PlayerPrefs.SetInt(KEY + "exp", exp);
			UnityEngine.PlayerPrefs.SetInt(KEY + "gold", gold);
			UnityEngine.PlayerPrefs.SetInt(KEY + "gem", gem);
			UnityEngine.PlayerPrefs.SetInt(KEY + "streak", streak);
			UnityEngine.PlayerPrefs.SetInt(KEY + "dungeonTeamID", (int)dungeonTeamID);
		}

		public void LoadData() {
			id = UnityEngine.PlayerPrefs.GetInt(KEY + "id", 0);
			name = UnityEngine.PlayerPrefs.GetString(KEY + "name", string.Empty);
			exp = UnityEngine.PlayerPrefs.GetInt(KEY + "exp", 0);
			gold = UnityEngine.PlayerPrefs.GetInt(KEY + "gold", 0);
			gem = UnityEngine.PlayerPrefs.GetInt(KEY + "gem", 0);
			streak = UnityEngine.PlayerPrefs.GetInt(KEY + "streak", 0);
			dungeonTeamID = (Purpose)UnityEngine.PlayerPrefs.GetInt(KEY + "dungeonTeamID", (int)dungeonTeamID);
		}
	}
}
