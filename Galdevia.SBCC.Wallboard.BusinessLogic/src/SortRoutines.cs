/*
 * Wraps string.Compare, a culture-sensitive comparison where null sorts before any string.
 */
namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    public static class SortRoutines
    {
        public static int AlphaStringComparison(string one, string two)
        {
            return string.Compare(one, two);
        }
    }
}
