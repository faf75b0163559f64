// Namespaces that MapBoostrap, MapGeneratorContext and the map creator's signals import and that hold no type yet.
// C# accepts a using directive only for a namespace that holds a type, so each holds this one marker and nothing else.

namespace rot.main.@event { internal static class MapCreatorNamespaceMarker { } }
namespace rot.main.facebook { internal static class MapCreatorNamespaceMarker { } }
namespace rot.main.input { internal static class MapCreatorNamespaceMarker { } }
namespace rot.main.logic.network { internal static class MapCreatorNamespaceMarker { } }
namespace rot.main.logic.entitysystem { internal static class MapCreatorNamespaceMarker { } }
namespace rot.main.logic.constant { internal static class MapCreatorNamespaceMarker { } }
namespace rot.main.metrics { internal static class MapCreatorNamespaceMarker { } }
namespace rot.main.data { internal static class MapCreatorNamespaceMarker { } }
namespace rot.main.data.config { internal static class MapCreatorNamespaceMarker { } }
namespace rot.main.data.model { internal static class MapCreatorNamespaceMarker { } }
namespace rot.main.data.iap { internal static class MapCreatorNamespaceMarker { } }
namespace rot.main.SDKs { internal static class MapCreatorNamespaceMarker { } }
namespace rot.main.model { internal static class MapCreatorNamespaceMarker { } }
namespace rot.main.tornroad.datamanager { internal static class MapCreatorNamespaceMarker { } }
