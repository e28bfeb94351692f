using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using System.ServiceModel;
using System.Collections.ObjectModel;

using Galdevia.SBCC.Foundation.ServiceAgents.realtimeService;


namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    /// <summary>
    /// A wrapper and abstraction of the realtime service calls
    /// </summary>
    public class RealtimeServiceManager : IDisposable
    {
        /// <summary>
        /// The parameterless constructor uses this endpoint.
        /// </summary>
        private const string DEFAULT_LOCAL_URL = "http://localhost:8135/GaldeviaSbccRTSvc/Service";
       
        // The local instance of the realtime service
        private GaldeviaSbccRealTimeStatContractClient m_serviceAgent = null;

        /// <summary>
        /// Constructor for the RealtimeServiceManager class
        /// </summary>
        /// <param name="url">Service endpoint address</param>
        public RealtimeServiceManager(string url)
        {
            // MaxBufferSize and MaxReceivedMessageSize Max integer value.
            BasicHttpBinding binding = new BasicHttpBinding();
            // BasicHttpBinding accepts only 65536 bytes per message by default, so both limits are
            // raised to let large statistics responses through. With buffered transfer the two
            // values must match, so change them together.
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.MaxBufferSize = int.MaxValue;
            EndpointAddress address = new EndpointAddress(url);
            m_serviceAgent = new GaldeviaSbccRealTimeStatContractClient(binding, address);
            // The open is started but not awaited, so the constructor returns before the channel
            // is open.
            m_serviceAgent.OpenAsync();
        }

        /// <summary>
        /// costructor
        /// </summary>
        public RealtimeServiceManager() : this(DEFAULT_LOCAL_URL) { }

        /// <summary>
        /// destructor
        /// </summary>
        ~RealtimeServiceManager()
        {
            // Dispose(bool) closes the agent whatever the flag, so finalization closes it too.
            Dispose(false);
        }

        /// <summary>
        ///  Method to request stats asynchronously.
        /// </summary>
        /// <param name="request">Requests to SBCC RealTime</param>
        /// <param name="handler">Event handler for asychronous event method</param>
        public void RequestStats(ObservableCollection<StatRequest> request, EventHandler<
            RequestStatsCompletedEventArgs> handler)
        {
            // The check comes before subscribing, so no request is sent without a handler to
            // receive its result.
            if (handler == null)
            {
                throw new System.ArgumentNullException("handler", "Event handler for asynchronous response was null");
            }

            // Removing an unsubscribed delegate does nothing, so this only detaches the handler
            // if it was subscribed directly.
            m_serviceAgent.RequestStatsCompleted -= handler;
            // Each call gets its own token and wrapper; the wrapper passes on only the result of
            // its own call and then unsubscribes itself.
            GaldeviaSbccRealTimeStatContractClient agent = m_serviceAgent;
            object token = new object();
            EventHandler<RequestStatsCompletedEventArgs> wrapper = null;
            wrapper = (sender, e) =>
            {
                if (e.UserState != token)
                {
                    return;
                }
                agent.RequestStatsCompleted -= wrapper;
                handler(sender, e);
            };
            agent.RequestStatsCompleted += wrapper;
           

            agent.RequestStatsAsync(request, token);
           
        }

        /// <summary>
        ///  Method to request realtime server utc time asynchronously.
        /// </summary>
        /// <param name="handler">Event handler for asychronous event method</param>
        public void GetServerTimeReference(EventHandler<
            GetServerTimeReferenceCompletedEventArgs> handler)
        {
            if (handler == null)
            {
                throw new System.ArgumentNullException("handler", "Event handler for asynchronous response was null");
            }       

            m_serviceAgent.GetServerTimeReferenceCompleted -= handler;
            m_serviceAgent.GetServerTimeReferenceCompleted += handler;

            m_serviceAgent.GetServerTimeReferenceAsync();
        }

        /// <summary>
        /// Method to request add huntgroup to ASA Threshold asynchronously.
        /// </summary>
        /// <param name="queueId">HuntGroup ID</param>
        /// <param name="viewId">View ID</param>
        /// <param name="handler">Event handler for asychronous event method</param>
        public void AddHuntGroupToASA(int queueId, int viewId, EventHandler<
            System.ComponentModel.AsyncCompletedEventArgs> handler)
        {
            if (handler == null)
            {
                throw new System.ArgumentNullException("handler", "Event handler for asynchronous response was null");
            }

            m_serviceAgent.AddHuntGroupToAsaCompleted -= handler;
            m_serviceAgent.AddHuntGroupToAsaCompleted += handler;

            m_serviceAgent.AddHuntGroupToAsaAsync(queueId, viewId);
        }

        /// <summary>
        /// Method to set ASA Threshold in realtime service asynchronously.
        /// </summary>
        /// <param name="thresholds">ASA Thresholds</param>
        /// <param name="handler">Event handler for asychronous event method</param>
        public void SetASAThreshold(
            ThresholdSecondsValue thresholds, EventHandler<
            SetASAThresholdCompletedEventArgs> handler)
        {
            if (handler == null)
            {
                throw new System.ArgumentNullException("handler", "Event handler for asynchronous response was null");
            }

            m_serviceAgent.SetASAThresholdCompleted -= handler;
            m_serviceAgent.SetASAThresholdCompleted += handler;

            m_serviceAgent.SetASAThresholdAsync(thresholds);
        }

        /// <summary>
        /// Method to request Alarms asynchronously.
        /// </summary>
        /// <param name="handler">Event handler for asychronous event method</param>
        public void GetAlarms( EventHandler<
            GetAlarmsCompletedEventArgs> handler)
        {
                if (handler == null)
                {
                    throw new System.ArgumentNullException("handler", "Event handler for asynchronous response was null");
                }

                m_serviceAgent.GetAlarmsCompleted -= handler;
                m_serviceAgent.GetAlarmsCompleted += handler;

                m_serviceAgent.GetAlarmsAsync();
            }

        /// <summary>
        /// Method to request add Alarms asynchronously.
        /// </summary>
        /// <param name="addAlarm">Alarm to add</param>
        /// <param name="handler">Event handler for asychronous event method</param>
        /// <param name="userState">User state passed to the asynchronous call</param>
        public void AddAlarm(AddAlarmRequest addAlarm, EventHandler<
            AddAlarmCompletedEventArgs> handler, object userState)
        {
            if (handler == null)
            {
                throw new System.ArgumentNullException("handler", "Event handler for asynchronous response was null");
            }

            m_serviceAgent.AddAlarmCompleted -= handler;
            m_serviceAgent.AddAlarmCompleted += handler;

            // Every subscribed handler sees every AddAlarm completion, so userState is returned in
            // the event args to let a caller pick out its own call.
            m_serviceAgent.AddAlarmAsync(addAlarm, userState);
        }

        /// <summary>
        /// Method to request delete Alarms asynchronously.
        /// </summary>
        /// <param name="deleteAlarm">Alarm to delete</param>
        /// <param name="handler">Event handler for asychronous event method</param>
        /// <param name="userState">User state passed to the asynchronous call</param>
        public void DeleteAlarm(RemoveAlarmRequestEx deleteAlarm, EventHandler<
            System.ComponentModel.AsyncCompletedEventArgs> handler, object userState)
        {
            if (handler == null)
            {
                throw new System.ArgumentNullException("handler", "Event handler for asynchronous response was null");
            }

            m_serviceAgent.DeleteAlarmExCompleted -= handler;
            m_serviceAgent.DeleteAlarmExCompleted += handler;

            m_serviceAgent.DeleteAlarmExAsync(deleteAlarm, userState);
        }
        
        //For backward compatibility WRT GetAlarms in wallboard dashboard
        public void DeleteAlarm(DeleteAlarmRequest deleteAlarm, EventHandler<
            System.ComponentModel.AsyncCompletedEventArgs> handler, object userState)
        {
            if (handler == null)
            {
                throw new System.ArgumentNullException("handler", "Event handler for asynchronous response was null");
            }

            // This overload raises DeleteAlarmCompleted, which is separate from
            // DeleteAlarmExCompleted, so a handler given to one overload never sees results from
            // the other.
            m_serviceAgent.DeleteAlarmCompleted -= handler;
            m_serviceAgent.DeleteAlarmCompleted += handler;

            m_serviceAgent.DeleteAlarmAsync(deleteAlarm, userState);
        }


        /// <summary>
        /// The IDisposable.Dispose implementation.
        /// </summary>
        public void Dispose()
        {
            // Finalization is suppressed first, so the finalizer will not close the agent a second
            // time.
            GC.SuppressFinalize(this);
            Dispose(true);
        }

        private void Dispose(bool dispose)
        {
            if (m_serviceAgent != null)
            {
                m_serviceAgent.CloseAsync();
                // Clearing the field makes a second Dispose do nothing. Any request method called
                // after this throws NullReferenceException.
                m_serviceAgent = null;
            }
        }
    }
}
