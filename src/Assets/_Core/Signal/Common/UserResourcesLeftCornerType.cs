// What the resources bar shows in its left corner: nothing, the user's avatar and level, or the guild's flag.
public enum UserResourcesLeftCornerType
{
	None,
	User,
	Guild
}
