/*
 * ON_COOLDOWN is implicitly 1, and SUPER is set to 2 explicitly, the same value it would get
 * anyway.
 */
namespace rot.main.ai {
	public enum AITriggerLevel
	{
		DEFAULT,
		ON_COOLDOWN,
		SUPER = 2
	}
}
