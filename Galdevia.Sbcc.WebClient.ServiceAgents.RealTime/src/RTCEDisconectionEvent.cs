/*
 * Declares the callback for disconnection notices, passing an RTCEventType value.
 */
namespace Galdevia.Sbcc.WebClient.ServiceAgents
{
    public delegate void RTCEDisconnectionEvent(RTCEventType disconnectionType);
}
