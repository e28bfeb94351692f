// Stand-in for the TransitionEffects shader library (pixel-shader transitions between two images). Plain: the effect
// keeps its old image and its Progress (animatable); no shader runs (a renderer is not rebuilt).
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace TransitionEffects
{
    public abstract class TransitionEffect : ShaderEffect
    {
        public static readonly DependencyProperty ProgressProperty =
            DependencyProperty.Register("Progress", typeof(double), typeof(TransitionEffect), new PropertyMetadata(0.0));

        public static readonly DependencyProperty OldImageProperty =
            DependencyProperty.Register("OldImage", typeof(Brush), typeof(TransitionEffect), new PropertyMetadata(null));

        public double Progress
        {
            get { return (double)GetValue(ProgressProperty); }
            set { SetValue(ProgressProperty, value); }
        }

        public Brush OldImage
        {
            get { return (Brush)GetValue(OldImageProperty); }
            set { SetValue(OldImageProperty, value); }
        }
    }

    public class PixelateTransitionEffect : TransitionEffect
    {
        protected override Freezable CreateInstanceCore()
        {
            return new PixelateTransitionEffect();
        }
    }
}
