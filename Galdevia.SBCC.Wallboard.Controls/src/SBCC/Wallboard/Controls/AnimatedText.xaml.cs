/*
 * Shows one text value in the TB1 TextBlock and changes it with the storyboard animation picked by
 * AnimationType. A caller seeds the value with SetupInitialValue and then calls
 * AnimateToTargetText. That call starts an "out" storyboard. Its Completed handler pins or swaps
 * values, then starts the matching "in" storyboard, for some types after a delay through
 * ThreadingUtility. Rolling steps through the supplied possible values until the target appears,
 * raising AnimationStepComplete at each step. AnimationType changes wait until no storyboard is
 * running, and Resize rescales the font and the rolling offsets.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Collections.Generic;

using Galdevia.SBCC.Foundation;
using Galdevia.SBCC.Wallboard.BusinessLogic;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;

namespace Galdevia.SBCC.Wallboard.Controls
{
    public partial class AnimatedText : UserControl
    {
        #region Constants
        /// <summary>
        /// Resize sets TB1's top offset in proportion to the font size using this ratio, e.g. size
        /// 64 gives 25 * 64 / 32 = 50.
        /// </summary>
        private const double TOP_SPACE_FONT_SIZE = 32;
        private const double TOP_SPACE_CANVAS = 25;

        private const int ROLLING_ANIMATION_DURATION_MS = 125;
        private const int FADE_ANIMATION_DURATION_MS = 500;
        private const int COLOR_ANIMATION_DURATION_MS = 200;
        private static readonly Color COLOR_TARGET = Colors.Red;
        private const int RESIZE_TEXT_DURATION_MS = 500;
        /// <summary>
        /// Font size changes of at most this many units are applied at once instead of being
        /// animated.
        /// </summary>
        private const int RESIZE_TEXT_THRESHOLD_SIZE = 2;
        private const int SIZE_ANIMATION_DELAY_MS = 500;
        private const int COLOR_ANIMATION_DELAY_MS = 500;
        private const int FLASH_ANIMATION_DELAY_MS = 200;
        /// <summary>
        /// Number of hide/show cycles in one Flash animation.
        /// </summary>
        private const int FLASH_COUNT = 3;
        
        /// <summary>
        /// GrowAndShrink enlarges the font by this factor and moves the control up by
        /// SIZE_TOP_CANVAS and left by SIZE_LEFT_CANVAS per two extra characters.
        /// </summary>
        private const double SIZE_INCREASE_FACTOR = 1.3;
        private const double SIZE_TOP_CANVAS = 20;
        private const double SIZE_LEFT_CANVAS = 15;
        private const int CHANGE_ANIMATION_TYPE_DELAY_MS = 500;
        private const AnimationType ANIMATION_TYPE = AnimationType.Rolling;
        #endregion

        #region Private Members
        private AnimationType m_animationType;
        private string m_currentText;
        private string m_targetText;
        /// <summary>
        /// Position in m_possibleValues of the shown value; SetupInitialValue leaves it equal to
        /// Count when the value isn't in the list.
        /// </summary>
        private int m_possibleValueIndex;
        private readonly List<string> m_possibleValues;

        private readonly WallboardDefinitionManager m_definitionMgr;
        /// <summary>
        /// Fallback foreground from the constructor; m_foreground holds the brush set by
        /// SetForeground and is null when none is set.
        /// </summary>
        private readonly Brush m_foreSolidBrush;
        private SolidColorBrush m_foreground;
        private int m_flashCount;

        /// <summary>
        /// The enlarged (Out) and resting (In) font size and canvas position of a GrowAndShrink
        /// run. Completion handlers reapply them after stopping the storyboards, and a retrigger
        /// reuses the resting ones.
        /// </summary>
        private double m_sizeOutFont;
        private double m_sizeInFont;
        private double m_sizeOutLeft;
        private double m_sizeInLeft;
        private double m_sizeOutTop;
        private double m_sizeInTop;
        private readonly bool m_animateTextSize;
        /// <summary>
        /// True from the start of SizeOut until SizeIn completes, so a retrigger grows from the
        /// resting values and not from an already enlarged state.
        /// </summary>
        private bool m_sizeAnimating;
        #endregion

        public AnimatedText(WallboardDefinitionManager definitionMgr,
                            Brush foreSolidBrush,
                            bool animateTextSize,
                            List<string> possibleValues)
        {
            m_definitionMgr = definitionMgr;
            m_animateTextSize = animateTextSize;
            m_possibleValues = possibleValues;

            InitializeComponent();

            // The storyboards come from the XAML; only their durations are set here.
            RollingOutTop.Duration = new Duration(TimeSpan.FromMilliseconds(ROLLING_ANIMATION_DURATION_MS));
            RollingOutOpacity.Duration = new Duration(TimeSpan.FromMilliseconds(ROLLING_ANIMATION_DURATION_MS));
            RollingInTop.Duration = new Duration(TimeSpan.FromMilliseconds(ROLLING_ANIMATION_DURATION_MS));
            RollingInOpacity.Duration = new Duration(TimeSpan.FromMilliseconds(ROLLING_ANIMATION_DURATION_MS));

            FadeInOpacity.Duration = new Duration(TimeSpan.FromMilliseconds(FADE_ANIMATION_DURATION_MS));
            FadeOutOpacity.Duration = new Duration(TimeSpan.FromMilliseconds(FADE_ANIMATION_DURATION_MS));

            // The grow and shrink animations use the 200 ms color duration, not
            // RESIZE_TEXT_DURATION_MS.
            SizeOutSize.Duration = new Duration(TimeSpan.FromMilliseconds(COLOR_ANIMATION_DURATION_MS));
            SizeInSize.Duration = new Duration(TimeSpan.FromMilliseconds(COLOR_ANIMATION_DURATION_MS));
            SizeOutLeft.Duration = new Duration(TimeSpan.FromMilliseconds(COLOR_ANIMATION_DURATION_MS));
            SizeInLeft.Duration = new Duration(TimeSpan.FromMilliseconds(COLOR_ANIMATION_DURATION_MS));
            SizeOutTop.Duration = new Duration(TimeSpan.FromMilliseconds(COLOR_ANIMATION_DURATION_MS));
            SizeInTop.Duration = new Duration(TimeSpan.FromMilliseconds(COLOR_ANIMATION_DURATION_MS));

            ColorOutColor.Duration = new Duration(TimeSpan.FromMilliseconds(COLOR_ANIMATION_DURATION_MS));
            ColorInColor.Duration = new Duration(TimeSpan.FromMilliseconds(COLOR_ANIMATION_DURATION_MS));

            // Flash steps take no time; the visible blink comes from the FLASH_ANIMATION_DELAY_MS
            // pauses between them.
            FlashOutOpacity.Duration = new Duration(TimeSpan.FromMilliseconds(0));
            FlashInOpacity.Duration = new Duration(TimeSpan.FromMilliseconds(0));

            // Looked up in the application resources; if the key is missing, the as cast sets
            // Style to null.
            TB1.Style = System.Windows.Application.Current.Resources["TextStyleValue"] as Style;
            TB1.FontFamily = new System.Windows.Media.FontFamily(definitionMgr.Definition.FontFamilyName);

            m_foreSolidBrush = foreSolidBrush;
            TB1.Foreground = m_foreSolidBrush;
        }

        #region Properties
        public AnimationType AnimationType
        {
            get { return m_animationType; }
            set { ChangeAnimationType(value); }
        }

        public string CurrentText
        {
            get { return m_currentText; }
        }

        public double AnimatedFontSize
        {
            get { return TB1.FontSize; }
        }

        public double RealWidth
        {
            get { return TB1.ActualWidth; }
        }

        public double RealHeight
        {
            get { return TB1.ActualHeight; }
        }

        /// <summary>
        /// RealLeft and RealTop read TB1's position in this control, while GrowAndShrink moves the
        /// control itself on its parent canvas.
        /// </summary>
        public double RealLeft
        {
            get { return Canvas.GetLeft(TB1); }
        }

        public double RealTop
        {
            get { return Canvas.GetTop(TB1); }
        }
        #endregion

        #region Public Functions

        /// <summary>
        /// Shows the value without animation and finds its index for rolling. With ["0","1","2"],
        /// "2" gives index 2, an unknown value gives 3, and a null list gives 0.
        /// </summary>
        public void SetupInitialValue(string value)
        {
            m_currentText = value;
            SetValue();

            m_possibleValueIndex = 0;

            foreach (string str in m_possibleValues ?? new List<string>())
            {
                if (str.Equals(m_currentText))
                {
                    break;
                }
                m_possibleValueIndex++;
            }
        }

        /// <summary>
        /// Starts the transition to targetText with the current animation type. Rolling, Fade,
        /// Color, Flash and GrowAndShrink finish in Completed handlers, and DirectChange finishes
        /// here at once.
        /// </summary>
        public void AnimateToTargetText(string targetText)
        {
            // Without possible values Rolling cannot step, so the type is switched to Fade and
            // stays Fade for later calls too.
            if (m_possibleValues == null || m_possibleValues.Count == 0)
            {
                m_animationType = AnimationType.Fade;
            }

            switch (m_animationType)
            {
                case AnimationType.Rolling:
                case AnimationType.RollingLetter:
                    // A new roll starts only when none is running. A running roll still picks up
                    // the new target, because m_targetText is updated below.
                    if (RollingOut.GetCurrentState() != ClockState.Active &&
                        RollingIn.GetCurrentState() != ClockState.Active &&
                        m_currentText != targetText)
                    {
                        RollingOut.Begin();
                    }
                    break;
                case AnimationType.Fade:
                    FadeOut.Begin();
                    break;
                case AnimationType.GrowAndShrink:
                    // While a previous grow/shrink is still running, its saved resting size is
                    // used, so growth doesn't compound, e.g. 40 grows to 52 and shrinks back to 40
                    // even if retriggered at 52.
                    double baseFont = m_sizeAnimating ? m_sizeInFont : TB1.FontSize;
                    SizeOutSize.From = baseFont;
                    SizeOutSize.To = SIZE_INCREASE_FACTOR * baseFont;

                    SizeInSize.From = SizeOutSize.To;
                    SizeInSize.To = SizeOutSize.From;

                    m_sizeOutFont = SizeOutSize.To.GetValueOrDefault();
                    m_sizeInFont = baseFont;

                    double realLeft = m_sizeAnimating ? m_sizeInLeft : (double)GetValue(Canvas.LeftProperty);
                    SizeOutLeft.From = realLeft;
                    // Integer division keeps the enlarged text roughly centred: length 4 gives
                    // -(3)/2 = -1, a shift of -15; length 5 gives -30; length 1 gives 0.
                    SizeOutLeft.To = realLeft + (-(targetText.Length - 1) / 2 * SIZE_LEFT_CANVAS);

                    SizeInLeft.From = SizeOutLeft.To;
                    SizeInLeft.To = SizeOutLeft.From;

                    m_sizeOutLeft = SizeOutLeft.To.GetValueOrDefault();
                    m_sizeInLeft = realLeft;

                    double realTop = m_sizeAnimating ? m_sizeInTop : (double)GetValue(Canvas.TopProperty);
                    SizeOutTop.From = realTop;
                    SizeOutTop.To = realTop - SIZE_TOP_CANVAS;

                    SizeInTop.From = SizeOutTop.To;
                    SizeInTop.To = SizeOutTop.From;

                    m_sizeOutTop = SizeOutTop.To.GetValueOrDefault();
                    m_sizeInTop = realTop;

                    // Both halves are stopped so a retrigger restarts cleanly from the newly
                    // computed From values.
                    SizeOut.Stop();
                    SizeIn.Stop();

                    // Position animations target this control rather than TB1.
                    Storyboard.SetTarget(SizeOutLeft, this);
                    Storyboard.SetTarget(SizeInLeft, this);
                    Storyboard.SetTarget(SizeOutTop, this);
                    Storyboard.SetTarget(SizeInTop, this);
                    
                    // In this mode the text changes at once; the animation only emphasises the
                    // change.
                    m_currentText = targetText;
                    TB1.Text = targetText;

                    m_sizeAnimating = true;
                    SizeOut.Begin();
                    break;
                case AnimationType.Color:
                    // The animations below change this brush's Color, from the definition
                    // foreground to red and back again.
                    SolidColorBrush brush = m_foreground != null ? m_foreground : new SolidColorBrush(m_definitionMgr.Definition.ForegroundColor);
                    TB1.Foreground = brush;

                    ColorOut.Stop();

                    Storyboard.SetTarget(ColorOutColor, brush);
                    Storyboard.SetTargetProperty(ColorOutColor, new PropertyPath(SolidColorBrush.ColorProperty));

                    ColorOutColor.From = m_definitionMgr.Definition.ForegroundColor;
                    ColorOutColor.To = COLOR_TARGET;

                    ColorIn.Stop();

                    Storyboard.SetTarget(ColorInColor, brush);
                    Storyboard.SetTargetProperty(ColorInColor, new PropertyPath(SolidColorBrush.ColorProperty));

                    ColorInColor.From = ColorOutColor.To;
                    ColorInColor.To = ColorOutColor.From;

                    m_currentText = targetText;
                    TB1.Text = targetText;

                    ColorOut.Begin();
                    break;
                case AnimationType.Flash:
                    // Counts completed FlashIn steps; FlashIn_Completed stops after FLASH_COUNT of
                    // them. The text changes at once, but m_currentText isn't updated.
                    m_flashCount = 0;
                    TB1.Text = targetText;

                    FlashOut.Begin();
                    break;
                case AnimationType.DirectChange:
                    m_currentText = targetText;
                    TB1.Text = targetText;
                    RaiseAnimationStepComplete();
                    break;
                default:
                    throw new WallboardException("Unsupported animated text type");
            }

            // Completion handlers run later and read this value. For Rolling it is set even when
            // no new roll begins, so a roll already under way heads for the newest target.
            m_targetText = targetText;
        }

        public void SetFontFamily(FontFamily fontFamily)
        {
            TB1.FontFamily = fontFamily;
        }

        public void SetColor(BrushSet brushSet)
        {
        }

        /// <summary>
        /// Passing null goes back to the constructor brush. The stored value is also used by the
        /// Color animation and restored when it ends.
        /// </summary>
        public void SetForeground(SolidColorBrush foreground)
        {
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
        /// Sets the font size, animated over 500 ms when enabled and the change exceeds 2, then
        /// places TB1 and rescales the rolling offsets.
        /// </summary>
        public void Resize(double size)
        {
            // For example, size 32 gives 25 and size 48 gives 37.5.
            double topCanvas = TOP_SPACE_CANVAS * (size / TOP_SPACE_FONT_SIZE);
            if (m_animateTextSize)
            {
                if (Math.Abs(TB1.FontSize - size) > RESIZE_TEXT_THRESHOLD_SIZE)
                {
                    StoryboardCreator.AnimateSimpleDoubleProperty(TB1, TextBlock.FontSizeProperty, "(TextBlock.FontSize)", size, RESIZE_TEXT_DURATION_MS);
                }
                else
                {
                    TB1.FontSize = size;
                }
            }
            else
            {
                TB1.FontSize = size;
            }

            TB1.SetValue(Canvas.TopProperty, topCanvas);

            // Running rolling animations keep their offsets; these values change only on a Resize
            // made while both are idle. With topCanvas 25, text rolls out from 25 to 50 and a new
            // value rolls in from 0 to 25.
            if (RollingIn.GetCurrentState() != ClockState.Active &&
                RollingOut.GetCurrentState() != ClockState.Active)
            {
                RollingOutTop.From = topCanvas;
                RollingOutTop.To = 2 * topCanvas;
                RollingInTop.From = 0;
                RollingInTop.To = topCanvas;
            }
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Ends one rolling step: it stops, stays on an empty target, or rolls again until the
        /// shown value equals the target.
        /// </summary>
        private void RollingIn_Completed(object sender, EventArgs e)
        {
            // The shown text is read before Stop and written back after it, so the value just
            // rolled in is kept.
            string tempCurrentText = TB1.Text;
            RollingIn.Stop();
            TB1.Text = tempCurrentText;

            // An empty target is shown directly instead of being searched for in the possible
            // values.
            if (string.Empty.Equals(m_targetText))
            {
                m_currentText = m_targetText;
                SetValue();
            }
            else
            {
                // Example: values "0" to "9", shown "3", target "5". One step shows "4" and rolls
                // again, the next shows "5" and ends here, raising AnimationStepComplete twice.
                if (m_targetText.ToString() != TB1.Text)
                {
                    RollingOut.Begin();
                }
                else
                {
                    m_currentText = m_targetText;
                }
            }
        }

        /// <summary>
        /// Advances to the next possible value, wrapping from the last to index 0. An index left at
        /// Count by SetupInitialValue also wraps to 0.
        /// </summary>
        private void RollingOut_Completed(object sender, EventArgs e)
        {
            RollingOut.Stop();

            if (m_possibleValueIndex >= m_possibleValues.Count - 1)
            {
                m_possibleValueIndex = 0;
            }
            else
            {
                m_possibleValueIndex++;
            }
                        
            // The step event is raised after the new value is shown and before it rolls in.
            TB1.Text = m_possibleValues[m_possibleValueIndex];

            RaiseAnimationStepComplete();

            RollingIn.Begin();
        }

        /// <summary>
        /// Swaps the text while it is invisible, then fades back in, so the caller sees one step
        /// per fade.
        /// </summary>
        private void FadeOut_Completed(object sender, EventArgs e)
        {
            FadeOut.Stop();
            TB1.Opacity = 0;

            m_currentText = m_targetText;
            TB1.Text = m_targetText;

            RaiseAnimationStepComplete();

            FadeIn.Begin();
        }

        private void FadeIn_Completed(object sender, EventArgs e)
        {
            FadeIn.Stop();
            TB1.Opacity = 1;
        }

        /// <summary>
        /// Stopping a storyboard drops its animated values, so the enlarged size and position are
        /// set directly to hold them during the pause before shrinking.
        /// </summary>
        private void SizeOut_Completed(object sender, EventArgs e)
        {
            SizeOut.Stop();
            TB1.FontSize = m_sizeOutFont;
            
            Canvas.SetLeft(this, m_sizeOutLeft);
            Canvas.SetTop(this, m_sizeOutTop);

            // Waits SIZE_ANIMATION_DELAY_MS before shrinking back; no storyboard is active during
            // this pause.
            ThreadingUtility.ExecuteUIFunction(this, StartSizeIn, null, SIZE_ANIMATION_DELAY_MS);
        }

        /// <summary>
        /// Restores the resting values saved in AnimateToTargetText and clears the flag so the next
        /// trigger reads live values again.
        /// </summary>
        private void SizeIn_Completed(object sender, EventArgs e)
        {
            SizeIn.Stop();
            m_sizeAnimating = false;
            TB1.FontSize = m_sizeInFont;

            Canvas.SetLeft(this, m_sizeInLeft);
            Canvas.SetTop(this, m_sizeInTop);
        }

        private void ColorOut_Completed(object sender, EventArgs e)
        {
            ColorOut.Stop();
            // A fresh red brush keeps the text red after Stop during the pause before the colour
            // returns.
            TB1.Foreground = new SolidColorBrush(COLOR_TARGET);

            ThreadingUtility.ExecuteUIFunction(this, StartColorIn, null, COLOR_ANIMATION_DELAY_MS);
        }

        /// <summary>
        /// Ends the Color animation by putting back the SetForeground brush, or the constructor
        /// brush when none is set.
        /// </summary>
        private void ColorIn_Completed(object sender, EventArgs e)
        {
            ColorIn.Stop();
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
        /// Hides the text, then shows it again after FLASH_ANIMATION_DELAY_MS.
        /// </summary>
        private void FlashOut_Completed(object sender, EventArgs e)
        {
            FlashOut.Stop();
            TB1.Opacity = 0;

            ThreadingUtility.ExecuteUIFunction(this, StartFlashIn, null, FLASH_ANIMATION_DELAY_MS);
        }

        private void FlashIn_Completed(object sender, EventArgs e)
        {
            FlashIn.Stop();
            TB1.Opacity = 1;
            m_flashCount++;

            // With FLASH_COUNT 3 the text blinks off and on three times, 200 ms per phase, and
            // ends visible.
            if (m_flashCount < FLASH_COUNT)
            {
                ThreadingUtility.ExecuteUIFunction(this, StartFlashOut, null, FLASH_ANIMATION_DELAY_MS);
            }
        }

        private void SetValue()
        {
            TB1.Text = m_currentText;
        }

        #endregion

        #region UI Functions

        private void StartSizeIn(object param)
        {
            SizeIn.Begin();
        }

        /// <summary>
        /// ColorOut is stopped again before ColorIn starts, because both animate the same brush
        /// colour.
        /// </summary>
        private void StartColorIn(object param)
        {
            ColorOut.Stop();
            ColorIn.Begin();
        }

        private void StartFlashOut(object param)
        {
            FlashOut.Begin();
        }

        private void StartFlashIn(object param)
        {
            FlashIn.Begin();
        }

        /// <summary>
        /// The AnimationType setter lands here. The new type is applied only when no storyboard is
        /// active; otherwise it is retried every 500 ms. It can still land in the delay between an
        /// out and an in phase, when none is active.
        /// </summary>
        private void ChangeAnimationType(object param)
        {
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
                var type = (AnimationType)param;
                m_animationType = type;
            }
            else
            {
                ThreadingUtility.ExecuteUIFunction(this, ChangeAnimationType, param, CHANGE_ANIMATION_TYPE_DELAY_MS);
            }
        }

        /// <summary>
        /// Raised for each rolled value, after a fade swaps the text, and at once for DirectChange;
        /// GrowAndShrink, Color and Flash don't raise it.
        /// </summary>
        public event EventHandler AnimationStepComplete;

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        private void RaiseAnimationStepComplete()
        {
            if (AnimationStepComplete != null)
            {
                AnimationStepComplete(this, EventArgs.Empty);
            }
        }

        #endregion

    }
}
