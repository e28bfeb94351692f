// Stand-in for WPF's System.Windows.Media.Color (PresentationCore), for Mono, which has no PresentationCore: the
// colour's alpha, red, green and blue bytes, as the wallboard definition entities (031) hold them and XmlSerializer
// writes and reads them (<A>, <R>, <G>, <B>). Nothing is drawn.
namespace System.Windows.Media
{
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }
    }
}
