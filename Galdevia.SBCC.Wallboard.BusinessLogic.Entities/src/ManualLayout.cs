/*
 * Wallboard-wide switch for manual layout, plus an integer ResetFontSize value.
 */
namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    public class ManualLayout
    {
        public bool Enabled { get; set; }
        public int ResetFontSize { get; set; }
    }
}
