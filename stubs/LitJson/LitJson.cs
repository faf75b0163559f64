// Stand-in for LitJson (namespace LitJson): src/ imports this namespace in one file and calls nothing in it; the working mapper is LitJson2.JsonMapper.
namespace LitJson
{
	internal static class ImportedOnly
	{
	}
}
