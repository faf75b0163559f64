/// <summary>
/// Selectable languages, numbered implicitly from Vietnam as 0 to Thailand as 4.
/// </summary>
public enum LanguageType
{
	Vietnam,
	English,
	SimplifiedChinese,
	TraditionalChinese,
	Thailand
}
