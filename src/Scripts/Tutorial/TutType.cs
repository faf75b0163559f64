// What a tutorial stage shows: an NPC's dialog or a pointer on a button.
public enum TutType
{
	DIALOG,
	POINTER
}
