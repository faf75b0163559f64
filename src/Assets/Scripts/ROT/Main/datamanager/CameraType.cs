/*
 * Two camera modes: AUTO is 0 and the default value, and MANUAL is 1.
 */
namespace rot.main.datamanager {
	public enum CameraType
	{
		AUTO,
		MANUAL
	}
}
