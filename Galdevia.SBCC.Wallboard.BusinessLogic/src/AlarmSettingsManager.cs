/*
 * Sends add and delete alarm requests to the realtime service after a delay and hands each result
 * back to the caller's own callback. Each public call wraps the request and callback in a
 * DelayParameters object and passes a worker, with a delay constant, to
 * ThreadingUtility.ExecuteFunction. The worker sends the request through the
 * RealtimeServiceManager given to Start, using the wrapper as user state. The matching completion
 * handler unwraps it and invokes the caller's handler with the original request as UserState. The
 * shared m_processing flag marks a request in flight so that a following worker waits before it
 * sends. Start must run first.
 */
using System;
using Galdevia.SBCC.Foundation.ServiceAgents.realtimeService;
using Galdevia.SBCC.Foundation;
using System.ComponentModel;
using System.Threading;

namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    public class AlarmSettingsManager
    {
        private const int DELAY_DELETE_MS = 0;
        private const int DELAY_ADD_MS = 1000;
        private const int DELAY_PROCESSING_MS = 500;
        /// <summary>
        /// Set by Start and read by every worker; a worker that runs before Start fails when it
        /// dereferences this still-null field.
        /// </summary>
        private static RealtimeServiceManager m_realtimeServiceManager;
        /// <summary>
        /// True from the moment a worker sends a request until any completion handler runs; the
        /// flag is not tied to a particular request.
        /// </summary>
        private static Boolean m_processing;

        public static void Start(RealtimeServiceManager realtimeServiceManager)
        {
            m_realtimeServiceManager = realtimeServiceManager;
        }

        /// <summary>
        /// Carries the caller's request and callback through the service call as user state. Both
        /// are typed as object so that one class serves the add path and both delete paths; the
        /// handlers cast them back.
        /// </summary>
        internal class DelayParameters
        {
            internal DelayParameters(object request, object callback)
            {
                this.Request = request;
                this.Callback = callback;
            }
            internal object Request { get; set; }
            internal object Callback { get; set; }
        }

        /// <summary>
        /// Adds are scheduled with DELAY_ADD_MS (1000 ms), while both delete overloads use
        /// DELAY_DELETE_MS (0).
        /// </summary>
        public static void Add(AddAlarmRequest request, EventHandler<AddAlarmCompletedEventArgs> callback)
        {
            ThreadingUtility.Function addFunction = new ThreadingUtility.Function(Add);
            ThreadingUtility.ExecuteFunction(addFunction, new DelayParameters(request, callback), DELAY_ADD_MS);
        }

        public static void Remove(DeleteAlarmRequest request, EventHandler<AsyncCompletedEventArgs> callback)
        {
            ThreadingUtility.Function removeFunction = new ThreadingUtility.Function(Remove);
            ThreadingUtility.ExecuteFunction(removeFunction, new DelayParameters(request, callback), DELAY_DELETE_MS);
        }

        /// <summary>
        /// Overload for the extended remove request; it goes through RemoveEx and
        /// DeleteEx_Callback, which differ from the plain delete path only in the request type.
        /// </summary>
        public static void Remove(RemoveAlarmRequestEx request, EventHandler<AsyncCompletedEventArgs> callback)
        {
            ThreadingUtility.Function removeExFunction = new ThreadingUtility.Function(RemoveEx);
            ThreadingUtility.ExecuteFunction(removeExFunction, new DelayParameters(request, callback), DELAY_DELETE_MS);
        }

        private static void Add(Object param)
        {
            // If another request is still in flight, the worker sleeps once for 500 ms and then
            // sends anyway; it does not loop until the flag clears.
            if (m_processing)
            {
                Thread.Sleep(DELAY_PROCESSING_MS);
            }
            m_processing = true;

            DelayParameters delayParameter = param as DelayParameters;
            if (delayParameter != null)
            {
                m_realtimeServiceManager.AddAlarm(delayParameter.Request as AddAlarmRequest, Add_Callback, delayParameter);
            }
            else
            {
                throw new WallboardException("Invalid delay parameters object");
            }
        }

        private static void Remove(Object param)
        {
            if (m_processing)
            {
                Thread.Sleep(DELAY_PROCESSING_MS);
            }
            m_processing = true;

            DelayParameters delayParameter = param as DelayParameters;
            if (delayParameter != null)
            {
                m_realtimeServiceManager.DeleteAlarm(delayParameter.Request as DeleteAlarmRequest, Delete_Callback, delayParameter);
            }
            else
            {
                throw new WallboardException("Invalid delay parameters object");
            }
        }

        private static void RemoveEx(Object param)
        {
            if (m_processing)
            {
                Thread.Sleep(DELAY_PROCESSING_MS);
            }
            m_processing = true;

            DelayParameters delayParameter = param as DelayParameters;
            if (delayParameter != null)
            {
                m_realtimeServiceManager.DeleteAlarm(delayParameter.Request as RemoveAlarmRequestEx, DeleteEx_Callback, delayParameter);
            }
            else
            {
                throw new WallboardException("Invalid delay parameters object");
            }
        }

        private static void Add_Callback(object sender, AddAlarmCompletedEventArgs e)
        {
            // The flag is cleared before the checks below, so the next worker is not held up even
            // if this handler throws.
            m_processing = false;
            DelayParameters delayParam = e.UserState as DelayParameters;
            if (delayParam != null)
            {
                EventHandler<AddAlarmCompletedEventArgs> callback = delayParam.Callback as EventHandler<AddAlarmCompletedEventArgs>;
                if (callback != null)
                {
                    // New event args put the original request in UserState in place of the
                    // wrapper, so callers see what they submitted; the result, error and cancelled
                    // flag pass through unchanged.
                    callback(sender, new AddAlarmCompletedEventArgs(new object[] {e.Result}, e.Error, e.Cancelled, delayParam.Request));
                }
                else
                {
                    // Reached when the caller passed null or a handler of another delegate type.
                    throw new WallboardException("Invalid user callback object");
                }
            }
            else
            {
                throw new WallboardException("Invalid delay parameters object");
            }
        }

        private static void Delete_Callback(object sender, AsyncCompletedEventArgs e)
        {
            // Same shape as Add_Callback, but it rebuilds plain AsyncCompletedEventArgs because a
            // delete carries no result.
            m_processing = false;
            DelayParameters delayParam = e.UserState as DelayParameters;
            if (delayParam != null)
            {
                EventHandler<AsyncCompletedEventArgs> del = delayParam.Callback as EventHandler<AsyncCompletedEventArgs>;
                if (del != null)
                {
                    del(sender, new AsyncCompletedEventArgs(e.Error, e.Cancelled, delayParam.Request));
                }
                else
                {
                    throw new WallboardException("Invalid user callback object");
                }
            }
            else
            {
                throw new WallboardException("Invalid delay parameters object");
            }
        }

        private static void DeleteEx_Callback(object sender, AsyncCompletedEventArgs e)
        {
            m_processing = false;
            DelayParameters delayParam = e.UserState as DelayParameters;
            if (delayParam != null)
            {
                EventHandler<AsyncCompletedEventArgs> del = delayParam.Callback as EventHandler<AsyncCompletedEventArgs>;
                if (del != null)
                {
                    del(sender, new AsyncCompletedEventArgs(e.Error, e.Cancelled, delayParam.Request));
                }
                else
                {
                    throw new WallboardException("Invalid user callback object");
                }
            }
            else
            {
                throw new WallboardException("Invalid delay parameters object");
            }
        }
    }
}
