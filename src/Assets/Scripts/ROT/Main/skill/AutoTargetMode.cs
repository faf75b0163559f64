// How the leader's normal attack picks its target: Manual/Off leaves it to the player, Normal takes the best target
// each time, High keeps the current target (and whoever hurt the leader most). AllInOne is the settings' "on".
public enum AutoTargetMode
{
	Manual = 0,
	Off = Manual,
	Normal = 1,
	High = 2,
	AllInOne = High
}
