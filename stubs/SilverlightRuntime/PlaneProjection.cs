// Stand-in for Silverlight's System.Windows.Media.PlaneProjection (a 3-D rotation of an element; WPF has none): the
// rotation angles and the centre of rotation the wallboard sets and animates, as dependency properties.
namespace System.Windows.Media
{
    public class PlaneProjection : DependencyObject
    {
        public static readonly DependencyProperty RotationXProperty = Register("RotationX");
        public static readonly DependencyProperty RotationYProperty = Register("RotationY");
        public static readonly DependencyProperty RotationZProperty = Register("RotationZ");
        public static readonly DependencyProperty CenterOfRotationXProperty = Register("CenterOfRotationX");
        public static readonly DependencyProperty CenterOfRotationYProperty = Register("CenterOfRotationY");
        public static readonly DependencyProperty CenterOfRotationZProperty = Register("CenterOfRotationZ");

        private static DependencyProperty Register(string name)
        {
            // Every property defaults to 0 here, whereas Silverlight defaults CenterOfRotationX
            // and CenterOfRotationY to 0.5, the element's middle.
            return DependencyProperty.Register(name, typeof(double), typeof(PlaneProjection), new PropertyMetadata(0d));
        }

        public double RotationX
        {
            get { return (double)GetValue(RotationXProperty); }
            set { SetValue(RotationXProperty, value); }
        }

        public double RotationY
        {
            get { return (double)GetValue(RotationYProperty); }
            set { SetValue(RotationYProperty, value); }
        }

        public double RotationZ
        {
            get { return (double)GetValue(RotationZProperty); }
            set { SetValue(RotationZProperty, value); }
        }

        public double CenterOfRotationX
        {
            get { return (double)GetValue(CenterOfRotationXProperty); }
            set { SetValue(CenterOfRotationXProperty, value); }
        }

        public double CenterOfRotationY
        {
            get { return (double)GetValue(CenterOfRotationYProperty); }
            set { SetValue(CenterOfRotationYProperty, value); }
        }

        public double CenterOfRotationZ
        {
            get { return (double)GetValue(CenterOfRotationZProperty); }
            set { SetValue(CenterOfRotationZProperty, value); }
        }
    }
}
