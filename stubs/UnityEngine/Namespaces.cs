// Stand-in for Unity's UI and event-system modules: the app names their namespaces and uses none
// of their types.
namespace UnityEngine.UI { internal static class Module { } }
namespace UnityEngine.EventSystems { internal static class Module { } }
