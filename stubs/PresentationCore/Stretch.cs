// Stand-in for WPF's System.Windows.Media.Stretch (PresentationCore), for Mono, which has no PresentationCore: how an
// image fills its area, as the wallboard definition's background and logo store it (by name).
namespace System.Windows.Media
{
    public enum Stretch
    {
        None = 0,
        Fill = 1,
        Uniform = 2,
        UniformToFill = 3,
    }
}
