// How a stat of one ability set is carried onto another: added, added as a percent of the target, taken off as a percent, a text, or skills.
public enum TransferType
{
	PLUS,
	PLUS_PERCENT,
	MINUS_PERCENT,
	STRING,
	SKILL
}
