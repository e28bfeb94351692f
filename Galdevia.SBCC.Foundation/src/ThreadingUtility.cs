using System;
using System.Windows;
using System.Threading;


namespace Galdevia.SBCC.Foundation
{
    /// <summary>
    /// The ThreadingUtility is a static class that provides thread execution utilities.
    /// </summary>
    public static class ThreadingUtility
    {
        /// <summary>
        /// Prototype for user interface threaded exection function.
        /// </summary>
        /// <param name="param">Function parameter, can be null.</param>
        public delegate void UIFunction(object param);

        /// <summary>
        /// Prototype for threaded execution function.
        /// </summary>
        /// <param name="param">Function parameter, can be null.</param>
        public delegate void Function(object param);



        /// <summary>
        /// Executes a user interface function on main thread by invoking from user interface element.
        /// Call this for cross thread code that involves WPF controls.
        /// REF: http://msdn.microsoft.com/en-us/library/ms592522(v=vs.95).aspx
        /// </summary>
        /// <param name="element">User interface element.</param>
        /// <param name="function">Function to be executed.</param>
        /// <param name="param">Function parameter, can be null.</param>
        /// <param name="delayMs">Function invokation delay in milliseconds.</param>
        public static void ExecuteUIFunction(UIElement element, UIFunction function, object param, int delayMs)
        {
            // Check arguments
            if (null == element)
            {
                throw new ArgumentNullException("element", "User interface element was null");
            }

            // Check arguments
            if (null == function)
            {
                throw new ArgumentNullException("function", "User interface function delegate was null");
            }

            ThreadStart threadFunction = new ThreadStart(
            delegate()
            {
                // Sleep 
                Thread.Sleep(delayMs);
                // Only the dispatch runs on the background thread after the delay; the function
                // itself always runs later on the UI thread.
                element.Dispatcher.BeginInvoke(function, param);
            });

            // A background thread does not keep the process alive, so a pending delayed call can
            // be dropped at shutdown.
            Thread thread = new Thread(threadFunction) { Name = "ExecuteUIFunctionThread", IsBackground = true };
            thread.Start();
        }

        /// <summary>
        /// Executes a user interface function on main thread by invoking from user interface element.
        /// Call this for cross thread code that involves WPF controls.
        /// REF: http://msdn.microsoft.com/en-us/library/ms592522(v=vs.95).aspx
        /// </summary>
        /// <param name="element">User interface element.</param>
        /// <param name="function">Function to be executed.</param>
        /// <param name="param">Function parameter, can be null.</param>
        public static void ExecuteUIFunction(UIElement element, UIFunction function, object param)
        {
            // Check arguments
            if (null == element)
            {
                throw new ArgumentNullException("element", "User interface element was null");
            }

            // Check arguments
            if (null == function)
            {
                throw new ArgumentNullException("function", "User interface function delegate was null");
            }

            // When already on the UI thread, the function runs synchronously before this method
            // returns; otherwise it is queued and runs later.
            if (element.Dispatcher.CheckAccess())
            {
                function(param);
            }
            else
            {
                element.Dispatcher.BeginInvoke(function, param);
            }
        }



        /// <summary>
        /// Executes a function on a new thread.
        /// Do not call this for cross thread code that involves WPF controls. Please use ExecuteUIFunction.
        /// </summary>
        /// <param name="function">Function to be executed.</param>
        /// <param name="param">Function parameter, can be null.</param>
        /// <param name="delayMs">Function invokation in milliseconds.</param>
        public static void ExecuteFunction(Function function, object param, int delayMs)
        {
            // Check arguments
            if (null == function)
            {
                throw new ArgumentNullException("function", "User interface function delegate was null");
            }

            // The delay is a plain Thread.Sleep, so delayMs must be zero or more, or exactly -1
            // for an infinite wait; any other negative value throws on the new thread.
            ThreadStart threadFunction = new ThreadStart(
            delegate()
            {
                // Sleep 
                Thread.Sleep(delayMs);
                // The function runs on the new worker thread, so touching UI elements from it
                // throws a cross-thread access exception.
                function(param);
            });

            // Each call creates its own thread, so many calls made together run at the same time
            // in no set order.
            Thread thread = new Thread(threadFunction) { Name = "ExecuteFunctionThread", IsBackground = true };
            thread.Start();
        }
    }
}
