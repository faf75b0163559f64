/*
 * Two-value enum separating one-time AI buffs from per-action ones.
 */
namespace rot.main.ai {
	public enum AIBuffType
	{
		ONE_TIME,
		PER_ACTION
	}
}
