/*
 * Stand-in, not the original: the obfuscator's string getter that Mbaidu reads its addresses,
 * paths and header names through. Those strings are hidden and are not decoded here: every id
 * gives no text, so the mobile rank runs only as far as that lets it.
 */
namespace _j
{
    internal static class _V
    {
        internal static string originalString(int id)
        {
            return string.Empty;
        }
    }
}
