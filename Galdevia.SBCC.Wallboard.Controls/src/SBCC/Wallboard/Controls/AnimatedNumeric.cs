/*
 * Shows one character of a wallboard value in a TextBlock (TB1) placed on a Canvas, and animates
 * the change from the current character to a new one using the storyboards selected by
 * AnimationType. AnimateToTargetDigit records the target and starts the first storyboard. The
 * storyboards' Completed handlers drive the rest: they step digit by digit for the rolling types,
 * or pause through ThreadingUtility before the second half of the size, color and flash effects.
 * Fields carry the requested target, the size-pulse endpoints, the flash count and the optional
 * foreground override between these handlers. Changing AnimationType waits until no storyboard is
 * active. Resize rescales the text offset and the rolling range from a 32-point reference size.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Galdevia.SBCC.Foundation;
using Galdevia.SBCC.Wallboard.BusinessLogic;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;

namespace Galdevia.SBCC.Wallboard.Controls
{
    /// <summary>
    /// A UserControl that presents a digit or a separator. 
    /// The user control is capable of animating digit changes.
    /// 
    /// This control was developed with the intent of being used in a Canvas, as opposed to other panels.
    /// </summary>
	public partial class AnimatedNumeric : UserControl
	{
        #region Constants

        /// <summary>
        /// Reference font size: the canvas top offsets and roll ranges below are given for 32-point
        /// text and are multiplied by size / 32 in Resize.
        /// </summary>
        private const double TOP_SPACE_FONT_SIZE = 32.0;
        private const double TOP_SPACE_CANVAS_NUMERIC = 6.0;
        private const double TOP_SPACE_CANVAS_TIMESPAN = 20.0;
        private const double ANIMATION_RANGE_NUMERIC = 6.0;      
        private const double ANIMATION_RANGE_TIMESPAN = 6.0;

        /// <summary>
        /// A requested size more than RESIZE_TEXT_THRESHOLD_SIZE away from the current one is
        /// animated over RESIZE_TEXT_DURATION_MS; a smaller change is applied at once.
        /// </summary>
        private const int RESIZE_TEXT_DURATION_MS = 500;
        private const int RESIZE_TEXT_THRESHOLD_SIZE = 2;

        /// <summary>
        /// Each rolling step plays RollingOut and then RollingIn, each lasting this long, so one
        /// step to the next character takes 150 ms.
        /// </summary>
        private const int ROLLING_ANIMATION_DURATION_MS = 75;
        private const int FADE_ANIMATION_DURATION_MS = 500;
        private const int COLOR_ANIMATION_DURATION_MS = 200;
        /// <summary>
        /// Pauses passed to ThreadingUtility between the out and in halves of the size, color and
        /// flash effects; the size storyboards themselves reuse COLOR_ANIMATION_DURATION_MS.
        /// </summary>
        private const int SIZE_ANIMATION_DELAY_MS = 500;
        private const int COLOR_ANIMATION_DELAY_MS = 500;
        private const int FLASH_ANIMATION_DELAY_MS = 200;
        /// <summary>
        /// Number of off/on cycles per flash effect. SIZE_INCREASE_FACTOR scales the font at the
        /// peak of a size pulse, and SIZE_TOP_CANVAS and SIZE_LEFT_CANVAS are the pixel shifts
        /// applied to the control at that peak.
        /// </summary>
        private const int FLASH_COUNT = 3;
        private const double SIZE_INCREASE_FACTOR = 1.3;
        private const double SIZE_TOP_CANVAS = 20.0;
        private const double SIZE_LEFT_CANVAS = 25.0;
        private static readonly Color COLOR_TARGET = Colors.Red;
        /// <summary>
        /// MaxDigit starts at this value, but AnimationMaximumDurationMs always uses this constant
        /// rather than the MaxDigit property.
        /// </summary>
        private const int DEFAULT_MAX_DIGIT = 9;
        private const int CHANGE_ANIMATION_TYPE_DELAY_MS = 500;
        private const AnimationType ANIMATION_TYPE = AnimationType.OnOffStraight;

        #endregion

        #region Fields

        /// <summary>
        /// Written only by ChangeAnimationType, and only while no storyboard is running.
        /// </summary>
        private AnimationType m_animationType;
        private char m_currentDigit;
        /// <summary>
        /// The last character passed to AnimateToTargetDigit. The rolling completion handlers keep
        /// stepping until the displayed text equals it, so a new target given mid-roll redirects
        /// the running loop.
        /// </summary>
        private char m_targetDigit;
        /// <summary>
        /// Position of this character among m_digitCount characters; both values are used only to
        /// spread the characters sideways during a size pulse.
        /// </summary>
        private int m_digitIndex;
        private int m_digitCount;
        private bool m_isTimeSpan;
        private int m_maxDigit = DEFAULT_MAX_DIGIT;

        private readonly WallboardDefinitionManager m_definitionMgr;
        /// <summary>
        /// Brush given at construction and the fallback whenever no override is set. m_foreground
        /// holds the override from SetForeground, and the color effect animates that brush in place
        /// when it is set.
        /// </summary>
        private readonly Brush m_foreSolidBrush;
        private SolidColorBrush m_foreground;

        /// <summary>
        /// Completed off/on cycles of the current flash effect; AnimateToTargetDigit resets it.
        /// </summary>
        private int m_flashCount;

        /// <summary>
        /// Endpoints of the size pulse: the Out values are the peak font size and control position,
        /// the In values the resting ones. The completion handlers write them as local values.
        /// m_sizePulseActive marks a pulse between its start and SizeIn_Completed, so a new pulse
        /// grows from the resting values and not from a partly grown state.
        /// </summary>
        private double m_sizeOutFont;
        private double m_sizeInFont;
        private double m_sizeOutLeft;
        private double m_sizeInLeft;
        private double m_sizeOutTop;
        private double m_sizeInTop;
        private bool m_sizePulseActive;

        /// <summary>
        /// When true, Resize animates large font size changes instead of setting them directly.
        /// </summary>
        private readonly bool m_animateTextSize;

        #endregion

        /// <summary>
        /// Digit destruction event
        /// </summary>
        public EventHandler DigitDestruct;

        /// <summary>
        /// Constructor
        /// </summary>
        public AnimatedNumeric(WallboardDefinitionManager definitionMgr, Brush foreSolidBrush, bool animateTextSize)
        {
            // The definition manager is kept for the color effect, which reads its ForegroundColor
            // when no foreground override is set.
            m_definitionMgr = definitionMgr;
            m_animateTextSize = animateTextSize;

			this.InitializeComponent();

            // Animation duration
            RollingOutTop.Duration = new Duration(TimeSpan.FromMilliseconds(ROLLING_ANIMATION_DURATION_MS));
            RollingOutOpacity.Duration = new Duration(TimeSpan.FromMilliseconds(ROLLING_ANIMATION_DURATION_MS));
            RollingInTop.Duration = new Duration(TimeSpan.FromMilliseconds(ROLLING_ANIMATION_DURATION_MS));
            RollingInOpacity.Duration = new Duration(TimeSpan.FromMilliseconds(ROLLING_ANIMATION_DURATION_MS));
            FadeInOpacity.Duration = new Duration(TimeSpan.FromMilliseconds(FADE_ANIMATION_DURATION_MS));
            FadeOutOpacity.Duration = new Duration(TimeSpan.FromMilliseconds(FADE_ANIMATION_DURATION_MS));
            // The six size storyboards use the color duration, 200 ms per half.
            SizeOutSize.Duration = new Duration(TimeSpan.FromMilliseconds(COLOR_ANIMATION_DURATION_MS));
            SizeInSize.Duration = new Duration(TimeSpan.FromMilliseconds(COLOR_ANIMATION_DURATION_MS));
            SizeOutLeft.Duration = new Duration(TimeSpan.FromMilliseconds(COLOR_ANIMATION_DURATION_MS));
            SizeInLeft.Duration = new Duration(TimeSpan.FromMilliseconds(COLOR_ANIMATION_DURATION_MS));
            SizeOutTop.Duration = new Duration(TimeSpan.FromMilliseconds(COLOR_ANIMATION_DURATION_MS));
            SizeInTop.Duration = new Duration(TimeSpan.FromMilliseconds(COLOR_ANIMATION_DURATION_MS));
            ColorOutColor.Duration = new Duration(TimeSpan.FromMilliseconds(COLOR_ANIMATION_DURATION_MS));
            ColorInColor.Duration = new Duration(TimeSpan.FromMilliseconds(COLOR_ANIMATION_DURATION_MS));
            // The flash storyboards have zero duration, so each flash half is an instant opacity
            // change. Its visible length comes from the FLASH_ANIMATION_DELAY_MS pauses scheduled
            // between them.
            FlashOutOpacity.Duration = new Duration(TimeSpan.FromMilliseconds(0));
            FlashInOpacity.Duration = new Duration(TimeSpan.FromMilliseconds(0));

            // Text style and font family
            TB1.Style = Application.Current.Resources["TextStyleValue"] as Style;
            // The style is looked up in application resources and becomes null through "as" if the
            // key holds something else. The font family is then set locally from the wallboard
            // definition, and WPF gives that local value priority over any family the style sets.
            TB1.FontFamily = new FontFamily(definitionMgr.Definition.FontFamilyName);

            m_foreSolidBrush = foreSolidBrush;
            // Default text brush; SetForeground can replace it later, and passing it null brings
            // this one back.
            TB1.Foreground = m_foreSolidBrush;
        }

        #region Properties

        /// <summary>
        /// Gets or sets the animation type.
        /// </summary>
        public AnimationType AnimationType
        {
            get
            {
                return m_animationType;
            }

            // The new type may not apply immediately: ChangeAnimationType defers it while a
            // storyboard is running, and until then the getter still returns the old type.
            set
            {
                this.ChangeAnimationType(value);
            }
        }

        /// <summary>
        /// Gets or sets the digit (i.e. character) index.
        /// </summary>
        public int DigitIndex
        {
            get
            {
                return m_digitIndex;
            }

            set
            {
                m_digitIndex = value;
            }
        }

        /// <summary>
        /// Gets or sets the digit(character) count.
        /// </summary>
        public int DigitCount
        {
            get
            {
                return m_digitCount;
            }

            set
            {
                m_digitCount = value;
            }
        }

        /// <summary>
        /// Gets the current digit.
        /// </summary>
        public char CurrentDigit
        {
            get
            {
                return m_currentDigit;
            }
        }

        /// <summary>
        /// Gets the apparent font size. If the font size is changing, then returns its animated size.
        /// </summary>
        public double AnimatedFontSize
        {
            get
            {
                return TB1.FontSize;
            }
        }

        /// <summary>
        /// Gets the maximum duration of the current animation type
        /// </summary>
        public int AnimationMaximumDurationMs
        {
            get
            {
                // Worked values: OnOffStraight 75 × 10 = 750, OnOffAlternating 150 × 10 = 1500,
                // OnOffOnSingleState 500 × 2 = 1000, Size and Color 200 × 2 + 500 = 900, Flash 200
                // × 3 × 3 = 1800, Instantaneous 1.
                switch (m_animationType)
                {
                    case AnimationType.OnOffStraight:
                        return ROLLING_ANIMATION_DURATION_MS * (DEFAULT_MAX_DIGIT + 1);
                    case AnimationType.OnOffAlternating:
                        return (ROLLING_ANIMATION_DURATION_MS * 2) * (DEFAULT_MAX_DIGIT + 1);
                    case AnimationType.OnOffOnSingleState:
                        return FADE_ANIMATION_DURATION_MS * 2;
                    case AnimationType.Size:
                        return (COLOR_ANIMATION_DURATION_MS * 2) + SIZE_ANIMATION_DELAY_MS;
                    case AnimationType.Color:
                        return (COLOR_ANIMATION_DURATION_MS * 2) + COLOR_ANIMATION_DELAY_MS;
                    case AnimationType.Flash:
                        return (FLASH_ANIMATION_DELAY_MS * 3) * FLASH_COUNT;
                    case AnimationType.Instantaneous:
                        return 1;
                    default:
                        throw new WallboardException("Invalid animated numeric type");
                }
            }
        }

        /// <summary>
        /// Gets or sets the maximum possible value for a digit. The control will not rise/descend above/bellow this value.
        /// </summary>
        public int MaxDigit
        {
            // Rolling wraps between 0 and this value: stepping up from MaxDigit gives 0, and
            // stepping down from 0 gives MaxDigit. A value of 10 or more can produce two-character
            // text such as "10", which the rolling handler then replaces directly with the target.
            get
            {
                return m_maxDigit;
            }

            set
            {
                m_maxDigit = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this control is used to display a time span or not.
        /// </summary>
        public bool IsTimeSpan
        {
            get
            {
                // Selects the time-span offsets (20 top, 6 range) over the numeric ones (6 and 6)
                // in Resize.
                return m_isTimeSpan;
            }

            set
            {
                m_isTimeSpan = value;
            }
        }

        /// <summary>
        /// Gets the actual width of the control.
        /// </summary>
        public double RealWidth
        {
            get
            {
                return TB1.ActualWidth;
            }
        }

        /// <summary>
        /// Gets the actual height of the control.
        /// </summary>
        public double RealHeight
        {
            get
            {
                return TB1.ActualHeight;
            }
        }

        /// <summary>
        /// Gets the actual x-coordinate of the control.
        /// </summary>
        public double RealLeft
        {
            get
            {
                // Reads TB1's Canvas position inside this control, not the control's own Canvas
                // position, which the size pulse moves.
                return Canvas.GetLeft(this.TB1);
            }
        }

        /// <summary>
        /// Gets the actual y-coordinate of the control.
        /// </summary>
        public double RealTop
        {
            get
            {
                return Canvas.GetTop(this.TB1);
            }
        }

        #endregion

        #region Animate Methods

        /// <summary>
        /// Sets the initial value of the digit
        /// </summary>
        /// <param name="value">The initial value </param>
        public void SetupInitialValue(char value)
        {
            // Only sets the displayed text; no storyboard runs and m_targetDigit is left as it
            // was.
            m_currentDigit = value;

            this.SetValue();
        }

        /// <summary>
        /// Animates changing from the CurrentDigit to the target digit.
        /// </summary>
        /// <param name="targetDigit">The target digit to change to</param>
        public void AnimateToTargetDigit(char targetDigit)
        {
            // For every type, m_targetDigit is assigned after the switch has started the
            // storyboard. The Completed handlers run later on the UI thread, so they already see
            // the new target.
            switch (m_animationType)
            {
                case AnimationType.OnOffStraight:
                case AnimationType.OnOffAlternating:
                    // check if we're not animating and if the target digit is the same, and if not, play the animation
                    if (RollingOut.GetCurrentState() != ClockState.Active && RollingIn.GetCurrentState() != ClockState.Active && this.m_currentDigit != targetDigit)
                    {
                        // When a roll is already running, only m_targetDigit changes below, and
                        // the completion handlers steer the running loop to it. m_currentDigit
                        // changes only when the roll finishes.
                        RollingOut.Begin();
                    }

                    break;
                // The fade always plays, even for the same character. The new character is placed
                // in FadeOut_Completed while the text is invisible, and m_currentDigit is updated
                // there.
                case AnimationType.OnOffOnSingleState:
                    //in the special fading case, we always animate 
                    FadeOut.Begin();

                    break;
                case AnimationType.Size:
                    #region Size animation

                    //PREPARE size out animation
                    #region oversized font
                    double baseFont = m_sizePulseActive ? m_sizeInFont : TB1.FontSize;
                    // During a running pulse, its stored resting values are reused as the base so
                    // repeated changes don't compound the growth. Example: a resting font of 40
                    // gives SizeOut 40 to 52 and SizeIn 52 back to 40.
                    SizeOutSize.From = baseFont;
                    SizeOutSize.To = SIZE_INCREASE_FACTOR * baseFont;
                    SizeInSize.From = SizeOutSize.To;
                    SizeInSize.To = SizeOutSize.From;
                    m_sizeOutFont = ((double)SizeOutSize.To);
                    m_sizeInFont = baseFont;
                    #endregion oversized font
                    #region oversized left position
                    double actualLeft = m_sizePulseActive ? m_sizeInLeft : (double)this.GetValue(Canvas.LeftProperty);
                    SizeOutLeft.From = actualLeft;
                    // (m_digitCount - 1) / 2 is integer division. With 4 characters the factor is
                    // -1 + m_digitIndex, so index 0 moves 25 left and index 3 moves 50 right,
                    // which spreads the enlarged characters apart.
                    SizeOutLeft.To = actualLeft + (-(m_digitCount - 1) / 2 + m_digitIndex) * SIZE_LEFT_CANVAS;
                    SizeInLeft.From = SizeOutLeft.To;
                    SizeInLeft.To = SizeOutLeft.From;
                    m_sizeOutLeft = (double)SizeOutLeft.To;
                    m_sizeInLeft = actualLeft;
                    #endregion oversized left position
                    #region oversized top position
                    double actualTop = m_sizePulseActive ? m_sizeInTop : (double)this.GetValue(Canvas.TopProperty);
                    SizeOutTop.From = actualTop;
                    // At the peak the control rises by SIZE_TOP_CANVAS, and SizeIn brings it back
                    // down.
                    SizeOutTop.To = actualTop - SIZE_TOP_CANVAS;
                    SizeInTop.From = SizeOutTop.To;
                    SizeInTop.To = SizeOutTop.From;
                    m_sizeOutTop = (double)SizeOutTop.To;
                    m_sizeInTop = actualTop;
                    #endregion oversized top position

                    // Stopping both halves first lets a change that arrives mid-pulse restart
                    // cleanly from the resting values captured above.
                    SizeOut.Stop();
                    SizeIn.Stop();
                    // The completion handlers later write the final positions onto the control
                    // itself, which these animations move.
                    Storyboard.SetTarget(SizeOutLeft, this);
                    Storyboard.SetTarget(SizeInLeft, this);
                    Storyboard.SetTarget(SizeOutTop, this);
                    Storyboard.SetTarget(SizeInTop, this);

                    // The text changes at once, before the pulse plays. SizeOut_Completed
                    // continues the sequence.
                    m_currentDigit = targetDigit;
                    TB1.Text = targetDigit.ToString();
                    m_sizePulseActive = true;
                    SizeOut.Begin();

                    break;
                    #endregion Size animation
                case AnimationType.Color:
                    #region Color animation

                    //PREPARE color out animation
                    #region oversized font
                    SolidColorBrush brush;
                    // If an override brush from SetForeground exists, it is animated in place.
                    // Otherwise a new brush is built from the definition's ForegroundColor and
                    // shown for the effect.
                    if (m_foreground != null)
                    {
                        brush = m_foreground; 
                    }
                    else
                    {
                        brush = new SolidColorBrush(m_definitionMgr.Definition.ForegroundColor);
                    }
                    
                    TB1.Foreground = brush;

                    ColorOut.Stop();
                    // Both halves target this same brush's Color: the out half goes from its
                    // current color to red, and the in half goes back.
                    Storyboard.SetTarget(ColorOutColor, brush);
                    Storyboard.SetTargetProperty(ColorOutColor, new PropertyPath(SolidColorBrush.ColorProperty));
                    ColorOutColor.From = brush.Color;
                    ColorOutColor.To = COLOR_TARGET;

                    ColorIn.Stop();
                    Storyboard.SetTarget(ColorInColor, brush);
                    Storyboard.SetTargetProperty(ColorInColor, new PropertyPath(SolidColorBrush.ColorProperty));
                    ColorInColor.From = ColorOutColor.To;
                    ColorInColor.To = ColorOutColor.From;
                    #endregion oversized font

                    m_currentDigit = targetDigit;
                    TB1.Text = targetDigit.ToString();
                    // ColorOut_Completed shows red and schedules the in half after
                    // COLOR_ANIMATION_DELAY_MS.
                    ColorOut.Begin();

                    break; 
                    #endregion Color animation
                case AnimationType.Flash:
                    #region Flash animation
                    // The text switches immediately. The flash handlers then blink it FLASH_COUNT
                    // times, counting completed cycles from zero.
                    m_flashCount = 0;
                    TB1.Text = targetDigit.ToString();
                    FlashOut.Begin();
                    break; 
                    #endregion Flash animation
                case AnimationType.Instantaneous:
                    #region Instantaneous animation
                    // No storyboard runs; both the stored and the shown character change on the
                    // spot.
                    m_currentDigit = targetDigit;
                    TB1.Text = targetDigit.ToString();
                    break; 
                    #endregion Instantaneous animation
                default:
                    #region Unknown animation
                    throw new WallboardException("Invalid animated numeric type"); 
                    #endregion Default
            }

            m_targetDigit = targetDigit;
        }
        #endregion

        #region Configuration

        /// <summary>
        /// Set the font family of the text.
        /// </summary>
        /// <param name="fontFamily">The font family.</param>
        public void SetFontFamily(FontFamily fontFamily)
        {
            TB1.FontFamily = fontFamily;
        }

        /// <summary>
        /// Sets the colour of the text.
        /// </summary>
        /// <param name="brushSet">The set of brushes</param>
        public void SetColor(BrushSet brushSet)
        {
        }

        /// <summary>
        /// Sets the colour of the text.
        /// </summary>
        /// <param name="foreground"></param>
        public void SetForeground(SolidColorBrush foreground)
        {
            // Passing null shows the constructor brush and clears the override stored below. With
            // no override, the color effect builds its own brush from the definition, and
            // ColorIn_Completed restores the constructor brush.
            if (foreground != null)
            {
                TB1.Foreground = foreground;
            }
            else
            {
                TB1.Foreground = m_foreSolidBrush;
            }

            m_foreground = foreground;
        }

        /// <summary>
        /// Resizes the font and screen position.
        /// </summary>
        /// <param name="size">The font size.</param>
        public void Resize(double size)
        {
            if (m_animateTextSize)
            {
                // Example: going from 40 to 41 is set directly, while going from 40 to 60 animates
                // over 500 ms through StoryboardCreator.
                if (Math.Abs(TB1.FontSize - size) > RESIZE_TEXT_THRESHOLD_SIZE)
                {
                    StoryboardCreator.AnimateSimpleDoubleProperty(this.TB1, TextBlock.FontSizeProperty, "(TextBlock.FontSize)", size, RESIZE_TEXT_DURATION_MS);
                }
                else
                {
                    TB1.FontSize = size;
                }
            }
            else
            {
                this.TB1.FontSize = size;
            }

            double topSpaceCanvas;

            // The text's top offset inside the control scales with font size. A size of 64 gives 6
            // × 2 = 12 for numbers and 20 × 2 = 40 for time spans.
            if (this.m_isTimeSpan)
            {
                topSpaceCanvas = TOP_SPACE_CANVAS_TIMESPAN * (size / TOP_SPACE_FONT_SIZE);
            }
            else
            {
                topSpaceCanvas = TOP_SPACE_CANVAS_NUMERIC * (size / TOP_SPACE_FONT_SIZE);
            }

            this.TB1.SetValue(Canvas.TopProperty, topSpaceCanvas);

            // Roll endpoints are rewritten only while no roll runs, so an active step keeps its
            // From and To. They keep their last values until a Resize happens while idle. Example
            // for a 64-point number: out 12 to 24, in 0 to 12.
            if (RollingIn.GetCurrentState() != ClockState.Active && RollingOut.GetCurrentState() != ClockState.Active)
            {
                double topSpaceAnimation;

                if (m_isTimeSpan)
                {
                    topSpaceAnimation = ANIMATION_RANGE_TIMESPAN * (size / TOP_SPACE_FONT_SIZE);
                }
                else
                {
                    topSpaceAnimation = ANIMATION_RANGE_NUMERIC * (size / TOP_SPACE_FONT_SIZE);
                }

                RollingOutTop.From = topSpaceCanvas;
                RollingOutTop.To = topSpaceCanvas + topSpaceAnimation;
                RollingInTop.From = topSpaceCanvas - topSpaceAnimation;
                RollingInTop.To = topSpaceCanvas;
            }
        }
        #endregion

        #region Events handling

        /// <summary>
        /// Handles the change digit animation completion.
        /// Sets current and target digit to the same value, and starts looping animation process.
        /// </summary>
        private void RollingIn_Completed(object sender, EventArgs e)
        {
            // The text is read before Stop and written back afterward, so the character this step
            // reached is what remains on screen.
            string text = TB1.Text;

            this.RollingIn.Stop();

            TB1.Text = text;

            // Not at the target yet, so another step starts; RollingOut_Completed picks the next
            // character before RollingIn plays again.
            if (m_targetDigit.ToString() != TB1.Text)
            {
                RollingOut.Begin();
            }
            else
            {
                // A blank target marks this character for removal: DigitDestruct is raised and
                // m_currentDigit is left unchanged.
                if (m_targetDigit == ' ')
                {
                    this.RaiseDigitDestruct();

                    return;
                }

                m_currentDigit = m_targetDigit;
            }
        }

        /// <summary>
        /// Handles the change digit animation step completion.
        /// Sets current and target digit to the same value, and starts looping animation process.
        /// </summary>
        private void RollingOut_Completed(object sender, EventArgs e)
        {
            // keep currentDigit to put it back in the control after animation processus
            string text = TB1.Text;

            // Stop removes the storyboard's animated values; the text read before it is written
            // back so stepping continues from the right character.
            this.RollingOut.Stop();

            TB1.Text = text;

            // Single-character text is stepped toward the target. Longer text, such as "10" when
            // MaxDigit exceeds 9, is replaced by the target directly.
            if (TB1.Text.Length == 1)
            {
                switch (m_animationType)
                {
                    // OnOffAlternating always counts upward, wrapping from MaxDigit to 0. A
                    // separator or blank target is reached only from MaxDigit; with MaxDigit 9,
                    // going from "7" to ':' shows 8, 9 and then ':'.
                    case AnimationType.OnOffAlternating:
                        {
                            // calculates the index= next, previous or same
                            if ((m_targetDigit == ':' || m_targetDigit == '.' || m_targetDigit == '%' || m_targetDigit == ' ') && TB1.Text == m_maxDigit.ToString())
                            {
                                // the target is very far to be reached, change the code to ":" directly to reach it and not to loop
                                TB1.Text = m_targetDigit.ToString();
                            }
                            else
                            {
                                int index;

                                // From a separator or blank, counting restarts at 0.
                                if (TB1.Text[0] == '.' || TB1.Text[0] == ':' || TB1.Text[0] == '%' || TB1.Text[0] == ' ')
                                {
                                    index = 0;
                                }
                                else
                                {
                                    // int.Parse of the digit text cast to char holds the digit's
                                    // numeric value, so text "7" gives char 7. That value compares
                                    // directly with m_maxDigit and the int indexes below.
                                    char actualAnimatedChar = ((char)int.Parse(TB1.Text));

                                    if (m_maxDigit == actualAnimatedChar)
                                    {
                                        index = 0;
                                    }
                                    else
                                    {
                                        index = actualAnimatedChar + 1;
                                    }
                                }

                                TB1.Text = index.ToString();
                            }

                            break;
                        }
                    // OnOffStraight takes the shorter way round the 0-to-9 wheel, up or down. A
                    // separator or blank target is entered only from "0".
                    case AnimationType.OnOffStraight:
                        {
                            // calculates the index= next, previous or same
                            if ((m_targetDigit == ':' || m_targetDigit == '.' || m_targetDigit == '%' || m_targetDigit == ' ') && TB1.Text == "0")
                            {
                                // the target is very far to be reached, change the code to ":" directly to reach it and not to loop
                                TB1.Text = m_targetDigit.ToString();
                            }
                            else
                            {
                                int index;

                                // From a separator or blank, counting starts at the end nearer the
                                // target: MaxDigit for characters above '5', 0 for those below,
                                // and a random end for '5'.
                                if (TB1.Text[0] == '.' || TB1.Text[0] == ':' || TB1.Text[0] == '%' || TB1.Text[0] == ' ')
                                {
                                    // calculates if target is below or above the actual animated value
                                    if (m_targetDigit > '5')
                                    {
                                        index = m_maxDigit;
                                    }
                                    else
                                    {
                                        if (m_targetDigit < '5')
                                        {
                                            index = 0;
                                        }
                                        else if (new Random().NextDouble() < 0.5)
                                        {
                                            index = m_maxDigit;
                                        }
                                        else 
                                        {
                                            index = 0;
                                        }
                                    }
                                }
                                else
                                {
                                    char actualAnimatedChar = ((char)int.Parse(TB1.Text));

                                    bool isAbove = false;

                                    // calculates if target is below or above the actual animated value
                                    if (m_targetDigit == '.' || m_targetDigit == ':' || m_targetDigit == '%' || m_targetDigit == ' ')
                                    {
                                        // Heading to a separator or blank, which sits next to 0:
                                        // digits above 5 roll up through MaxDigit and wrap to 0,
                                        // digits below 5 roll down, and 5 picks a direction at
                                        // random.
                                        if (actualAnimatedChar > 5)
                                        {
                                            isAbove = true;
                                        }
                                        else if (actualAnimatedChar >= 5 && new Random().NextDouble() < 0.5)
                                        {
                                            isAbove = true;
                                        }
                                    }
                                    else
                                    {
                                        // Digit to digit, the direct distance is compared with the
                                        // wrapped one, 10 minus the direct distance; the character
                                        // codes cancel in the sum. From '2' to '4' it is 2 against
                                        // 8, so up; from '2' to '7' it is 5 against 5, so a random
                                        // direction.
                                        if (m_targetDigit > TB1.Text[0])
                                        {
                                            if (Math.Abs(m_targetDigit - TB1.Text[0]) < (TB1.Text[0] + (10 - m_targetDigit)))
                                            {
                                                isAbove = true;
                                            }
                                            else if (Math.Abs(m_targetDigit - TB1.Text[0]) <= (TB1.Text[0] + (10 - m_targetDigit)) && new Random().NextDouble() < 0.5)
                                            {
                                                isAbove = true;
                                            }
                                        }
                                        else
                                        {
                                            // Target below the current digit: from '8' to '1', the
                                            // downward distance 7 exceeds the wrapped 3, so it
                                            // rolls up through 9 and 0. Equal distances choose at
                                            // random, and otherwise it rolls down.
                                            if (Math.Abs(TB1.Text[0] - m_targetDigit) >= (m_targetDigit + (10 - TB1.Text[0])))
                                            {
                                                if (Math.Abs(TB1.Text[0] - m_targetDigit) > (m_targetDigit + (10 - TB1.Text[0])))
                                                {
                                                    isAbove = true;
                                                }
                                                else if (new Random().NextDouble() < 0.5)
                                                {
                                                    isAbove = true;
                                                }
                                            }
                                        }
                                    }

                                    // One step in the chosen direction, wrapping between MaxDigit
                                    // and 0.
                                    if (isAbove)
                                    {
                                        if (m_maxDigit == actualAnimatedChar)
                                        {
                                            index = 0;
                                        }
                                        else
                                        {
                                            index = actualAnimatedChar + 1;
                                        }
                                    }
                                    else
                                    {
                                        if (actualAnimatedChar == 0)
                                        {
                                            index = m_maxDigit;
                                        }
                                        else
                                        {
                                            index = actualAnimatedChar - 1;
                                        }
                                    }
                                }

                                TB1.Text = index.ToString();
                            }

                            break;
                        }
                    default:
                        // Only the two rolling types start this storyboard, and
                        // ChangeAnimationType defers any type change while a roll is active.
                        throw new WallboardException("Invalid rolling direction");
                }
            }
            else
            {
                TB1.Text = m_targetDigit.ToString();
            }

            // Every step, including a direct jump to the target, ends with RollingIn, whose
            // handler decides whether to continue.
            RollingIn.Begin();
        }

        /// <summary>
        /// Handles the fade out animation completion.
        /// </summary>
        private void FadeOut_Completed(object sender, EventArgs e)
        {
            // Stop drops the animated opacity, so the end value 0 is set locally before the
            // character is swapped while invisible.
            FadeOut.Stop();
            TB1.Opacity = 0;

            m_currentDigit = m_targetDigit;
            TB1.Text = m_targetDigit.ToString();
            FadeIn.Begin();
        }

        /// <summary>
        /// Handles the fade in animation completion.
        /// </summary>
        private void FadeIn_Completed(object sender, EventArgs e)
        {
            FadeIn.Stop();
            // Full opacity is set as a local value so the text stays visible after the storyboard
            // is removed.
            TB1.Opacity = 1;
        }

        /// <summary>
        /// Handles the size out animation completion.
        /// </summary>
        private void SizeOut_Completed(object sender, EventArgs e)
        {
            SizeOut.Stop();
            // Peak values become local values, so the control holds its grown state through the
            // SIZE_ANIMATION_DELAY_MS pause before StartSizeIn.
            TB1.FontSize = m_sizeOutFont;
            Canvas.SetLeft(this, m_sizeOutLeft);
            Canvas.SetTop(this, m_sizeOutTop);
            ThreadingUtility.ExecuteUIFunction(this, StartSizeIn, null, SIZE_ANIMATION_DELAY_MS);
        }

        /// <summary>
        /// Handles the size in animation completion.
        /// </summary>
        private void SizeIn_Completed(object sender, EventArgs e)
        {
            SizeIn.Stop();
            TB1.FontSize = m_sizeInFont;
            Canvas.SetLeft(this, m_sizeInLeft);
            Canvas.SetTop(this, m_sizeInTop);
            // With the resting values written back and the flag cleared, the next pulse takes its
            // base from the live font size and position again.
            m_sizePulseActive = false;
        }

        /// <summary>
        /// Handles the color out animation completion.
        /// </summary>
        private void ColorOut_Completed(object sender, EventArgs e)
        {
            ColorOut.Stop();
            // A new red brush holds the peak color on screen once the storyboard is stopped.
            TB1.Foreground = new SolidColorBrush(COLOR_TARGET);
            ThreadingUtility.ExecuteUIFunction(this, StartColorIn, null, COLOR_ANIMATION_DELAY_MS);
        }

        /// <summary>
        /// Handles the color in animation completion.
        /// </summary>
        private void ColorIn_Completed(object sender, EventArgs e)
        {
            ColorIn.Stop();

            // Restores the override brush if one is set, else the constructor brush. The brush
            // built from the definition for this effect is not kept.
            if (m_foreground != null)
            {
                TB1.Foreground = m_foreground;
            }
            else
            {
                TB1.Foreground = m_foreSolidBrush;
            }
        }

        /// <summary>
        /// Handles the flash out animation completion.
        /// </summary>
        private void FlashOut_Completed(object sender, EventArgs e)
        {
            FlashOut.Stop();
            // The text stays hidden for FLASH_ANIMATION_DELAY_MS before StartFlashIn shows it
            // again.
            TB1.Opacity = 0;
            ThreadingUtility.ExecuteUIFunction(this, StartFlashIn, null, FLASH_ANIMATION_DELAY_MS); //wait before flashing
        }

        /// <summary>
        /// Handles the flash in animation completion.
        /// </summary>
        private void FlashIn_Completed(object sender, EventArgs e)
        {
            FlashIn.Stop();
            TB1.Opacity = 1;

            // Each visible phase completes one cycle. With FLASH_COUNT at 3, cycles 1 and 2
            // schedule another FlashOut, and cycle 3 ends the effect with the text visible.
            m_flashCount++;

            if (m_flashCount < FLASH_COUNT)
            {
                ThreadingUtility.ExecuteUIFunction(this, StartFlashOut, null, FLASH_ANIMATION_DELAY_MS); //wait before flashing
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Notifies the raising of the DigitDestruct event.
        /// </summary>
        private void RaiseDigitDestruct()
        {
            // DigitDestruct is a public delegate field; the null check skips the call when no
            // handler is attached.
            if (DigitDestruct != null)
            {
                DigitDestruct(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Set the value of this animated numeric.
        /// </summary>
        private void SetValue()
        {
            // Shows m_currentDigit directly, without any storyboard.
            TB1.Text = m_currentDigit.ToString();
        }

        /// <summary>
        /// Start the size in animation
        /// </summary>
        /// <param name="param">Required to respawn thread</param>
        private void StartSizeIn(object param)
        {
            // Called through ThreadingUtility after the pause; param is not used.
            SizeIn.Begin();
        }

        /// <summary>
        /// Start the color in animation
        /// </summary>
        /// <param name="param">Required to respawn thread</param>
        private void StartColorIn(object param)
        {
            // ColorOut is stopped again before ColorIn begins, so only one of the two color
            // storyboards drives the brush.
            ColorOut.Stop();
            ColorIn.Begin();
        }

        /// <summary>
        /// Start the flash out animation
        /// </summary>
        /// <param name="param">Required to respawn thread</param>
        private void StartFlashOut(object param)
        {
            FlashOut.Begin();
        }

        /// <summary>
        /// Start the flash in animation
        /// </summary>
        /// <param name="param">Required to respawn thread</param>
        private void StartFlashIn(object param)
        {
            FlashIn.Begin();
        }

        /// <summary>
        /// Change the animation type
        /// </summary>
        /// <param name="param">AnimationType object</param>
        private void ChangeAnimationType(object param)
        {
            //check to ensure that the animation has completed before changing the animation type, if not, respawn
            if (RollingOut.GetCurrentState() != ClockState.Active &&
                RollingIn.GetCurrentState() != ClockState.Active &&
                FadeOut.GetCurrentState() != ClockState.Active &&
                FadeIn.GetCurrentState() != ClockState.Active &&
                SizeOut.GetCurrentState() != ClockState.Active &&
                SizeIn.GetCurrentState() != ClockState.Active &&
                ColorOut.GetCurrentState() != ClockState.Active &&
                ColorIn.GetCurrentState() != ClockState.Active &&
                FlashOut.GetCurrentState() != ClockState.Active &&
                FlashIn.GetCurrentState() != ClockState.Active)
            {
                // Reached only when none of the ten storyboards is active. param carries the
                // AnimationType boxed by the property setter.
                AnimationType animationType = (AnimationType)param;
                m_animationType = animationType;
            }
            else
            {
                // Otherwise the same call is scheduled again after CHANGE_ANIMATION_TYPE_DELAY_MS,
                // repeating until every storyboard is idle.
                ThreadingUtility.ExecuteUIFunction(this, ChangeAnimationType, param, CHANGE_ANIMATION_TYPE_DELAY_MS);
            }
        }
        #endregion
    }
}
