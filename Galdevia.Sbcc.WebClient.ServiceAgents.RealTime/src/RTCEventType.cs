/*
 * Lists eight real-time event kinds covering agent activity, calls, voicemail, line congestion and
 * stat resets.
 */
namespace Galdevia.Sbcc.WebClient.ServiceAgents
{
    public enum RTCEventType
    {
        AddAgentActivity,
        RemoveAgentActivity,
        AddCall,
        UpdateCall,
        VoicemailSelection,
        VoicemailStatus,
        LineCongestionStatus,
        ResetVolatileStats
    }

}
