using System;
using System.Collections.Generic;
using Galdevia.Sbcc.Calls;

namespace Galdevia.Sbcc.IPOffice.Sessions
{
    /// <summary>
    /// Turns the switch's call events into call notifications for the call encoder and keeps the
    /// calls of each switch (CallDecoder).
    /// </summary>
    public interface ICallDecoder
    {
        ICallEncoder CurrentCallEncoder { get; }
        bool SetCallEncoder(ICallEncoder value);
        bool ClearCalls(int switchIdentifier);
        bool ClearCall(int switchIdentifier, int callId);
        List<String> GetCalls(int switchIdentifier, bool includeDestroyed);
        List<SimpleCallData> GetCallsEx(int switchIdentifier, bool includeDestroyed);
        bool UpdateCallEvent(object sender, long transactionNumber, String callId, CallNotification notification, DateTime eventTime, bool destroying);
        bool RetrieveCallData(Int64 transactionValue, String callId, CallNotification notification, ref DateTime eventTime, bool destroying, ref object CallData);
        bool UpdateDisconnectCallEvent(object sender, Int64 transactionValue, String callId, CallNotification notification, DateTime eventTime, bool destroying);
    }
}
