/*
 * Holds one static dictionary from names to integer indexes, shared process-wide; it stays null
 * until assigned.
 */
using System.Collections.Generic;

using LorlaLix;

internal class NameIndexMap
{
    internal static Dictionary<string, int> NameIndexes;
}
