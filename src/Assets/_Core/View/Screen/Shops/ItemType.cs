// The inventory slots a purchase can add (hero or equipment slots).
public enum ItemType
{
	HERO_SLOT,
	EQUIPMENT_SLOT
}
