// Stand-in for the skin library: the program imports namespace CSkin, which exists only if it holds a type.
namespace CSkin
{
    internal static class NamespaceAnchor
    {
    }
}
