/*
 * Declares the delegate types for events raised from the database side. Several take ref
 * parameters, so a handler can write back an index, a value or a success flag, and the raiser
 * reads it once the call returns.
 */
using Galdevia.Sbcc.Calls;
using Galdevia.Sbcc.Connectors;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.Support;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.State;

namespace Galdevia.Sbcc.Database
{
    /*
     * These events are thrown internally from the database connector to be caught by
     * the relevant other part of the SBCC server.
     */
    public delegate void StandardEvent();
    public delegate void ReconnectToSessionEvent(int i);
    public delegate void StandardIntEvent(ref int value);
    public delegate void StandardIntBoolEvent(ref int value, ref bool condition);
    public delegate void StandardBoolEvent(ref bool value);
    public delegate void StandardBooleanEvent(bool value);    
    public delegate void ConnectorExtractedEvent(ICommonConnector connector);
    public delegate void ConnectorExtractionEvent(ICommonConnector connector, ref int index, ref bool success);
    /// <summary>
    /// Has the shape of ConnectorExtractionEvent plus a merge flag. Because index and success are
    /// passed by ref, each handler in a multicast chain sees the value the previous handler left.
    /// </summary>
    public delegate void ConnectorInitializeEvent(ICommonConnector connector, bool merge, ref int index, ref bool success);
    public delegate void ConnectorInitializedEvent(ICommonConnector connector);
    public delegate void ReconnectEvent();
    public delegate void ConnectionEvent(DatabaseConnectionEnumeration eventCause, string dataSource, string database, string version, string machine);
}
