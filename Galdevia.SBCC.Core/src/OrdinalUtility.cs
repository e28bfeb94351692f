using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.Core
{
    /// <summary>
    /// Define helper method for managing and inferring ordinal values
    /// in English
    /// </summary>
    public static class OrdinalUtility
    {
        /// <summary>
        /// Gets the ordinal.
        /// </summary>
        /// <param name="iNumber">The i number.</param>
        /// <returns></returns>
        public static string GetOrdinal(int iNumber)
        {
            var sExtension = "th";

            // Because all of the following lines ignore the number if it is a
            // multiple of 100, strip those off first, then tack it onto the end of
            // the output. 
            int iLastTwoDigits = iNumber%100;

            // For 11 to 19 the tens digit is 1, and these always take "th".
            var iCheckNum = iLastTwoDigits/10;

            // 4/10 should be 0, so eliminate cases where iCheckNum == 1 to avoid
            // 11th, 12th, and 13th.
            if (iCheckNum != 1)
            {
                // For a negative number both remainders are negative, so no case matches and -1
                // gives "-1th".
                switch (iLastTwoDigits%10)
                {
                    case 1:
                        sExtension = "st";
                        break;
                    case 2:
                        sExtension = "nd";
                        break;
                    case 3:
                        sExtension = "rd";
                        break;
                }
            }

            // tacks on the ordinal suffix to the integer portion
            return (iNumber + sExtension);
        }
    }
}
