/*
 * Sort direction; ASCENDING is 0 and therefore the default value.
 */
namespace rot.main.sort {
	public enum SortOrder {
		ASCENDING,
		DESCENDING
	}
}
