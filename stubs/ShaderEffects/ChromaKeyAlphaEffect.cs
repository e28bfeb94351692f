// Stand-in for the Synergist shader effects: Synergist.Effects.ChromaKeyAlphaEffect (makes one colour of a video
// transparent). Plain: keeps its key colour and tolerance; no shader runs (a renderer is not rebuilt).
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace Synergist.Effects
{
    public class ChromaKeyAlphaEffect : ShaderEffect
    {
        public static readonly DependencyProperty ColorKeyProperty =
            DependencyProperty.Register("ColorKey", typeof(Color), typeof(ChromaKeyAlphaEffect), new PropertyMetadata(Colors.Black));

        public static readonly DependencyProperty ToleranceProperty =
            DependencyProperty.Register("Tolerance", typeof(double), typeof(ChromaKeyAlphaEffect), new PropertyMetadata(0.0));

        public Color ColorKey
        {
            get { return (Color)GetValue(ColorKeyProperty); }
            set { SetValue(ColorKeyProperty, value); }
        }

        public double Tolerance
        {
            get { return (double)GetValue(ToleranceProperty); }
            set { SetValue(ToleranceProperty, value); }
        }

        protected override Freezable CreateInstanceCore()
        {
            return new ChromaKeyAlphaEffect();
        }
    }
}
