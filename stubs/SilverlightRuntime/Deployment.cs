// Stand-in for the Silverlight runtime's System.Windows.Deployment (the running application's deployment; only
// Current.Dispatcher, the dispatcher of the thread that first asks for it: the application's UI thread).
using System.Windows.Threading;

namespace System.Windows
{
    public sealed class Deployment
    {
        private static readonly Deployment s_current = new Deployment();
        private Dispatcher m_dispatcher;

        public static Deployment Current
        {
            get { return s_current; }
        }

        public Dispatcher Dispatcher
        {
            get
            {
                lock (this)
                {
                    if (m_dispatcher == null)
                    {
                        m_dispatcher = Dispatcher.CurrentDispatcher;
                    }
                    return m_dispatcher;
                }
            }
        }
    }
}

namespace System
{
    /// <summary>
    /// Stand-in for Silverlight's Dispatcher.BeginInvoke(Action) (a lambda does not convert to the Delegate that
    /// WPF's Dispatcher.BeginInvoke takes). Queued at Normal priority, as Dispatcher.BeginInvoke(Delegate, object[])
    /// queues it (Mono's WindowsBase implements only the overload with a priority).
    /// </summary>
    public static class SilverlightDispatcherExtensions
    {
        public static DispatcherOperation BeginInvoke(this Dispatcher dispatcher, Action action)
        {
            return dispatcher.BeginInvoke(DispatcherPriority.Normal, action);
        }
    }
}
