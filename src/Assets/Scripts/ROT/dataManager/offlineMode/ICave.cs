/*
 * Describes a cave by its type, its status and a settable list of its mines.
 */
using System.Collections.Generic;

namespace rot.dataManager.offlineMode {
    public interface ICave {
        CaveType caveType { get; set; }
        CaveStatus caveStatus { get; set; }
        List<IMineData> mines { get; set; }
    }
}
