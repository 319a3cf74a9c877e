// Stand-in for the program's hidden string table. The strings are hidden on purpose and are not
// decoded here: every id gives string.Empty.
namespace StringTable
{
    internal static class StringLookup
    {
        internal static string tSxjC1GFU1(int id)
        {
            return string.Empty;
        }
    }
}
