// Stand-in for the MadLevelManager store asset: the scripts only name its namespace in using
// lines. A namespace shows through an assembly reference only where it holds a type, hence the
// one internal class.
namespace MadLevelManager
{
    internal static class NamespaceAnchor
    {
    }
}
