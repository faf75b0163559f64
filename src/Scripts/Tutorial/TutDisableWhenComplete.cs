// Whether a tutorial stage's dialog or pointer is taken down (DISABLE) or left up (ENABLE) when the stage completes.
public enum TutDisableWhenComplete
{
	DISABLE,
	ENABLE
}
