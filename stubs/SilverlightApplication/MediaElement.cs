// Stand-in for the Silverlight runtime's MediaElement members that WPF's lacks: AutoPlay and SetSource(Stream). Declared
// in the global namespace, as Application is, so that the applications' `MediaElement` names it. Plain (a renderer is
// not rebuilt): AutoPlay maps to WPF's LoadedBehavior; the stream is kept and not decoded.
using System.IO;
using System.Windows.Controls;

public class MediaElement : System.Windows.Controls.MediaElement
{
    public bool AutoPlay
    {
        get { return LoadedBehavior == MediaState.Play; }
        set { LoadedBehavior = value ? MediaState.Play : MediaState.Manual; }
    }

    /// <summary>The media stream the element plays.</summary>
    public Stream SourceStream { get; private set; }

    public void SetSource(Stream stream)
    {
        SourceStream = stream;
    }
}
