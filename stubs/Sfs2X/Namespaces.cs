// Stand-in for the older SmartFox client (SmartFoxClientAPI) and a SmartFox extension library: src/ only imports
// SmartFoxClientAPI.Data (5 files) and SmartFoxExtension (1 file) and uses nothing from them.
namespace SmartFoxClientAPI.Data
{
	internal static class NamespaceMarker { }
}

namespace SmartFoxExtension
{
	internal static class NamespaceMarker { }
}
