/*
 * Contract for a user's account data, covering identity, experience, currencies, key counts,
 * progress and messages. Every property is settable, and Save and LoadData persist and restore the
 * data.
 */
using rot.net;

namespace rot.dataManager.userData {
    public interface IUserDataSource {
        int id { get; set; }
        string name { get; set; }
        int exp { get; set; }
        int gold { get; set; }
        int gem { get; set; }
        int streak { get; set; }
        /// <summary>
        /// Key counts are floats, unlike the integer gold and gem, so they can hold fractional
        /// amounts.
        /// </summary>
        float dungeonKeys { get; set; }
        float towerKeys { get; set; }
        float pvpKeys { get; set; }
        float secondArenaKeys { get; set; }
        float offlineModeKey { get; set; }
        Purpose dungeonTeamID { get; set; }
        long towerProcess { get; set; }
        PvpData pvpData { get; set; }
        UserMessages messages { get; set; }

        void Save();
        
        void LoadData();
    }
}
