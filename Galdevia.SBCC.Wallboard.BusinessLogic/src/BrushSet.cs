/*
 * Groups five brushes, gradient and solid, into one value. As a struct it is copied on assignment,
 * but the copies refer to the same brush objects, and unset properties are null.
 */
using System.Windows.Media;

namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    public struct BrushSet
    {
        public LinearGradientBrush BackBrush
        {
            get;
            set;
        }

        public SolidColorBrush ForeSolidBrush
        {
            get;
            set;
        }

        public SolidColorBrush BackSolidBrush
        {
            get;
            set;
        }

        public LinearGradientBrush ReverseBackBrush
        {
            get;
            set;
        }

		public SolidColorBrush BackSolidInterBrush
		{
			get;
			set;
		}
    }
}
