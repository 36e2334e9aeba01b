// Stand-in for outside namespaces the game names only in `using` lines (Mystery_Squiggle, ArabicSupport).
namespace Mystery_Squiggle
{
    internal static class MysterySquiggleNamespace
    {
    }
}

namespace ArabicSupport
{
    internal static class ArabicSupportNamespace
    {
    }
}
