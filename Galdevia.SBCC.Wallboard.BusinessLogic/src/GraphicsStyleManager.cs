using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;

using System.Windows.Media.Effects;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;


namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    /// <summary>
    /// Static helpers for wallboard cell appearance: gradient and solid brushes, XAML styles, font
    /// sizing against cell spans and a shared blur effect.
    /// </summary>
    public static class GraphicsStyleManager
    {

	#region Non-Public Properties
        /// <summary>
        /// Kept in alphabetical order; FontFamilies hands out a fresh copy so callers cannot
        /// reorder or change this array.
        /// </summary>
        private readonly static string[] m_fontFamilies = new string[8] {"Arial", "Arial Black", "Comic Sans MS", "Courier New", "Lucida Grande", "Times New Roman", "Trebuchet MS", "Verdana"};

        private const int EFFECT_BLUR_RADIUS = 4;

        private readonly static object m_effectObj = new object();
        /// <summary>
        /// Created on first use by CreateBlur and then shared by every caller, so changing its
        /// Radius changes the blur everywhere.
        /// </summary>
        private static Effect m_effect;

        #endregion

	#region Public Properties
        /// <summary>
        /// Retrieves a list of fonts in alphabetical order.
        /// </summary>
        public static List<string> FontFamilies
        {
            get
            {
		// A new list on every call, so callers may sort or edit the result without touching the
		// stored names.
		return new List<string>(m_fontFamilies);
            }
        }
        
        public readonly static Color DEFAULT_BACKGROUND_COLOUR = Color.FromArgb(255, 191, 191, 191); // Grey background

        public readonly static Color DEFAULT_FOREGROUND_COLOUR = Colors.White;

        public const string DEFAULT_LOGO_IMAGE = "Images/GaldeviaLogo.png";

        public const string DEFAULT_FONT_FAMILY = "Verdana";

        public const string DEFAULT_HEADER_CAPTION = "IP Office Customer Call Reporter";

        public const int DEFAULT_HEADER_SIZE = 64;

        public const string DEFAULT_BACKGROUND_IMAGE = "Images/GreyBackground.png";

        #endregion

	#region Canvas Commands
        public static LinearGradientBrush CreateLinearFillBrush(Color start, Color end)
        {
            GradientStopCollection stopCollection = new GradientStopCollection() { new GradientStop() { Color=start, Offset = 0}, new GradientStop() { Color=end, Offset = 1 } };
            // The angle of 90 makes the gradient run top to bottom, with start at the top edge and
            // end at the bottom.
            LinearGradientBrush result = new LinearGradientBrush(stopCollection, 90);

            return result;
        }

        public static LinearGradientBrush CreateLinearFillBrush(Color start, Color end, double biasStart)
        {
            // The start colour is repeated at biasStart so the band from 0 to biasStart stays
            // solid; for example, 0.7 keeps the top 70% flat and blends only the last 30% into
            // end.
            GradientStopCollection stopCollection = new GradientStopCollection() { new GradientStop() { Color=start, Offset = 0}, new GradientStop() { Color=start, Offset = biasStart }, new GradientStop() { Color=end, Offset = 1 } };
            LinearGradientBrush result = new LinearGradientBrush(stopCollection, 90);

            return result;
        }

        /// <summary>
        /// Three stops share offset 1, so the blend runs from start to end over the whole height
        /// and newStart only marks the bottom edge.
        /// </summary>
        public static LinearGradientBrush CreateLinearFillBrush(Color start, Color newStart, Color end)
        {
            GradientStopCollection stopCollection = new GradientStopCollection() { new GradientStop() { Color=start, Offset = 0}, 
                new GradientStop() { Color=end, Offset = 1 }, 
                new GradientStop() { Color=newStart, Offset = 1 }, //Acts as the baseline color for the stats color.
                new GradientStop() { Color=end, Offset = 1 } };
            LinearGradientBrush result = new LinearGradientBrush(stopCollection, 90);

            return result;
        }

        //Precondition: Cannot be used for Line Gradients.
        public static SolidColorBrush CreateSolidIntermediateBrush(Color start, Color end){

            // Each channel lands halfway between start and end, rounded toward start by integer
            // division; for example, 200 and 101 give 200 - 49 = 151.
            byte alpha = (byte)(start.A - ((start.A - end.A)/2));
            byte red = (byte)(start.R - ((start.R - end.R)/2));
            byte green = (byte)(start.G - ((start.G - end.G)/2));
            byte blue = (byte)(start.B - ((start.B - end.B)/2));
            Color average = Color.FromArgb(alpha, red, green, blue);
            SolidColorBrush result = new SolidColorBrush(average);
            
            return result;
        }

        public static RadialGradientBrush CreateRadialFillBrush(Color start, Color end)
        {
            GradientStopCollection stopCollection = new GradientStopCollection() { new GradientStop() {Color = start, Offset = 0}, new GradientStop() { Color = end, Offset = 1 } };
            RadialGradientBrush result = new RadialGradientBrush(stopCollection);

            return result;
        }
        #endregion

        #region Styling
        /// <summary>
        /// Throws ArgumentNullException on null or empty input; if the XAML loads but is not a
        /// DataTemplate, the result is null.
        /// </summary>
        public static DataTemplate CreateDataTemplate(string xml)
        {
            if (!string.IsNullOrEmpty(xml))
            {
                object loaded = XamlReader.Parse(xml);
                return loaded as DataTemplate;
            }
            else
                throw new ArgumentNullException("xml", "XML data template was null or empty");
        }

        /// <summary>
        /// Same rules as CreateDataTemplate, but the loaded XAML must be a Style, otherwise the
        /// result is null.
        /// </summary>
        public static Style CreateStyle(string xml)
        {
            if (!string.IsNullOrEmpty(xml))
            {
                object loaded = XamlReader.Parse(xml);
                return loaded as Style;
            }
            else
                throw new ArgumentNullException("xml", "XML data template was null or empty");
        }
        #endregion

        #region Font Handling

        // Determine if the actual width/height is valid
        public static bool VerifyActualPosition( double actualWidthHeight )
        {
            // NaN, infinity and zero come back false, so callers do not size fonts from a layout
            // that has not been measured yet.
            bool retValue = true;

            if( Double.IsNaN( actualWidthHeight ) 
                || Double.IsInfinity( actualWidthHeight ) 
                || actualWidthHeight == 0.0 )
            {
                retValue = false;
            }

            return retValue;
        }

        /// <summary>
        /// A 10 pixel margin is allowed before the other dimension decides the size, which keeps
        /// the font from flipping between the two formulas when width and height are nearly equal.
        /// </summary>
        private const double SIZE_WIDTH_HEIGHT_THRESHOLD = 10.0;

        /// <summary>
        /// Divides by rowSpan, columnSpan, baseHeightWidth and the ratio, so spans and the base
        /// must be nonzero; the result grows in direct proportion to the cell's per-span size.
        /// </summary>
        public static double GetFontSize(Size size, double baseFontSize, double baseHeightWidth, bool isBaseWidth, int rowSpan, int columnSpan, AspectRatio aspectRatio)
        {
            /**************************************************************
                                             Begin Logic Block
                Logic Description
                    Retrieves the font size based on the current size of the header through the
                    context of a preset base font size, columnSpan + rowSpan to determine how to
                    scale it, and OPTIONAL: A aspectRatio modifier.
                    
                    The aspect ratio modifier's core function is to change which size (width or height)
                    of the cell takes precedence when it is checking which one is smaller and will be service
                    to scale the cell and its contents.
            **************************************************************/
            // Calculates the font size.
            // isBaseWidth = true, calulate based on width/height
            // isBaseWidth = false, calulate based on height/width
            double result;
            double ratio = GetWidthHeightRatio(aspectRatio);
            
	    bool heightDefaultPresidence = !isBaseWidth;
            if( heightDefaultPresidence )
            {
                // BaseWidth = false; [Height : Width]
                double cellRatio = size.Width / columnSpan; // Pseduo-Width
                double cellRatioInverse = (size.Height / rowSpan) * ratio; // Pseduo - Height
                if( cellRatio >= cellRatioInverse - SIZE_WIDTH_HEIGHT_THRESHOLD){    // Test which is the larger value (Width/ColumnSpan >= (Height/RowSpan)*ratio). Then calculate the font_size.
                    // Height limits the size; for example, Height 200 with rowSpan 2, base 100 and
                    // baseFontSize 20 gives 20 * (100 / 100) = 20.
                    result = baseFontSize * ( ( size.Height / rowSpan ) / baseHeightWidth );
                }else{
                    result = baseFontSize * ( ( size.Width / columnSpan ) / baseHeightWidth / ratio );
                }
            }else{
                double cellRatio = size.Width / columnSpan; // Pseduo-Width
                double cellRatioInverse = (size.Height / rowSpan) * ratio; // Pseduo - Height
                // In width mode the margin is taken off the width side, so height limits the size
                // only when the width is clearly more than 10 pixels larger.
                if( cellRatio - SIZE_WIDTH_HEIGHT_THRESHOLD >= cellRatioInverse ){    // Test which is the larger value (Width/ColumnSpan >= (Height/RowSpan)*ratio). Then calculate the font_size.
                    result = baseFontSize * ( ( size.Height / rowSpan ) / baseHeightWidth * ratio );
                }else{
                    result = baseFontSize * ( ( size.Width / columnSpan ) / baseHeightWidth );
                }
            }
            return result;
                      
	/**************************************************************
                                             End Logic Block
            **************************************************************/
        }

        // Adaption of equation for determining ratio of size conforming to user specification
        // Output: The 'Ratio' multiplier.
	public static double GetWidthHeightRatio(AspectRatio aspectRatio)
        {
            // Mapping the ordinal enum to their decimal equivalent.
            switch(aspectRatio)
            {
                case AspectRatio.Ratio1to1:
                {
                    return 1.0;
                }
                case AspectRatio.Ratio1to11:
                {
                    return 1.1;
                }
                case AspectRatio.Ratio1to12:
                {
                    return 1.2;
                }
                case AspectRatio.Ratio1to13:
                {
                    return 1.3;
                }
                case AspectRatio.Ratio1to14:
                {
                    return 1.4;
                }
                case AspectRatio.Ratio1to15:
                {
                    return 1.5;
                }
                case AspectRatio.Ratio1to16:
                {
                    return 1.6;
                }
                case AspectRatio.Ratio1to17:
                {
                    return 1.7;
                }
                case AspectRatio.Ratio1to18:
                {
                    return 1.8;
                }
                case AspectRatio.Ratio1to19:
                {
                    return 1.9;
                }
                case AspectRatio.Ratio1to2:
                {
                    return 2.0;
                }
                case AspectRatio.Ratio1to1618:
                default:
                {
                    // Ratio1to1618 and any enum value not listed fall back to 1.618.
                    return 1.618; // Approximation of the Golden Ratio
                }
            }
        }
        #endregion
        public static SolidColorBrush ConvertHexToSolidColorBrush(string hexValue)
        {
	    // The string must hold at least six hex digits and no leading '#'; anything shorter
	    // throws. The second and third byte pairs are passed to FromArgb in the green and blue
	    // positions exactly as read, and alpha is always fully opaque.
	    byte r = Convert.ToByte(hexValue.Substring (0,2), 16);
	    byte b = Convert.ToByte(hexValue.Substring (2,2), 16);
	    byte g = Convert.ToByte(hexValue.Substring (4,2), 16);
            Color color = Color.FromArgb(0xFF,r,b,g);
            return new SolidColorBrush(color);
        }

        public static Effect CreateBlur()
        {
            // Checked again inside the lock so that two threads calling at once cannot each create
            // their own effect.
            if (m_effect == null)
                lock (m_effectObj)
                    if (m_effect == null)
                        m_effect = new BlurEffect() { Radius = EFFECT_BLUR_RADIUS };
            return m_effect;
        }
    }
}
