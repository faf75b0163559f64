// Whether a tutorial stage's dialog or mask is taken down when the stage completes (ENABLE) or left up for the
// stage that follows at once (DISABLE).
public enum TutDisableWhenComplete
{
	DISABLE,
	ENABLE
}
