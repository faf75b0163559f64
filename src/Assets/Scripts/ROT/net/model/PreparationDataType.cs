/*
 * Preparation data kinds Hero, Scroll, Equipment and Gold, valued 0 to 3.
 */
namespace rot.net.model {
	public enum PreparationDataType {
		Hero,
		Scroll,
		Equipment,
		Gold
	}
}
