// Stand-in for I2 Localization (Unity localization plug-in): src/ imports only the namespace (`using I2.Loc`) and calls nothing in it, so this keeps the namespace and holds no API.
namespace I2.Loc
{
	internal static class ImportedOnly
	{
	}
}
