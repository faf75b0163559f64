// Who may steer a character's movement and rotation; a higher level overrides a lower one
// (MovementComponent keeps a count per level, indexed by the value).
public enum AccessLevel
{
	InvalidAccess = 0,
	AIAccess = 1,
	UserAccess = 2,
	QUEST = 3,
	HighAccess = 4,
	AdvanceAccess = 5,
	GodAccess = 6
}
