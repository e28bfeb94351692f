/*
 * Reads the Application event log of a given machine and returns each entry written by one of a
 * fixed set of event sources, binary-serialized to a byte array. On OS major version 6 or later it
 * uses the EventLogReader query API, which also pre-filters by event ID. Otherwise it enumerates
 * every entry through the older EventLog class. The out flag tells the caller which type was
 * serialized, EventRecord or EventLogEntry, so it knows what the bytes deserialize to.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;  //for Windows 2008
using Galdevia.SBCC.Core;


namespace Galdevia.SBCC.PrinterDiscovery.BusinessLogic
{
    public class RemoteEventLogAccessor
    {
        //these settings are duplicates of constants that are defined in setup...
        private const string m_logName = "Application";
        private static readonly string[] m_eventSourceNames = new String[]
            {"Galdevia IPOCCR Data Analyzer Service",
             "Galdevia IPOCCR Realtime Calculation Service",
             "Galdevia IPOCCR Management Service",
             "Galdevia IPOCCR Historical Reporting Service",
             "Galdevia IPOCCR Client",
             "Galdevia IPOCCR Report Scheduler Task",
             "Galdevia IPOCCR Database Monitor Service",
             "Galdevia IPOCCR Printer Discovery and Task Scheduler Service"
            };

        /// <summary>
        /// Number of records the reader fetches from the log per round trip.
        /// </summary>
        private const int m_readerBatchSize = 128;

        /// <summary>
        /// XPath filter that keeps only event IDs in the ranges 1001–1021, 2001–2020 and 3001–3020;
        /// it is used only on the query API path.
        /// </summary>
        private const string m_queryText = "*[(System/EventID >= 1001 and System/EventID <= 1021) or (System/EventID >= 2001 and System/EventID <= 2020) or (System/EventID >= 3001 and System/EventID <= 3020)]";

        private readonly string m_machineName;

        public RemoteEventLogAccessor(string machineName)
        {
           m_machineName = machineName;
        }

        public List<byte[]> GetEventLog(out bool queryApi)
        {
            List<byte[]> result = new List<byte[]>();

            // The version checked is that of the machine running this code, not of m_machineName.
            if (Environment.OSVersion.Version.Major >= 6) //this works under Windows 2008 and higher; 
            {
                queryApi = true;    

                EventLogQuery query = new EventLogQuery(m_logName,PathType.LogName,m_queryText);
                // The session targets m_machineName, so the query runs against that machine's log
                // rather than the local one.
                query.Session = new EventLogSession(m_machineName);

                EventLogReader reader = new EventLogReader(query);                
                reader.BatchSize = m_readerBatchSize;

                EventRecord eventRecord = reader.ReadEvent();
                // ReadEvent returns null once the results are exhausted, which ends the loop.
                while (eventRecord != null)
                {
                    foreach (string serviceName in m_eventSourceNames)    //filter only our messages...
                    {
                        if (serviceName.Equals(eventRecord.ProviderName))
                        {
                            byte[] myEvent =  ObjectBinarySerializer.ObjectToByteArray(eventRecord);
                            result.Add(myEvent);
                            // Stopping at the first matching source adds each record at most once.
                            break;
                        }
                    }                    
                    eventRecord = reader.ReadEvent();
                }
            }
            else    //this works under windows 2003 - deals with local machine only
            {
                queryApi = false;    
                
                // This path applies no event ID filter, so every entry is read and matched on
                // Source alone.
                System.Diagnostics.EventLog eventLog = new System.Diagnostics.EventLog(m_logName, m_machineName);

                foreach (EventLogEntry msgEntry in eventLog.Entries)
                {
                    foreach (string serviceName in m_eventSourceNames)    //filter only our messages...
                    {
                        if (serviceName.Equals(msgEntry.Source))
                        {
                            byte[] myEvent = ObjectBinarySerializer.ObjectToByteArray(msgEntry);
                            result.Add(myEvent);
                            break;
                        }
                    }
                }
            }

            return result;
        }
    }
}
