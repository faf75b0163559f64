public enum StepType
{
	STORY,
	TUTORIAL
}
