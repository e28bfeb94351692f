/*
 * Writes call records to a data tier through its AddCall method and records the outcome on each
 * CallList object, so the caller can see which records were stored. Both batch methods check the
 * connection first and only log a critical event if it is down. The completed-call batch stamps or
 * clears persistence flags per record, leaving failed records ready to retry. The new-call batch
 * sets its flag only after a positive record ID. A single-record variant returns its result
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.RealTimeStatsEngine.DataTier;
using Galdevia.Sbcc.RTHelpers.Utilities;


namespace Galdevia.Sbcc.RealTimeStatsEngine.CallRecordPersistence
{
  public class CallRecordDataPersistence
  {
    public void WriteCompletedCallRecords(List<CallList> completedCallItems, DataAccessorDataAnalyzer dataTier)
    {
        // There is no try block in this method, so an exception from isConnected or AddCall passes
        // to the caller and stops the loop.
        if (dataTier.isConnected() == true)
        {
            RealtimeUtilities.BackGroundTraceSource.TraceEvent(TraceEventType.Verbose, 5000, "Writing Completed Call Records, data tier is connected");
            foreach (var call in completedCallItems)
            {
                RealtimeUtilities.BackGroundTraceSource.TraceData(TraceEventType.Verbose, 5001, call.CallListUID);
                
                bool success = dataTier.AddCall(call);
                if (success == true)
                {
                    //We dont want to re write this record
                    call.PersistedTimeStamp = DateTime.Now;
                    call.CompletedCallPersisted = true;
                }
                else
                {//clear the flag so we can retry next time round
                    // MinValue together with a false flag marks the record as not persisted, so a
                    // later pass writes it again.
                    call.PersistedTimeStamp = DateTime.MinValue;
                    call.CompletedCallPersisted = false;
                    RealtimeUtilities.BackGroundTraceSource.TraceData(TraceEventType.Verbose, 5001, "WriteCompletedCallRecords - failed to write CallId = " + call.CallID + " Call:istUID = " + call.CallListUID + " Setting PersistFalg to false to enable retry");
                }
            }
            
        }
        else
        {
            RealtimeUtilities.BackGroundTraceSource.TraceEvent(TraceEventType.Critical, 6000, "The data tier has lost connection");
        }
    }
    /// <summary>
    /// Used to write the final completed call record for unit tests
    /// </summary>
    public bool WriteCompletedCallRecord(CallList completedCallItems, DataAccessorDataAnalyzer dataTier)
    {
        // Stays false on an exception, so the caller sees the same result as a failed write.
        bool success = false;
        try
        {
            success = dataTier.AddCall(completedCallItems);
            if (success)
            {
                // This method never sets CompletedCallPersisted itself, so the trace is written
                // only if the flag was already true and the ID is positive.
                if (completedCallItems.CallListID > 0 && completedCallItems.CompletedCallPersisted == true)
                {
                    RealtimeUtilities.BackGroundTraceSource.TraceData(TraceEventType.Verbose, 5001, "Writing Completed Call Record CallId = " + completedCallItems.CallID + " Record ID = " + completedCallItems.CallListID + " CallGuidRef = " + completedCallItems.CallListUID);
                }
            }
            else
            { 
                //something went wrong we do not want a certain id
                completedCallItems.CallListID = 0;
            }
        }
        catch (Exception ex)
        {
            RealtimeUtilities.BackGroundTraceSource.TraceEvent(TraceEventType.Critical, 6000, "Writing Completed Call Record Ex = " + ex.Message);
            success = false;
        }
        return success;
    }
    public void WriteNewCallRecords(List<CallList> newCallItems, DataAccessorDataAnalyzer dataTier)
    {
        // An exception from any call ends the loop; records already handled keep their flags, and
        // later ones are left unflagged.
        try
        {
            if (dataTier.isConnected() == true)
            {
                RealtimeUtilities.BackGroundTraceSource.TraceEvent(TraceEventType.Verbose, 5000, "Writing New Call Records, data tier is connected");

                foreach (var call in newCallItems)
                {
                    RealtimeUtilities.BackGroundTraceSource.TraceData(TraceEventType.Verbose, 5001, call.CallListUID);
                    if (dataTier.AddCall(call))
                    {
                        // A successful AddCall alone does not set the flag; the record must also
                        // have a positive ID, for example 42 rather than 0. Failed records are
                        // left unchanged.
                        if (call.CallListID > 0)
                        {
                            call.NewCallPersisted = true;
                            call.NewCallPersistedTimeStamp = DateTime.Now;
                        }
                    }
                }
            }
            else
            {
                RealtimeUtilities.BackGroundTraceSource.TraceEvent(TraceEventType.Critical, 6000, "The data tier has lost connection");
            }
        }
        catch (Exception ex)
        {
            RealtimeUtilities.BackGroundTraceSource.TraceEvent(TraceEventType.Critical, 6000, "Writing Completed New - First Leg Call Record Ex = " + ex.Message);
        };
    }

  } //class CallRecordDataPersistence 

} //namespace CallRecordPersistence
