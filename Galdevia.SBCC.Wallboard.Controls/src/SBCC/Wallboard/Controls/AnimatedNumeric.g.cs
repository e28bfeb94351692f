// The generated part of AnimatedNumeric.xaml (as the designer writes it): the named elements of the markup and
// InitializeComponent, which loads the markup into this instance.
namespace Galdevia.SBCC.Wallboard.Controls {
    
    public partial class AnimatedNumeric : global::System.Windows.Controls.UserControl {
        
        internal global::System.Windows.Media.Animation.Storyboard RollingOut;
        
        internal global::System.Windows.Media.Animation.DoubleAnimation RollingOutTop;
        
        internal global::System.Windows.Media.Animation.DoubleAnimation RollingOutOpacity;
        
        internal global::System.Windows.Media.Animation.Storyboard RollingIn;
        
        internal global::System.Windows.Media.Animation.DoubleAnimation RollingInTop;
        
        internal global::System.Windows.Media.Animation.DoubleAnimation RollingInOpacity;
        
        internal global::System.Windows.Media.Animation.Storyboard FadeOut;
        
        internal global::System.Windows.Media.Animation.DoubleAnimation FadeOutOpacity;
        
        internal global::System.Windows.Media.Animation.Storyboard FadeIn;
        
        internal global::System.Windows.Media.Animation.DoubleAnimation FadeInOpacity;
        
        internal global::System.Windows.Media.Animation.Storyboard SizeOut;
        
        internal global::System.Windows.Media.Animation.DoubleAnimation SizeOutSize;
        
        internal global::System.Windows.Media.Animation.DoubleAnimation SizeOutLeft;
        
        internal global::System.Windows.Media.Animation.DoubleAnimation SizeOutTop;
        
        internal global::System.Windows.Media.Animation.Storyboard SizeIn;
        
        internal global::System.Windows.Media.Animation.DoubleAnimation SizeInSize;
        
        internal global::System.Windows.Media.Animation.DoubleAnimation SizeInLeft;
        
        internal global::System.Windows.Media.Animation.DoubleAnimation SizeInTop;
        
        internal global::System.Windows.Media.Animation.Storyboard ColorOut;
        
        internal global::System.Windows.Media.Animation.ColorAnimation ColorOutColor;
        
        internal global::System.Windows.Media.Animation.Storyboard ColorIn;
        
        internal global::System.Windows.Media.Animation.ColorAnimation ColorInColor;
        
        internal global::System.Windows.Media.Animation.Storyboard FlashOut;
        
        internal global::System.Windows.Media.Animation.DoubleAnimation FlashOutOpacity;
        
        internal global::System.Windows.Media.Animation.Storyboard FlashIn;
        
        internal global::System.Windows.Media.Animation.DoubleAnimation FlashInOpacity;
        
        internal global::System.Windows.Controls.TextBlock TB1;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            global::System.Windows.Application.LoadComponent(this, new global::System.Uri("/Galdevia.SBCC.Wallboard.Controls;component/SBCC/Wallboard/Controls/AnimatedNumeric.xaml", global::System.UriKind.Relative));
            this.RollingOut = ((global::System.Windows.Media.Animation.Storyboard)(this.FindName("RollingOut")));
            this.RollingOutTop = ((global::System.Windows.Media.Animation.DoubleAnimation)(this.FindName("RollingOutTop")));
            this.RollingOutOpacity = ((global::System.Windows.Media.Animation.DoubleAnimation)(this.FindName("RollingOutOpacity")));
            this.RollingIn = ((global::System.Windows.Media.Animation.Storyboard)(this.FindName("RollingIn")));
            this.RollingInTop = ((global::System.Windows.Media.Animation.DoubleAnimation)(this.FindName("RollingInTop")));
            this.RollingInOpacity = ((global::System.Windows.Media.Animation.DoubleAnimation)(this.FindName("RollingInOpacity")));
            this.FadeOut = ((global::System.Windows.Media.Animation.Storyboard)(this.FindName("FadeOut")));
            this.FadeOutOpacity = ((global::System.Windows.Media.Animation.DoubleAnimation)(this.FindName("FadeOutOpacity")));
            this.FadeIn = ((global::System.Windows.Media.Animation.Storyboard)(this.FindName("FadeIn")));
            this.FadeInOpacity = ((global::System.Windows.Media.Animation.DoubleAnimation)(this.FindName("FadeInOpacity")));
            this.SizeOut = ((global::System.Windows.Media.Animation.Storyboard)(this.FindName("SizeOut")));
            this.SizeOutSize = ((global::System.Windows.Media.Animation.DoubleAnimation)(this.FindName("SizeOutSize")));
            this.SizeOutLeft = ((global::System.Windows.Media.Animation.DoubleAnimation)(this.FindName("SizeOutLeft")));
            this.SizeOutTop = ((global::System.Windows.Media.Animation.DoubleAnimation)(this.FindName("SizeOutTop")));
            this.SizeIn = ((global::System.Windows.Media.Animation.Storyboard)(this.FindName("SizeIn")));
            this.SizeInSize = ((global::System.Windows.Media.Animation.DoubleAnimation)(this.FindName("SizeInSize")));
            this.SizeInLeft = ((global::System.Windows.Media.Animation.DoubleAnimation)(this.FindName("SizeInLeft")));
            this.SizeInTop = ((global::System.Windows.Media.Animation.DoubleAnimation)(this.FindName("SizeInTop")));
            this.ColorOut = ((global::System.Windows.Media.Animation.Storyboard)(this.FindName("ColorOut")));
            this.ColorOutColor = ((global::System.Windows.Media.Animation.ColorAnimation)(this.FindName("ColorOutColor")));
            this.ColorIn = ((global::System.Windows.Media.Animation.Storyboard)(this.FindName("ColorIn")));
            this.ColorInColor = ((global::System.Windows.Media.Animation.ColorAnimation)(this.FindName("ColorInColor")));
            this.FlashOut = ((global::System.Windows.Media.Animation.Storyboard)(this.FindName("FlashOut")));
            this.FlashOutOpacity = ((global::System.Windows.Media.Animation.DoubleAnimation)(this.FindName("FlashOutOpacity")));
            this.FlashIn = ((global::System.Windows.Media.Animation.Storyboard)(this.FindName("FlashIn")));
            this.FlashInOpacity = ((global::System.Windows.Media.Animation.DoubleAnimation)(this.FindName("FlashInOpacity")));
            this.TB1 = ((global::System.Windows.Controls.TextBlock)(this.FindName("TB1")));
        }
    }
}
