/*
 * Stand-in, not the original: the obfuscator's two runtime helpers that UcWhois calls, under their
 * own names. The module init does nothing, and the string getter decodes nothing: every id gives
 * no text, so the captions and names it would give stay empty.
 */
namespace RgUbUfZRtPV6xdh1ZZ
{
    internal static class pMtQOQMHmJbTUIQuXh
    {
        internal static void fyEJO9mzkeWbb()
        {
        }
    }
}

namespace lE8Z2XvJnT4wJL5AP7
{
    internal static class p7ZlDi2E4v3N24NLgC
    {
        internal static string eYmr3V8rK2t(int id)
        {
            return string.Empty;
        }
    }
}
