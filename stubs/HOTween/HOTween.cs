// Stand-in for the HOTween tweening library: src only imports the namespace. An empty namespace
// is not emitted into the assembly, so one internal marker type keeps `using Holoville.HOTween;`
// resolvable.
namespace Holoville.HOTween
{
    internal static class NamespaceMarker
    {
    }
}
