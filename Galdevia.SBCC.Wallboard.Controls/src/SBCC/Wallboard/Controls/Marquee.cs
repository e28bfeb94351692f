/*
 * Scrolls its templated content part across the control by animating its Canvas.Left value from
 * one side to the other, then starts the animation again each time it completes. OnApplyTemplate
 * finds the content part and Loaded sets a flag. ResetAnimation needs both before it does
 * anything; it recomputes duration and end points whenever size, speed or direction change. The
 * Storyboard and its single DoubleAnimation live for the whole life of the control, and Close
 * tears them down together with the event subscriptions.
 */
namespace Galdevia.SBCC.Wallboard.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media.Animation;

    using Galdevia.SBCC.Foundation;
    using Galdevia.SBCC.Wallboard.BusinessLogic;
    using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;

    /// <summary>
    /// Call Close when the control is no longer used, so the storyboard and the handlers hooked up
    /// in the constructor and in Loaded are released.
    /// </summary>
    public class Marquee : ContentControl
    {
        #region private constants

        /// <summary>
        /// Delay before NotifyContentChanged rebuilds the animation, giving the content time to
        /// report its new size first.
        /// </summary>
        private const int NOTIFY_RESET_DELAY_MS = 50;

        private const int PERCENTAGE_WHOLE = 100; // 100%

        /// <summary>
        /// Start and end positions are 1.5 times the relevant width, so the content starts and ends
        /// fully outside the visible area.
        /// </summary>
        private const double ANIMATION_WIDTH_FACTOR = 1.5;

        private const int DURATION_FACTOR_WHOLE = 1; // Minimum animation duration in seconds
        /// <summary>
        /// Together with the two constants around it, this gives a duration in seconds of 1 + 0.25
        /// × contentWidth / 1000, before the speed divides it.
        /// </summary>
        private const double DURATION_FACTOR_CONTENT_WIDTH = 0.25; // quarter second for every 1000 pixels of content
        private const int DURATION_CONTENT_SIZER = 1000; // 1000 pixels

        #endregion

        #region private fields

        /// <summary>
        /// Holds at most m_leftAnimation as its only child; an empty Children collection means the
        /// animation has not been wired up yet, or Close has cleared it.
        /// </summary>
        private readonly Storyboard m_storyboard = new Storyboard();
        private readonly DoubleAnimation m_leftAnimation = new DoubleAnimation();
        /// <summary>
        /// Set in Loaded; until then ResetAnimation returns without doing anything, because the
        /// actual widths are not yet known.
        /// </summary>
        private bool m_isLoaded = false;
        /// <summary>
        /// The template part named PART_Content, which is the element that gets moved; it is set
        /// once in OnApplyTemplate.
        /// </summary>
        private FrameworkElement m_contentPresenter = null;

        #endregion

        #region public properties

        /// <summary>
        /// The default is 100 × .15 = 15, meaning 15% speed, which stretches the base duration by a
        /// factor of 100 / 15.
        /// </summary>
        public static readonly DependencyProperty SpeedPercentageProperty = DependencyProperty.Register(
            "SpeedPercentage",
            typeof(double),
            typeof(Marquee),
            new PropertyMetadata(PERCENTAGE_WHOLE * .15, new PropertyChangedCallback(SpeedPercentage_ValueChanged)));

        public double SpeedPercentage
        {
            get { return (double)GetValue(SpeedPercentageProperty); }
            set { SetValue(SpeedPercentageProperty, value); }
        }

        /// <summary>
        /// Gets or sets the direction the bar should animate
        /// </summary>
        public MessageBarDirection Direction
        {
            get { return (MessageBarDirection)GetValue(DirectionProperty); }
            set { SetValue(DirectionProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Direction.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty DirectionProperty = DependencyProperty.Register(
            "Direction",
            typeof(MessageBarDirection),
            typeof(Marquee),
            new PropertyMetadata(MessageBarDirection.RightToLeft, new PropertyChangedCallback(Direction_ValueChanged)));

        /// <summary>
        /// Gets or sets a value indicating whether the content should be scrolling
        /// </summary>
        public bool IsScrolling
        {
            get { return (bool)GetValue(IsScrollingProperty); }
            set { SetValue(IsScrollingProperty, value); }
        }

        // Using a DependencyProperty as the backing store for IsScrolling.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty IsScrollingProperty = DependencyProperty.Register(
            "IsScrolling",
            typeof(bool),
            typeof(Marquee),
            new PropertyMetadata(true, new PropertyChangedCallback(IsScrolling_ValueChanged)));

        /// <summary>
        /// When true, the mouse entering the control pauses the scroll and the mouse leaving
        /// resumes it; these handlers are attached in Loaded.
        /// </summary>
        public bool EnableUserControl { get; set; }

        #endregion

        #region ctor

        public Marquee()
        {
            this.DefaultStyleKey = typeof(Marquee);
            this.EnableUserControl = false;
            this.Loaded += new RoutedEventHandler(Marquee_Loaded);
            this.SizeChanged += new SizeChangedEventHandler(Marquee_SizeChanged);
            this.m_storyboard.Completed += new EventHandler(Storyboard_Completed);
        }

        #endregion

        #region public events

        /// <summary>
        /// Forwards left clicks on the content part, with this marquee as the sender.
        /// </summary>
        public event MouseButtonEventHandler ContentMouseLeftButtonDown;

        /// <summary>
        /// Raised at the end of each pass, just before the marquee restarts itself.
        /// </summary>
        public event EventHandler AnimationCompleted;

        #endregion

        #region public methods

        /// <summary>
        /// Notifies the marquee that the content has changed. Use after setting
        /// the Margin or text to reset the animation.
        /// This is a bit ugly, but in certain instances, the content size doesn't get updated correctly resulting in
        /// a jump in the scroll animation.
        /// </summary>
        public void NotifyContentChanged()
        {
            // Pausing first keeps the content still until the delayed reset recalculates its
            // positions.
            this.m_storyboard.Pause();

            ThreadingUtility.UIFunction functionCall = new ThreadingUtility.UIFunction(ResetAnimation);

            // The null argument fills ResetAnimation's unused object parameter, which exists so
            // that the method fits the UIFunction delegate.
            ThreadingUtility.ExecuteUIFunction(this, functionCall, null, NOTIFY_RESET_DELAY_MS);
        }

        public void Restart()
        {
            this.Restart(true);
        }

        public void Close()
        {
            // Removing with a new delegate instance works because delegates compare equal by
            // target and method; unhooking this first stops Stop from triggering a restart.
            this.m_storyboard.Completed -= new EventHandler(Storyboard_Completed);

            this.m_storyboard.Stop();
            foreach (var child in this.m_storyboard.Children)
            {
                child.ClearValue(Storyboard.TargetPropertyProperty);
            }

            this.m_storyboard.ClearValue(Storyboard.TargetPropertyProperty);
            // With no children left, a later change to IsScrolling will not call Begin again.
            this.m_storyboard.Children.Clear();

            // Remove callbacks
            if (this.m_contentPresenter != null)
            {
                this.m_contentPresenter.MouseLeftButtonDown -= new MouseButtonEventHandler(MarqueeContent_MouseLeftButtonDown);
            }

            MouseEnter -= new MouseEventHandler(Marquee_MouseEnter);
            MouseLeave -= new MouseEventHandler(Marquee_MouseLeave);

            Loaded -= new RoutedEventHandler(Marquee_Loaded);
            SizeChanged -= new SizeChangedEventHandler(Marquee_SizeChanged);
        }

        #endregion

        #region public overrides

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Only the first template application looks up the part; later applications keep the
            // element already found.
            if (this.m_contentPresenter == null)
            {
                this.m_contentPresenter = GetTemplateChild("PART_Content") as FrameworkElement;

                if (this.m_contentPresenter != null)
                {
                    // Removing before adding keeps the content part at exactly one subscription.
                    this.m_contentPresenter.MouseLeftButtonDown -= new MouseButtonEventHandler(MarqueeContent_MouseLeftButtonDown);
                    this.m_contentPresenter.MouseLeftButtonDown += new MouseButtonEventHandler(MarqueeContent_MouseLeftButtonDown);
                    return;
                }
                    
                // Reached only when the template has no FrameworkElement named PART_Content.
                throw new WallboardException("Content presenter not found in marquee template");
            }
        }
        #endregion

        #region private event handlers

        private void Marquee_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Positions depend on this control's ActualWidth, so any resize recomputes From and
            // To.
            ResetAnimation(null);
        }

        private void Marquee_Loaded(object sender, RoutedEventArgs e)
        {
            // This must be set before ResetAnimation runs, or that call would exit early.
            this.m_isLoaded = true;

            ResetAnimation(null);

            MouseEnter += new MouseEventHandler(Marquee_MouseEnter);
            MouseLeave += new MouseEventHandler(Marquee_MouseLeave);
        }

        protected void MarqueeContent_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.RaiseContentMouseLeftButtonDown(e);
        }

        void Marquee_MouseLeave(object sender, MouseEventArgs e)
        {
            if (this.EnableUserControl)
            {
                this.m_storyboard.Resume();
            }
        }

        void Marquee_MouseEnter(object sender, MouseEventArgs e)
        {
            if (this.EnableUserControl)
            {
                this.m_storyboard.Pause();
            }
        }

        void Storyboard_Completed(object sender, EventArgs e)
        {
            // Listeners are notified before the restart, so they can still change content or
            // settings for the next pass.
            RaiseAnimationCompleted(e);

            // Stops and then begins again, which loops the scroll for as long as IsScrolling stays
            // true.
            this.Restart();
        }

        #endregion

        #region private dependency property handlers

        private static void SpeedPercentage_ValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            Marquee marquee = sender as Marquee;

            if (marquee == null)
            {
                throw new WallboardException("Invalid marquee");
            }

            marquee.ResetAnimation(null);
        }

        private static void Direction_ValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            Marquee marquee = sender as Marquee;

            if (marquee == null)
            {
                throw new WallboardException("Invalid marquee");
            }

            marquee.ResetAnimation(null);
        }

        private static void IsScrolling_ValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            Marquee marquee = sender as Marquee;

            if (marquee == null)
            {
                throw new WallboardException("Invalid marquee");
            }

            // Turning scrolling on shows the control and begins the storyboard only if it has been
            // wired and is not already running; turning it off only collapses the control and
            // leaves the storyboard state unchanged.
            if ((bool)e.NewValue)
            {
                marquee.Visibility = Visibility.Visible;

                if (marquee.m_storyboard.GetCurrentState() != ClockState.Active
                    && marquee.m_storyboard.Children.Count > 0)
                {
                    marquee.m_storyboard.Begin();
                }
            }
            else
            {
                marquee.Visibility = Visibility.Collapsed;
            }
        }

        #endregion

        #region private methods

        private void RaiseContentMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            if (this.ContentMouseLeftButtonDown != null)
            {
                this.ContentMouseLeftButtonDown(this, e);
            }
        }

        private void RaiseAnimationCompleted(EventArgs e)
        {
            if (this.AnimationCompleted != null)
            {
                this.AnimationCompleted(this, e);
            }
        }

        /// <summary>
        /// Computes the duration from the content width and the speed. For example, content 2000 px
        /// wide at the default speed of 15 gives (1 + 0.25 × 2) / 0.15 = 10 seconds.
        /// </summary>
        private void ResetAnimation(object param)
        {
            if (this.m_contentPresenter == null
                || !this.m_isLoaded)
            {
                return;
            }

            // Determine duration
            double duration =
                (DURATION_FACTOR_WHOLE + (DURATION_FACTOR_CONTENT_WIDTH * (this.m_contentPresenter.ActualWidth / DURATION_CONTENT_SIZER))) /
                (this.SpeedPercentage / PERCENTAGE_WHOLE);

            this.m_leftAnimation.Duration = new Duration(TimeSpan.FromSeconds(duration));

            // For example, right to left with a control width of 800 and a content width of 2000
            // gives From = 1200 and To = -3000; the other direction swaps the signs and the
            // widths.
            if (MessageBarDirection.RightToLeft == this.Direction)
            {
                this.m_leftAnimation.From = ANIMATION_WIDTH_FACTOR * this.ActualWidth;
                this.m_leftAnimation.To = -ANIMATION_WIDTH_FACTOR * this.m_contentPresenter.ActualWidth;
            }
            else
            {
                this.m_leftAnimation.From = -ANIMATION_WIDTH_FACTOR * this.m_contentPresenter.ActualWidth;
                this.m_leftAnimation.To = ANIMATION_WIDTH_FACTOR * this.ActualWidth;
            }

            // On the first successful call the animation is attached to the content part's
            // Canvas.Left and started; later calls only update values and resume.
            if (this.m_storyboard.Children.Count == 0)
            {
                this.m_storyboard.Children.Add(this.m_leftAnimation);
                Storyboard.SetTargetProperty(this.m_leftAnimation, new PropertyPath(Canvas.LeftProperty));
                Storyboard.SetTarget(this.m_leftAnimation, this.m_contentPresenter);

                if (this.IsScrolling)
                {
                    this.m_storyboard.Begin();
                }
            }
            else
            {
                // Resume continues a paused storyboard, such as one paused by NotifyContentChanged
                // or by hovering.
                if (this.IsScrolling)
                {
                    this.m_storyboard.Resume();
                }
            }
        }

        /// <summary>
        /// The stop flag lets callers restart from the beginning; with stop false, Begin is applied
        /// to the current storyboard, and nothing starts while IsScrolling is false.
        /// </summary>
        private void Restart(bool stop)
        {
            if (stop)
            {
                this.m_storyboard.Stop();
            }

            if (this.IsScrolling)
            {
                this.m_storyboard.Begin();
            }
        }

        #endregion

    }
}
