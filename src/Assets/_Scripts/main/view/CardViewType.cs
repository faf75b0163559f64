// What a card slot holds: nothing set yet (NONE), a hero (EQUIP), an open empty slot (EMPTY) or a slot still locked (LOCK).
public enum CardViewType
{
	NONE,
	EQUIP,
	EMPTY,
	LOCK
}
