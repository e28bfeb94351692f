/*
 * Builds and starts short storyboards that resize, move, recolour, rotate or fade UI elements,
 * brushes and transforms, then makes each end value stick. Most methods read the target's current
 * value as From, build one storyboard per call, call Begin, and pass CleanUp with a CleanUpParam
 * to ThreadingUtility.ExecuteUIFunction, with the run length in milliseconds as the last argument.
 * CleanUp stops the storyboard and writes each animation's To value straight into its target
 * property, because Stop drops animated values. It then empties the storyboard.
 * AnimatePlaneProjection instead returns a repeating storyboard, and
 * AnimateVerticalPositionAndSimpleReverseDoubleProperty builds or reuses a storyboard the caller
 * holds, with no cleanup scheduled. The only shared state is one lazily built easing function,
 * used when easingMode is true.
 */
using System;
using Galdevia.SBCC.Foundation;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.Windows.Media;
namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    public static class StoryboardCreator
    {
        /// <summary>
        /// Built once by CreateEasing as a QuadraticEase with EaseInOut, then handed to every eased
        /// animation, so all eased children share this one instance.
        /// </summary>
        private static IEasingFunction m_easingFn = null;
        /// <summary>
        /// Taken only while m_easingFn is still null; once the easing exists, CreateEasing returns
        /// it without locking.
        /// </summary>
        private static readonly object m_easingFnObj = new object();

        /// <summary>
        /// Grows or shrinks Width and Height together over the same durationMs. For example, a 100
        /// x 50 element with newSize 200 x 80 and durationMs 300 changes both ways in parallel for
        /// 300 ms; CleanUp then sets Width = 200 and Height = 80 as the element's own values. If
        /// either ActualWidth or ActualHeight fails VerifyActualPosition, the method returns
        /// quietly: it starts no storyboard and throws nothing.
        /// </summary>
        public static void AnimateSize( FrameworkElement element , 
                                        Size newSize , int durationMs )
        {
            // Verify parameters
            if( element == null ) 
                throw new ArgumentNullException( "element" , "Framework UI element was null" );
            
            // Zero passes this check; the cleanup call is then made with a 0 ms delay.
            if( durationMs < 0 )
                throw new ArgumentNullException( "durationMs" , "Duration must be non-negative" );

            // Make sure that the element is actually loaded before making position changes
            if( GraphicsStyleManager.VerifyActualPosition( element.ActualWidth ) == false )
                return;
            // Make sure that the element is actually loaded before making position changes
            if (GraphicsStyleManager.VerifyActualPosition(element.ActualHeight) == false)
                return;

            // We are doing a width / height animation - create a storyboard
            Storyboard storyboard = new Storyboard();
            DoubleAnimation animation = new DoubleAnimation();
            // From is the laid-out ActualWidth rather than Width, which stays NaN on an element
            // sized only by layout.
            animation.From = element.ActualWidth;
            animation.To = newSize.Width;
            animation.Duration = new Duration( TimeSpan.FromMilliseconds( durationMs ));

            // Attach the animation to the storyboard
            Storyboard.SetTarget( animation, element );
            // This exact path string is what CleanUp compares against; any other spelling would
            // leave the width to fall back after Stop.
            Storyboard.SetTargetProperty( animation, new PropertyPath( "(FrameworkElement.Width)" ));
            storyboard.Children.Add(animation);

            DoubleAnimation heightAnimation = new DoubleAnimation();
            heightAnimation.From = element.ActualHeight;
            heightAnimation.To = newSize.Height;
            heightAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(durationMs));

            // Attach the animation to the storyboard and begin
            Storyboard.SetTarget(heightAnimation, element);
            Storyboard.SetTargetProperty(heightAnimation, new PropertyPath("(FrameworkElement.Height)"));
            storyboard.Children.Add(heightAnimation);

            // One Begin starts both children, so width and height run in lockstep.
            storyboard.Begin();

            // Schedule the storyboard clean up for when it has completed
            ThreadingUtility.UIFunction callback = 
                new ThreadingUtility.UIFunction( CleanUp );
            CleanUpParam param = new CleanUpParam( storyboard , element );
            // The element goes into CleanUpParam so that CleanUp can write the final Width and
            // Height onto it.
            ThreadingUtility.ExecuteUIFunction( element , callback , param , (int)durationMs );
        }

        /// <summary>
        /// Height-only form of AnimateSize. Only ActualHeight goes through the loaded check, so the
        /// element's width plays no part. CleanUp later sets Height to the given height.
        /// </summary>
        public static void AnimateVerticalSize(FrameworkElement element,
                                                double height, int durationMs)
        {
            // Verify parameters
            if (element == null)
                throw new ArgumentNullException("element", "Framework UI element was null");

            if (durationMs < 0)
                throw new ArgumentNullException("durationMs", "Duration must be non-negative");

            // Make sure that the element is actually loaded before making position changes
            if (GraphicsStyleManager.VerifyActualPosition(element.ActualHeight) == false)
                return;

            // We are doing a height animation - create a storyboard
            Storyboard storyboard = new Storyboard();
            DoubleAnimation animation = new DoubleAnimation();
            // Starting from ActualHeight means a layout-sized element begins at its rendered
            // height instead of jumping.
            animation.From = element.ActualHeight;
            animation.To = height;
            animation.Duration = new Duration(TimeSpan.FromMilliseconds(durationMs));

            // Attach the animation to the storyboard and begin
            Storyboard.SetTarget(animation, element);
            Storyboard.SetTargetProperty(animation, new PropertyPath("(FrameworkElement.Height)"));
            storyboard.Children.Add(animation);

            storyboard.Begin();

            // Schedule the storyboard clean up for when it has completed
            ThreadingUtility.UIFunction callback =
                new ThreadingUtility.UIFunction(CleanUp);
            CleanUpParam param = new CleanUpParam(storyboard, element);
            ThreadingUtility.ExecuteUIFunction(element, callback, param, (int)durationMs);
        }

        /// <summary>
        /// Moves an element on a Canvas by animating the Canvas.Left and Canvas.Top attached
        /// properties together. There is no loaded check here, because the start values come from
        /// the attached properties rather than from layout.
        /// </summary>
        public static void AnimatePosition( FrameworkElement element , 
                                            Point newPosition, int durationMs)
        {
            // Verify parameters
            if (element == null) 
                throw new ArgumentNullException("element", "Framework UI element was null");

            if( durationMs < 0 )
                throw new ArgumentNullException("durationMs", "Duration must be non-negative");

            // We are doing a horizontal and vertical position animation - create a storyboard
            Storyboard storyboard = new Storyboard();
            DoubleAnimation horizAnimation = new DoubleAnimation();
            // The start is whatever Canvas.Left holds now, including a value written by an earlier
            // run's CleanUp, so repeated calls chain on from the last target.
            horizAnimation.From = (double)element.GetValue(Canvas.LeftProperty);
            horizAnimation.To = newPosition.X;
            horizAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(durationMs));

            // Attach the horizontal animation to the storyboard
            Storyboard.SetTarget(horizAnimation, element);
            // (Canvas.Left) and (Canvas.Top) are the strings CleanUp matches before calling
            // Canvas.SetLeft and Canvas.SetTop with the To values.
            Storyboard.SetTargetProperty(horizAnimation, new PropertyPath("(Canvas.Left)"));
            storyboard.Children.Add(horizAnimation);

            DoubleAnimation vertAnimation = new DoubleAnimation();
            vertAnimation.From = (double)element.GetValue(Canvas.TopProperty);
            vertAnimation.To = newPosition.Y;
            vertAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(durationMs));

            // Attach the vertical animation to the storyboard and begin

            Storyboard.SetTarget(vertAnimation, element);
            Storyboard.SetTargetProperty(vertAnimation, new PropertyPath("(Canvas.Top)"));

            storyboard.Children.Add(vertAnimation);

            storyboard.Begin();

            // Schedule the storyboard clean up for when it has completed
            ThreadingUtility.UIFunction callback = 
                new ThreadingUtility.UIFunction( CleanUp );
            CleanUpParam param = new CleanUpParam( storyboard , element );
            // After durationMs, CleanUp fixes the element at newPosition.X and newPosition.Y.
            ThreadingUtility.ExecuteUIFunction( element , callback , param , (int)durationMs );
        }
        /// <summary>
        /// Single-axis form of AnimatePosition: only Canvas.Left changes, and Canvas.Top is left as
        /// it is.
        /// </summary>
        public static void AnimateHorizontalPosition(FrameworkElement element,
                                            double leftPosition, int durationMs)
        {
            // Verify parameters
            if (element == null)
                throw new ArgumentNullException("element", "Framework UI element was null");

            if (durationMs < 0)
                throw new ArgumentNullException("durationMs", "Duration must be non-negative");

            // We are doing a horizontal position animation - create a storyboard
            Storyboard storyboard = new Storyboard();
            DoubleAnimation horizAnimation = new DoubleAnimation();
            horizAnimation.From = (double)element.GetValue(Canvas.LeftProperty);
            horizAnimation.To = leftPosition;
            horizAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(durationMs));

            // Attach the horizontal animation to the storyboard
            Storyboard.SetTarget(horizAnimation, element);
            Storyboard.SetTargetProperty(horizAnimation, new PropertyPath("(Canvas.Left)"));
            storyboard.Children.Add(horizAnimation);

            storyboard.Begin();

            // Schedule the storyboard clean up for when it has completed
            ThreadingUtility.UIFunction callback =
                new ThreadingUtility.UIFunction(CleanUp);
            CleanUpParam param = new CleanUpParam(storyboard, element);
            ThreadingUtility.ExecuteUIFunction(element, callback, param, (int)durationMs);
        }

        /// <summary>
        /// Single-axis form of AnimatePosition for Canvas.Top; Canvas.Left is left as it is.
        /// </summary>
        public static void AnimateVerticalPosition(FrameworkElement element,
                                            double topPosition, int durationMs)
        {
            // Verify parameters
            if (element == null)
                throw new ArgumentNullException("element", "Framework UI element was null");

            if (durationMs < 0)
                throw new ArgumentNullException("durationMs", "Duration must be non-negative");

            // We are doing a vertical position animation - create a storyboard
            Storyboard storyboard = new Storyboard();
            DoubleAnimation vertAnimation = new DoubleAnimation();
            vertAnimation.From = (double)element.GetValue(Canvas.TopProperty);
            vertAnimation.To = topPosition;
            vertAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(durationMs));

            // Attach the vertical animation to the storyboard and begin
            Storyboard.SetTarget(vertAnimation, element);
            Storyboard.SetTargetProperty(vertAnimation, new PropertyPath("(Canvas.Top)"));

            storyboard.Children.Add(vertAnimation);

            storyboard.Begin();

            // Schedule the storyboard clean up for when it has completed
            ThreadingUtility.UIFunction callback =
                new ThreadingUtility.UIFunction(CleanUp);
            CleanUpParam param = new CleanUpParam(storyboard, element);
            ThreadingUtility.ExecuteUIFunction(element, callback, param, (int)durationMs);
        }

        /// <summary>
        /// Moves the element to topPosition on Canvas.Top while a second double property runs out
        /// to toValue and back in the same time. The caller owns the storyboard through ref: pass
        /// null to have it built, then pass it back on later calls to reuse it. No cleanup is
        /// scheduled, so the storyboard keeps holding Top at topPosition after it ends, until the
        /// caller stops or releases it.
        /// </summary>
        public static void AnimateVerticalPositionAndSimpleReverseDoubleProperty(FrameworkElement element,
                                            double topPosition,
                                            DependencyProperty property, string propertyName,
                                            double toValue,
                                            int durationMs,
                                            Nullable<double> initialValue,
                                            bool easingMode,
                                            ref Storyboard storyboard)
        {
            // Verify parameters
            if (element == null)
                throw new ArgumentNullException("element", "Framework UI element was null");

            if (durationMs < 0)
                throw new ArgumentNullException("durationMs", "Duration must be non-negative");

            // First call: the children are added in a fixed order, position at index 0 and the
            // reversing property at index 1. The reuse branch below relies on this order.
            if (storyboard == null)
            {
                storyboard = new Storyboard();

                DoubleAnimation positionAnimation = new DoubleAnimation();
                positionAnimation.From = (double)element.GetValue(Canvas.TopProperty);
                positionAnimation.To = topPosition;
                positionAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(durationMs));

                // When easingMode is true, both children get the same shared QuadraticEase; when
                // it is false, neither is eased.
                IEasingFunction easingFn = null;
                if (easingMode == true)
                {
                    easingFn = StoryboardCreator.CreateEasing();
                    positionAnimation.EasingFunction = easingFn;
                }

                // Attach the vertical animation to the storyboard 
                Storyboard.SetTarget(positionAnimation, element);
                Storyboard.SetTargetProperty(positionAnimation, new PropertyPath("(Canvas.Top)"));

                storyboard.Children.Add(positionAnimation);

                // Now the reverse value animation
                DoubleAnimation animation = new DoubleAnimation();

                // initialValue lets the caller fix where the out-and-back leg starts. Without it,
                // the property's current value is used, which may itself be partway through an
                // animation.
                if (initialValue.HasValue)
                    animation.From = initialValue.Value;
                else
                    animation.From = (double)element.GetValue(property);

                animation.To = toValue;
                // Each direction takes half of durationMs, so with AutoReverse the out-and-back
                // leg ends when the move does. durationMs 400 gives 200 ms out and 200 ms back; an
                // odd value such as 401 gives legs of 200.5 ms.
                animation.Duration = new Duration(TimeSpan.FromMilliseconds(durationMs / 2.0));
                animation.AutoReverse = true;
                if (easingMode == true)
                    animation.EasingFunction = easingFn;

                Storyboard.SetTarget(animation, element);
                Storyboard.SetTargetProperty(animation, new PropertyPath(propertyName));
                storyboard.Children.Add(animation);
            }
            else
            {
                // Reuse: only From and To are refreshed. Durations, easing, targets and property
                // paths stay as set on the first call, so durationMs and easingMode are not read
                // here. A storyboard emptied by CleanUp or ReleaseStoryboard has no children and
                // reaches the exception below. The Begin at the end restarts the storyboard with
                // the new values.
                if (storyboard.Children.Count > 1)
                {
                    DoubleAnimation animation = storyboard.Children[0] as DoubleAnimation;

                    if (animation != null)
                    {
                        // Canvas.Top is read again, so the move starts from where the last run
                        // holds the element.
                        animation.From = (double)element.GetValue(Canvas.TopProperty);
                        animation.To = topPosition;
                    }
                    else
                        throw new Exception("Unexpected animation type for animation");

                    DoubleAnimation reverseAnim = storyboard.Children[1] as DoubleAnimation;

                    if (reverseAnim != null)
                    {
                        if (initialValue.HasValue)
                            reverseAnim.From = initialValue.Value;
                        else
                            reverseAnim.From = (double)element.GetValue(property);

                        reverseAnim.To = toValue;
                    }
                    else
                        throw new Exception("Unexpected animation type for animation");
                }
                else
                    throw new Exception("Invalid animation for storyboard");
            }

            // Attach the vertical animation to the storyboard and begin
            storyboard.Begin();
        }

        /// <summary>
        /// Animates the Color of one gradient stop, chosen by the zero-based index gradientStop,
        /// from its current colour to newColor. With two stops, gradientStop 0 or 1 is animated and
        /// 2 throws WallboardException. A null stop collection or an empty one throws the same way.
        /// </summary>
        public static void AnimateLinearBrushStartColor( LinearGradientBrush brush , 
                                                        Color newColor, int durationMs , 
                                                        int gradientStop )
        {
            // Verify parameters
            if (brush == null) 
                throw new ArgumentNullException("brush", "Linear gradient brush was null");

            if( durationMs < 0 )
                throw new ArgumentNullException("durationMs", "Duration must be non-negative");

            // Linear brushes contain gradient stops which control the colour layouts
            if (brush.GradientStops != null && brush.GradientStops.Count > 0 &&
                brush.GradientStops.Count > gradientStop)
            {
                // We are doing a colour animation - create a storyboard
                Storyboard storyboard = new Storyboard();
                ColorAnimation animation = new ColorAnimation();
                animation.From = brush.GradientStops[gradientStop].Color;
                animation.To = newColor;
                animation.Duration = new Duration( TimeSpan.FromMilliseconds( durationMs )); 

                // Attach the animation to the storyboard
                Storyboard.SetTarget(animation, brush.GradientStops[gradientStop]);
                // The target is the GradientStop, not the brush, so the stop itself goes into
                // CleanUpParam for CleanUp to write the final colour.
                Storyboard.SetTargetProperty(animation, new PropertyPath("(GradientStop.Color)"));
                storyboard.Children.Add(animation);

                // Begin the animation
                storyboard.Begin();

                // Schedule the storyboard clean up for when it has completed
                ThreadingUtility.UIFunction callback = 
                    new ThreadingUtility.UIFunction( CleanUp );
                CleanUpParam param = new CleanUpParam( storyboard , brush.GradientStops[gradientStop] );
                // A brush is not a FrameworkElement, so the application's root visual is passed in
                // its place as the first argument.
                ThreadingUtility.ExecuteUIFunction(Application.Current.RootVisual, 
                                                    callback , param , (int)durationMs );
            }
            else
                throw new WallboardException("Invalid linear brush, must contain at least one gradient stop");
        }
        /// <summary>
        /// Slides one gradient stop's Offset to offset, with the same index rules as
        /// AnimateLinearBrushStartColor. For example, moving stop 1 from 0.5 to 0.8 over 500 ms
        /// shifts where that colour sits along the brush; CleanUp then sets Offset = 0.8.
        /// </summary>
        public static void AnimateLinearBrushGradientStop(LinearGradientBrush brush,
                                                        double offset, int durationMs,
                                                        int gradientStop , bool easingMode)
        {
            // Verify parameters
            if (brush == null)
                throw new ArgumentNullException("brush", "Linear gradient brush was null");

            if (durationMs < 0)
                throw new ArgumentNullException("durationMs", "Duration must be non-negative");

            // Linear brushes contain gradient stops which control the colour layouts
            if (brush.GradientStops != null && brush.GradientStops.Count > 0 &&
                brush.GradientStops.Count > gradientStop)
            {
                // We are doing a gradient stop offset animation - create a storyboard
                Storyboard storyboard = new Storyboard();
                DoubleAnimation animation = new DoubleAnimation();
                animation.From = brush.GradientStops[gradientStop].Offset;
                animation.To = offset;
                animation.Duration = new Duration(TimeSpan.FromMilliseconds(durationMs));

                // The shared QuadraticEase is used here, and CleanUp later sets this animation's
                // EasingFunction back to null.
                if (easingMode == true)
                    animation.EasingFunction = CreateEasing();

                // Attach the animation to the storyboard
                Storyboard.SetTarget(animation, brush.GradientStops[gradientStop]);
                Storyboard.SetTargetProperty(animation, new PropertyPath("(GradientStop.Offset)"));
                storyboard.Children.Add(animation);

                // Begin the animation
                storyboard.Begin();

                // Schedule the storyboard clean up for when it has completed
                ThreadingUtility.UIFunction callback =
                    new ThreadingUtility.UIFunction(CleanUp);
                CleanUpParam param = new CleanUpParam(storyboard, brush.GradientStops[gradientStop]);
                ThreadingUtility.ExecuteUIFunction(Application.Current.RootVisual,
                                                    callback, param, (int)durationMs);
            }
            else
                throw new WallboardException("Invalid linear brush, must contain at least one gradient stop");
        }
        /// <summary>
        /// Fades a SolidColorBrush from its current Color to newColor. The brush is both the
        /// animation target and the object in CleanUpParam, and CleanUp writes newColor back as its
        /// Color.
        /// </summary>
        public static void AnimateSolidBrushStartColor(SolidColorBrush brush , 
                                                        Color newColor, int durationMs)
        {
            // Verify parameters
            if (brush == null)
                throw new ArgumentNullException("brush", "Solid colour brush was null");

            if (durationMs < 0)
                throw new ArgumentNullException("durationMs", "Duration must be non-negative");

            // We are doing a colour animation - create a storyboard
            Storyboard storyboard = new Storyboard();
            ColorAnimation animation = new ColorAnimation();
            animation.From = brush.Color ;
            animation.To = newColor;
            animation.Duration = new Duration( TimeSpan.FromMilliseconds( durationMs )); 

            // Attach the animation to the storyboard
            Storyboard.SetTarget(animation, brush);
            Storyboard.SetTargetProperty(animation, new PropertyPath("(SolidColorBrush.Color)"));
            storyboard.Children.Add(animation);

            // Begin the animation
            storyboard.Begin();

            // Schedule the storyboard clean up for when it has completed
            ThreadingUtility.UIFunction callback = 
                new ThreadingUtility.UIFunction( CleanUp );
            CleanUpParam param = new CleanUpParam( storyboard , brush );
            // As with the gradient methods, the root visual stands in for an element when the
            // cleanup call is made.
            ThreadingUtility.ExecuteUIFunction(Application.Current.RootVisual, 
                                                callback , param , (int)durationMs );
        }

        /// <summary>
        /// General double animation on an element. property is only read to get From, while
        /// propertyName is the path that is animated and that CleanUp matches, so both must name
        /// the same property. For example, UIElement.OpacityProperty with "(UIElement.Opacity)" and
        /// toValue 0 leaves Opacity at 0 after cleanup.
        /// </summary>
        public static void AnimateSimpleDoubleProperty( FrameworkElement element , 
                                                        DependencyProperty property , 
                                                        string propertyName,
                                                        double toValue, int durationMs)
        {
            // Verify parameters
            if (element == null) 
                throw new ArgumentNullException("element", "Framework UI element was null");
            
            if( durationMs < 0 )
                throw new ArgumentNullException("durationMs", "Duration must be non-negative");

            // We are doing a property animation - create a storyboard
            Storyboard storyboard = new Storyboard();
            DoubleAnimation animation = new DoubleAnimation();
            // property must hold a double for this unboxing cast to succeed.
            animation.From = (double)element.GetValue(property);
            animation.To = toValue;
            animation.Duration = new Duration( TimeSpan.FromMilliseconds( durationMs )); 

            // Attach the animation to the storyboard
            Storyboard.SetTarget(animation, element);
            // CleanUp writes the final value back only for the element paths it lists (Width,
            // Height, Canvas.Left, Canvas.Top, UIElement.Opacity, Control.FontSize and
            // TextBlock.FontSize). With any other path, the value falls back when Stop is called.
            Storyboard.SetTargetProperty(animation, new PropertyPath(propertyName));
            storyboard.Children.Add(animation);

            // Begin the animation
            storyboard.Begin();

            // Schedule the storyboard clean up for when it has completed
            ThreadingUtility.UIFunction callback = 
                new ThreadingUtility.UIFunction( CleanUp );
            CleanUpParam param = new CleanUpParam( storyboard , element );
            ThreadingUtility.ExecuteUIFunction( element , callback , param , (int)durationMs );
        }

        /// <summary>
        /// Runs property out to toValue and back again. Each leg takes durationMs, so the whole run
        /// takes twice durationMs, and cleanup is scheduled after that whole run.
        /// </summary>
        public static void AnimateReverseSimpleDoubleProperty(FrameworkElement element,
                                                        DependencyProperty property,
                                                        string propertyName,
                                                        double toValue, int durationMs)
        {
            // Verify parameters
            if (element == null)
                throw new ArgumentNullException("element", "Framework UI element was null");

            if (durationMs < 0)
                throw new ArgumentNullException("durationMs", "Duration must be non-negative");

            // We are doing a reversing property animation - create a storyboard
            Storyboard storyboard = new Storyboard();
            DoubleAnimation animation = new DoubleAnimation();
            animation.From = (double)element.GetValue(property);
            animation.To = toValue;
            animation.Duration = new Duration(TimeSpan.FromMilliseconds(durationMs));
            animation.AutoReverse = true;

            // Attach the animation to the storyboard
            Storyboard.SetTarget(animation, element);
            Storyboard.SetTargetProperty(animation, new PropertyPath(propertyName));
            storyboard.Children.Add(animation);

            // Begin the animation
            storyboard.Begin();

            // Schedule the storyboard clean up for when it has completed
            ThreadingUtility.UIFunction callback =
                new ThreadingUtility.UIFunction(CleanUp);
            CleanUpParam param = new CleanUpParam(storyboard, element);
            // Child 0 is flagged so that CleanUp does not write toValue as the final value. After
            // Stop, the property is left at its base value rather than at the far end of the run.
            param.NoReset = new bool[] { true };
            ThreadingUtility.ExecuteUIFunction(element, callback, param, 2 * durationMs);
        }
        /// <summary>
        /// Turns a RotateTransform from its current Angle to newAngle degrees; newAngle is an int,
        /// so only whole-degree targets are possible. CleanUp later sets Angle = newAngle on the
        /// transform carried in CleanUpParam.
        /// </summary>
        public static void AnimateRotateTransform(RotateTransform rotation , 
                                                    int newAngle, int durationMs )
        {
            // We are doing a rotation animation - create a storyboard
            Storyboard storyboard = new Storyboard();
            DoubleAnimation animation = new DoubleAnimation();
            animation.From = rotation.Angle;
            animation.To = newAngle;
            animation.Duration = new Duration( TimeSpan.FromMilliseconds( durationMs )); 

            // Attach the animation to the storyboard
            Storyboard.SetTarget(animation, rotation);
            Storyboard.SetTargetProperty(animation, new PropertyPath("(RotateTransform.Angle)"));
            storyboard.Children.Add(animation);

            // Begin the animation
            storyboard.Begin();

            // Schedule the storyboard clean up for when it has completed
            ThreadingUtility.UIFunction callback = 
                new ThreadingUtility.UIFunction( CleanUp );
            CleanUpParam param = new CleanUpParam( storyboard , rotation );
            // The transform is not an element, so the root visual is passed in its place.
            ThreadingUtility.ExecuteUIFunction(Application.Current.RootVisual, 
                                                callback , param , (int)durationMs );
        }
        /// <summary>
        /// Spins a projection property from startAngle to newAngle and repeats forever. No cleanup
        /// is scheduled: the storyboard is returned, and the caller stops it.
        /// </summary>
        public static Storyboard AnimatePlaneProjection(PlaneProjection projection, string propertyName,
                                                    int startAngle, int newAngle, int durationMs)
        {
            // We are doing a projection rotation animation - create a storyboard
            Storyboard storyboard = new Storyboard();
            DoubleAnimation animation = new DoubleAnimation();
            // From is the fixed startAngle, not the projection's current value, so each repeat
            // restarts there. With 0 to 360 over 2000 ms, the jump back at the end of each cycle
            // lands on the same orientation and the spin looks continuous.
            animation.From = startAngle;
            animation.To = newAngle;
            animation.Duration = new Duration(TimeSpan.FromMilliseconds(durationMs));

            // Attach the animation to the storyboard
            Storyboard.SetTarget(animation, projection);
            // propertyName is the full path, such as "(PlaneProjection.RotationY)", in the same
            // form CleanUp recognises.
            Storyboard.SetTargetProperty(animation, new PropertyPath(propertyName));
            storyboard.Children.Add(animation);

            // Repeat forever
            storyboard.RepeatBehavior = RepeatBehavior.Forever;

            // Begin the animation
            storyboard.Begin();
            return storyboard;
        }

        /// <summary>
        /// Runs CleanUp right away on the calling thread instead of after a delay. Only element is
        /// placed in CleanUpParam, so the storyboard's children need element-level paths for their
        /// To values to be written. The storyboard ends up empty. A null storyboard does nothing.
        /// </summary>
        public static void ReleaseStoryboard( Storyboard storyboard , FrameworkElement element )
        {
            if( storyboard != null )
            {
                // Clean up the storyboard
                CleanUpParam param = new CleanUpParam( storyboard , element );
                CleanUp( param );
            }
        }

        /// <summary>
        /// Double-checked lazy creation. The outer null test skips the lock once m_easingFn exists,
        /// and the test inside the lock stops two threads that both saw null from each building an
        /// instance. Every caller receives the same object.
        /// </summary>
        private static IEasingFunction CreateEasing()
        {
            if (m_easingFn == null)
            {
                lock (m_easingFnObj)
                {
                    if (m_easingFn == null)
                    {
                        QuadraticEase quad = new QuadraticEase();
                        quad.EasingMode = EasingMode.EaseInOut;
                        m_easingFn = quad;
                    }
                }
            }
            return m_easingFn;
        }

        /// <summary>
        /// Carries a storyboard plus the one object its animations target. The constructor overload
        /// decides which target field is set, and the rest stay null. CleanUp reads whichever field
        /// matches each animation's path.
        /// </summary>
        internal class CleanUpParam
        {
            internal Storyboard Storyboard;
            internal FrameworkElement Element;
            internal GradientStop GradientStop;
            internal SolidColorBrush SolidBrush;
            internal RotateTransform Rotate;
            internal PlaneProjection Projection;
            /// <summary>
            /// Per-child flags indexed like Storyboard.Children; true skips writing that child's To
            /// value. Missing entries count as false, so { true } on a two-child storyboard skips
            /// child 0 and still resets child 1.
            /// </summary>
            internal bool[] NoReset;

            internal CleanUpParam(Storyboard storyboard, FrameworkElement element)
            {
                this.Storyboard = storyboard;
                this.Element = element;
            }
            internal CleanUpParam(Storyboard storyboard, GradientStop gradientStop)
            {
                this.Storyboard = storyboard;
                this.GradientStop = gradientStop;
            }
            internal CleanUpParam(Storyboard storyboard, SolidColorBrush brush)
            {
                this.Storyboard = storyboard;
                this.SolidBrush = brush;
            }
            internal CleanUpParam(Storyboard storyboard, RotateTransform rotate)
            {
                this.Storyboard = storyboard;
                this.Rotate = rotate;
            }
            internal CleanUpParam(Storyboard storyboard, PlaneProjection projection)
            {
                this.Storyboard = storyboard;
                this.Projection = projection;
            }
        }

        /// <summary>
        /// Makes the end of a run permanent and empties the storyboard. Stop comes first and drops
        /// the animated values. Then each child not flagged in NoReset has its To value set as the
        /// target's own value, with the branch chosen by exact path string. The shared easing is
        /// also detached from each double child it resets. An unknown path only breaks into an
        /// attached debugger and leaves the value where Stop left it.
        /// </summary>
        private static void CleanUp( Object param )
        {
            // param arrives as object through the UI callback; null, or anything that is not a
            // CleanUpParam, falls to the exception at the end.
            CleanUpParam cleanUp = param as CleanUpParam;

            if( cleanUp != null )
            {
                cleanUp.Storyboard.Stop();
                // cntr is the child's position, used to look up NoReset; it advances for every
                // child, whether skipped or not.
                int cntr = 0;
                foreach( Timeline animation in cleanUp.Storyboard.Children )
                {
                    // If NoReset is set, then do not reset this animation
                    if (cleanUp.NoReset == null || cleanUp.NoReset.Length <= cntr ||
                        cleanUp.NoReset[cntr] == false)
                    {

                        if (animation is DoubleAnimation)
                        {
                            DoubleAnimation doubleAnim = animation as DoubleAnimation;
                            // Without a To there is no end value to write, so this case throws.
                            if (doubleAnim.To != null)
                            {
                                PropertyPath path = Storyboard.GetTargetProperty(animation);
                                if (path != null)
                                {
                                    // Paths are compared as exact strings, so a path written as
                                    // "Width" instead of "(FrameworkElement.Width)" matches no
                                    // branch.
                                    if (path.Path.Equals("(FrameworkElement.Width)"))
                                    {
                                        if (cleanUp.Element != null)
                                            cleanUp.Element.Width = doubleAnim.To.Value;
                                    }
                                    else if (path.Path.Equals("(FrameworkElement.Height)"))
                                    {
                                        if (cleanUp.Element != null)
                                            cleanUp.Element.Height = doubleAnim.To.Value;
                                    }
                                    else if (path.Path.Equals("(Canvas.Left)"))
                                    {
                                        if (cleanUp.Element != null)
                                            Canvas.SetLeft(cleanUp.Element,
                                                            doubleAnim.To.Value);
                                    }
                                    else if (path.Path.Equals("(Canvas.Top)"))
                                    {
                                        if (cleanUp.Element != null)
                                            Canvas.SetTop(cleanUp.Element,
                                                            doubleAnim.To.Value);
                                    }
                                    else if (path.Path.Equals("(PlaneProjection.RotationX)"))
                                    {
                                        // Projection, rotation, gradient-stop and brush paths
                                        // write to their own CleanUpParam field and do not consult
                                        // Element.
                                        cleanUp.Projection.RotationX = doubleAnim.To.Value;
                                    }
                                    else if (path.Path.Equals("(PlaneProjection.RotationY)"))
                                    {
                                        cleanUp.Projection.RotationY = doubleAnim.To.Value;
                                    }
                                    else if (path.Path.Equals("(PlaneProjection.RotationZ)"))
                                    {
                                        cleanUp.Projection.RotationZ = doubleAnim.To.Value;
                                    }
                                    else if (path.Path.Equals("(UIElement.Opacity)"))
                                    {
                                        if (cleanUp.Element != null)
                                            cleanUp.Element.Opacity = doubleAnim.To.Value;
                                    }
                                    else if (path.Path.Equals("(RotateTransform.Angle)"))
                                    {
                                        cleanUp.Rotate.Angle = doubleAnim.To.Value;
                                    }
                                    else if (path.Path.Equals("(GradientStop.Offset)"))
                                    {
                                        cleanUp.GradientStop.Offset = doubleAnim.To.Value;
                                    }
                                    else if (path.Path.Equals("(Control.FontSize)"))
                                    {
                                        if (cleanUp.Element != null)
                                        {
                                            // Control and TextBlock get separate branches because
                                            // TextBlock is not a Control; an element of the other
                                            // type throws.
                                            Control c = cleanUp.Element as Control;

                                            if (c != null)
                                                c.FontSize = doubleAnim.To.Value;
                                            else
                                                throw new WallboardException(
                                                    "Invalid control to clear storyboard");
                                        }
                                    }
                                    else if (path.Path.Equals("(TextBlock.FontSize)"))
                                    {
                                        if (cleanUp.Element != null)
                                        {
                                            TextBlock t = cleanUp.Element as TextBlock;

                                            if (t != null)
                                                t.FontSize = doubleAnim.To.Value;
                                            else
                                                throw new WallboardException(
                                                    "Invalid text block to clear storyboard");
                                        }
                                    }
                                    else if (System.Diagnostics.Debugger.IsAttached)
                                    {
                                        System.Diagnostics.Debugger.Break();
                                    }

                                    // Remove the easing function
                                    doubleAnim.EasingFunction = null;
                                }
                                else
                                    throw new WallboardException(
                                        "Invalid property to clear storyboard");
                            }
                            else
                                throw new WallboardException(
                                    "Invalid animation to clear storyboard");
                        }
                        else if (animation is ColorAnimation)
                        {
                            ColorAnimation colorAnim = animation as ColorAnimation;
                            if (colorAnim.To != null)
                            {
                                PropertyPath path = Storyboard.GetTargetProperty(animation);
                                if (path != null)
                                {
                                    if (path.Path.Equals("(GradientStop.Color)"))
                                    {
                                        cleanUp.GradientStop.Color = colorAnim.To.Value;
                                    }
                                    else if (path.Path.Equals("(SolidColorBrush.Color)"))
                                        cleanUp.SolidBrush.Color = colorAnim.To.Value;
                                    else if (System.Diagnostics.Debugger.IsAttached)
                                    {
                                        System.Diagnostics.Debugger.Break();
                                    }
                                }
                                else
                                    throw new WallboardException(
                                        "Invalid property to clear storyboard");
                            }
                            else
                                throw new WallboardException(
                                    "Invalid animation to clear storyboard");
                        }
                        else if (System.Diagnostics.Debugger.IsAttached)
                        {
                            System.Diagnostics.Debugger.Break();
                        }
                    }
                    // Increments outside the NoReset test, so the index stays aligned even when a
                    // child is skipped.
                    cntr++;
                }

                // Reset all the animations property path information
                foreach (Timeline animation in cleanUp.Storyboard.Children)
                {
                    // Clearing TargetProperty on each child and on the storyboard, then clearing
                    // Children, leaves the storyboard with no animations.
                    // AnimateVerticalPositionAndSimpleReverseDoubleProperty rejects a storyboard
                    // in that state.
                    animation.ClearValue(Storyboard.TargetPropertyProperty);
                }
                cleanUp.Storyboard.ClearValue(Storyboard.TargetPropertyProperty);

                // Remove all children from the storyboard to allow it to be reused
                cleanUp.Storyboard.Children.Clear();
            }
            else
                throw new WallboardException("Invalid parameters block to clear storyboard");
        }
    }
}
