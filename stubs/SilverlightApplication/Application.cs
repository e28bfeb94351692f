// Stand-in for the Silverlight runtime's Application, where WPF's System.Windows.Application differs: the plug-in host
// (Host: Content, Settings), RootVisual, Startup with the page's InitParams, UnhandledException. Declared in the global
// namespace, so that the applications' `Application` names it (their files import System.Windows); it derives from
// WPF's Application. The plug-in can't run here: a WPF start hands its command-line "name=value" arguments on as
// InitParams, and Host.Content is the main window's state.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Interop;

public class StartupEventArgs : EventArgs
{
    public StartupEventArgs(IDictionary<string, string> initParams)
    {
        InitParams = initParams;
    }

    /// <summary>The name=value pairs of the plug-in's initParams (the page's InitParameters).</summary>
    public IDictionary<string, string> InitParams { get; private set; }
}

public class ApplicationUnhandledExceptionEventArgs : EventArgs
{
    public ApplicationUnhandledExceptionEventArgs(Exception ex, bool handled)
    {
        ExceptionObject = ex;
        Handled = handled;
    }

    public Exception ExceptionObject { get; set; }
    public bool Handled { get; set; }
}

public class Application : System.Windows.Application
{
    private readonly SilverlightHost m_host = new SilverlightHost();
    private UIElement m_rootVisual;

    public Application()
    {
        base.Startup += (sender, e) => RaiseStartup(ParseInitParams(e.Args));
        DispatcherUnhandledException += (sender, e) =>
        {
            EventHandler<ApplicationUnhandledExceptionEventArgs> handler = UnhandledException;
            if (handler != null)
            {
                ApplicationUnhandledExceptionEventArgs args = new ApplicationUnhandledExceptionEventArgs(e.Exception, false);
                handler(this, args);
                e.Handled = args.Handled;
            }
        };
    }

    public static new Application Current
    {
        get { return System.Windows.Application.Current as Application; }
    }

    public SilverlightHost Host
    {
        get { return m_host; }
    }

    /// <summary>The application's main UI (set once, at start-up).</summary>
    public UIElement RootVisual
    {
        get { return m_rootVisual; }
        set
        {
            if (m_rootVisual == null)
            {
                m_rootVisual = value;
            }
        }
    }

    public new event EventHandler<StartupEventArgs> Startup;
    public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

    /// <summary>Raises Startup with the given InitParams (what the plug-in does once the application is loaded).</summary>
    public void RaiseStartup(IDictionary<string, string> initParams)
    {
        EventHandler<StartupEventArgs> handler = Startup;
        if (handler != null)
        {
            handler(this, new StartupEventArgs(initParams));
        }
    }

    /// <summary>"name=value" items (each item, or one item holding several separated by commas) as InitParams.</summary>
    public static IDictionary<string, string> ParseInitParams(IEnumerable<string> items)
    {
        Dictionary<string, string> initParams = new Dictionary<string, string>();
        foreach (string item in items)
        {
            foreach (string pair in item.Split(','))
            {
                int index = pair.IndexOf('=');
                if (index > 0)
                {
                    initParams[pair.Substring(0, index).Trim()] = pair.Substring(index + 1).Trim();
                }
            }
        }
        return initParams;
    }
}

namespace System.Windows.Interop
{
    public class SilverlightHost
    {
        private readonly Content m_content = new Content();
        private readonly Settings m_settings = new Settings();

        public Content Content { get { return m_content; } }
        public Settings Settings { get { return m_settings; } }
    }

    /// <summary>The plug-in's display area.</summary>
    public class Content
    {
        private bool m_isFullScreen;

        public double ActualWidth { get; set; }
        public double ActualHeight { get; set; }

        public bool IsFullScreen
        {
            get { return m_isFullScreen; }
            set
            {
                if (m_isFullScreen != value)
                {
                    m_isFullScreen = value;
                    EventHandler handler = FullScreenChanged;
                    if (handler != null)
                    {
                        handler(this, EventArgs.Empty);
                    }
                }
            }
        }

        public event EventHandler Resized;
        public event EventHandler FullScreenChanged;

        /// <summary>Sets the area's size and raises Resized.</summary>
        public void Resize(double width, double height)
        {
            ActualWidth = width;
            ActualHeight = height;
            EventHandler handler = Resized;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>The plug-in's settings.</summary>
    public class Settings
    {
        public Settings()
        {
            MaxFrameRate = 60;
        }

        public bool EnableAutoZoom { get; set; }
        public bool EnableFrameRateCounter { get; set; }
        public bool EnableRedrawRegions { get; set; }
        public bool EnableGPUAcceleration { get; set; }
        public bool EnableCacheVisualization { get; set; }
        public int MaxFrameRate { get; set; }
    }
}
