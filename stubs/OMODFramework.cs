// Stand-in for OMODFramework: the list of the BSA archives that the framework holds open.
namespace OMODFramework
{
    internal static class Framework
    {
        internal static readonly List<string> BSAs = new();

        internal static void ClearBSAs() => BSAs.Clear();
    }
}
