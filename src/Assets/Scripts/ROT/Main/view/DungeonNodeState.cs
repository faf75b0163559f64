/*
 * Node state, with ENABLE at 0 as the default and DISABLE at 1.
 */
namespace rot.main.view {
	public enum DungeonNodeState
	{
		ENABLE,
		DISABLE
	}
}
