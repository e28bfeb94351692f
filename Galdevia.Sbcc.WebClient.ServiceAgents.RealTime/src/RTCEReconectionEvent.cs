/*
 * Declares a callback for reconnection notices that carries no data.
 */
namespace Galdevia.Sbcc.WebClient.ServiceAgents
{
    public delegate void RTCEReconnectionEvent();
}
