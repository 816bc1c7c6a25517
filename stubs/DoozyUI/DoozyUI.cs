// Stand-in for the DoozyUI asset: src only imports the namespace. An empty namespace is not
// emitted into the assembly, so one internal marker type keeps `using DoozyUI;` resolvable.
namespace DoozyUI
{
    internal static class NamespaceMarker
    {
    }
}
