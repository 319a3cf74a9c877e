/*
 * Declares a callback type taking a string key plus any number of extra arguments.
 */
using LorlaLix;

namespace LorlaLix
{
    public delegate void RefreshCallback(string key, params object[] data);
}
