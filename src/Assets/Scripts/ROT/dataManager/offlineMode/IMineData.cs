/*
 * Declares mine ownership and status enums and the interface a mine exposes: a settable status
 * plus getters for its formation, owner type, heroes and the slots that hold heroes.
 */
using System.Collections.Generic;

namespace rot.dataManager.offlineMode {
    public enum MineType {
        ME,
        ENEMY,
        GUILD
    }

    public enum MineStatus {
        ONGOING,
        COMPLETE
    }

    public interface IMineData {
        MineStatus mineStatus { get; set; }

        int GetFormationID();
        MineType GetMineType();
        List<HeroData> GetHeroData();
        List<int> GetListSlotHaveHero();
    }
}
