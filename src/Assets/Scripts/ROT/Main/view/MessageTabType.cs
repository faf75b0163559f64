/*
 * REWARD aliases RESOURCES, so both are 0 and compare equal; DRAW is 1.
 */
namespace rot.main.view {
	public enum MessageTabType
	{
		RESOURCES,//0
		DRAW,
		REWARD = RESOURCES
	}
}
