/*
 * Drives a cell's value display. Setup must run before the first AnimateToTarget, since its
 * manager, brush and size flag go into every child that is created. AnimateToTarget formats the
 * value to a string, then keeps either one AnimatedText for textual values or one AnimatedNumeric
 * per character for numbers and times. It rebuilds the children when the kind or the character
 * count changes and otherwise animates each child in place. Font, size and animation type are kept
 * in fields and pushed through ApplyTo to existing children and to any created later; Close drops
 * all children.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Galdevia.SBCC.Wallboard.BusinessLogic;

namespace Galdevia.SBCC.Wallboard.Controls
{
    /// <summary>
    /// Shows a statistic's value in a cell: numbers and times as a row of AnimatedNumeric digits, texts as an
    /// AnimatedText, each animating to the next value; a status box behind shows the alarm state.
    /// </summary>
    public class AnimatedValue : UserControl
    {
        // The kinds each animated part knows (a kind the other part has is left to that part).
        private static readonly AnimationType[] NUMERIC_ANIMATIONS = { AnimationType.OnOffStraight, AnimationType.OnOffAlternating,
            AnimationType.OnOffOnSingleState, AnimationType.Size, AnimationType.Color, AnimationType.Flash, AnimationType.Instantaneous };
        /// <summary>
        /// ApplyTo passes a type on only when the child's list contains it. A type in neither list
        /// leaves both kinds on their own AnimationType, while Color and Flash reach both.
        /// </summary>
        private static readonly AnimationType[] TEXT_ANIMATIONS = { AnimationType.Rolling, AnimationType.RollingLetter,
            AnimationType.Fade, AnimationType.GrowAndShrink, AnimationType.Color, AnimationType.Flash, AnimationType.DirectChange };

        /// <summary>
        /// Holds all the children: either the digits or a single AnimatedText. The status box wraps
        /// it, so its background sits behind the whole value.
        /// </summary>
        private readonly StackPanel m_digits = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Center };
        private readonly Border m_statusBox = new Border();
        private WallboardDefinitionManager m_definitionMgr;
        private Brush m_foreBrush;
        private bool m_animateTextSize;
        /// <summary>
        /// OnOffStraight is only in the numeric list, so a text created before SetAnimationType
        /// keeps its own default type.
        /// </summary>
        private AnimationType m_animationType = AnimationType.OnOffStraight;
        private FontFamily m_fontFamily;
        /// <summary>
        /// Stays 0 until Resize is called; ApplyTo skips sizing while it is not positive.
        /// </summary>
        private double m_size;
        private AnimatedText m_text;
        /// <summary>
        /// Records whether the children are currently the text form, so a switch between text and
        /// digits can be detected.
        /// </summary>
        private bool m_isText;

        public AnimatedValue()
        {
            m_statusBox.Child = m_digits;
            Content = m_statusBox;
        }

        public void Setup(WallboardDefinitionManager definitionMgr, Brush foreSolidBrush, bool animateTextSize)
        {
            m_definitionMgr = definitionMgr;
            m_foreBrush = foreSolidBrush;
            m_animateTextSize = animateTextSize;
        }

        /// <summary>Animates the shown value to value (None/Null/Error/Request show as empty).</summary>
        public void AnimateToTarget(StatisticUpdateManager.StatisticValue value)
        {
            // A null or unhandled type formats to an empty string. In the numeric path this clears
            // all digits, because no child is created for zero characters.
            string text = Format(value);
            bool isText = value != null && (value.Type == StatisticUpdateManager.StatisticValueType.Textual ||
                value.Type == StatisticUpdateManager.StatisticValueType.EnumText);
            bool isTimeSpan = value != null && value.Type == StatisticUpdateManager.StatisticValueType.TimeSpan;

            if (isText)
            {
                // A new AnimatedText starts directly on the value without animating; later calls
                // animate from the current text.
                if (m_text == null || !m_isText)
                {
                    m_digits.Children.Clear();
                    m_text = new AnimatedText(m_definitionMgr, m_foreBrush, m_animateTextSize, new List<string>());
                    ApplyTo(m_text);
                    m_text.SetupInitialValue(text);
                    m_digits.Children.Add(m_text);
                }
                else
                {
                    m_text.AnimateToTargetText(text);
                }
                m_isText = true;
                return;
            }

            // The digits are rebuilt when leaving the text form or when the length changes. For
            // example, 99 to 100 goes from 2 to 3 characters, so all digits are created again at
            // their initial values without animating. At the same length, each position animates.
            if (m_isText || m_digits.Children.Count != text.Length)
            {
                m_digits.Children.Clear();
                m_text = null;
                for (int index = 0; index < text.Length; index++)
                {
                    AnimatedNumeric digit = new AnimatedNumeric(m_definitionMgr, m_foreBrush, m_animateTextSize);
                    digit.DigitIndex = index;
                    digit.DigitCount = text.Length;
                    digit.IsTimeSpan = isTimeSpan;
                    ApplyTo(digit);
                    digit.SetupInitialValue(text[index]);
                    m_digits.Children.Add(digit);
                }
            }
            else
            {
                // The cast holds because the children here were built by the numeric loop:
                // m_isText was false and the count matched.
                for (int index = 0; index < text.Length; index++)
                {
                    ((AnimatedNumeric)m_digits.Children[index]).AnimateToTargetDigit(text[index]);
                }
            }
            m_isText = false;
        }

        public void SetForeground(SolidColorBrush foreground)
        {
            // Any child that is not an AnimatedNumeric is taken to be the AnimatedText, the only
            // other kind ever added.
            foreach (UIElement child in m_digits.Children)
            {
                AnimatedNumeric digit = child as AnimatedNumeric;
                if (digit != null)
                {
                    digit.SetForeground(foreground);
                }
                else
                {
                    ((AnimatedText)child).SetForeground(foreground);
                }
            }
        }

        /// <summary>The brush behind the value (null for none).</summary>
        public void SetStatusBox(Brush brush)
        {
            m_statusBox.Background = brush;
        }

        public void SetFontFamily(FontFamily fontFamily)
        {
            m_fontFamily = fontFamily;
            foreach (UIElement child in m_digits.Children)
            {
                ApplyTo(child);
            }
        }

        public void SetAnimationType(AnimationType animationType)
        {
            m_animationType = animationType;
            foreach (UIElement child in m_digits.Children)
            {
                ApplyTo(child);
            }
        }

        public void Resize(double size)
        {
            m_size = size;
            foreach (UIElement child in m_digits.Children)
            {
                ApplyTo(child);
            }
        }

        /// <summary>
        /// m_isText is left as it is. The next nonempty value still rebuilds, since m_text is null
        /// and no digits remain.
        /// </summary>
        public void Close()
        {
            m_digits.Children.Clear();
            m_text = null;
        }

        /// <summary>
        /// Each setting is passed on only when it is set: the type when the child's list knows it,
        /// the font when it is not null, and the size when it is above 0.
        /// </summary>
        private void ApplyTo(UIElement child)
        {
            AnimatedNumeric digit = child as AnimatedNumeric;
            AnimatedText text = child as AnimatedText;
            if (digit != null)
            {
                if (Array.IndexOf(NUMERIC_ANIMATIONS, m_animationType) >= 0)
                {
                    digit.AnimationType = m_animationType;
                }
                if (m_fontFamily != null)
                {
                    digit.SetFontFamily(m_fontFamily);
                }
                if (m_size > 0)
                {
                    digit.Resize(m_size);
                }
            }
            else if (text != null)
            {
                if (Array.IndexOf(TEXT_ANIMATIONS, m_animationType) >= 0)
                {
                    text.AnimationType = m_animationType;
                }
                if (m_fontFamily != null)
                {
                    text.SetFontFamily(m_fontFamily);
                }
                if (m_size > 0)
                {
                    text.Resize(m_size);
                }
            }
        }

        private static string Format(StatisticUpdateManager.StatisticValue value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            switch (value.Type)
            {
                case StatisticUpdateManager.StatisticValueType.Numeric:
                    // Floating-point values get one decimal in the current culture, so 12.345
                    // gives "12.3" or "12,3". Other values use Math.Round's default
                    // round-half-to-even, so 2.5 gives "2". A percentage appends "%", which adds
                    // one more digit child.
                    string number = value.IsFloatingPoint
                        ? value.NumericValue.ToString("0.0", CultureInfo.CurrentCulture)
                        : Math.Round(value.NumericValue).ToString(CultureInfo.CurrentCulture);
                    return value.IsPercentage ? number + "%" : number;
                case StatisticUpdateManager.StatisticValueType.TimeSpan:
                    TimeSpan span = value.TimeSpanValue.TimeSpan;
                    // Hours are total hours, not the hour component, so 1 day 2:03:04 gives
                    // "26:03:04". At 100 hours or more the string grows to 9 characters, which
                    // forces a rebuild.
                    return ((int)span.TotalHours).ToString("00", CultureInfo.InvariantCulture) + ":" + span.Minutes.ToString("00", CultureInfo.InvariantCulture) + ":" + span.Seconds.ToString("00", CultureInfo.InvariantCulture);
                case StatisticUpdateManager.StatisticValueType.Textual:
                case StatisticUpdateManager.StatisticValueType.EnumText:
                    return value.TextualValue ?? string.Empty;
                default:
                    return string.Empty;
            }
        }
    }
}
