using System;

using Galdevia.Sbcc.Connectors;
using Galdevia.Sbcc.Support;
using Galdevia.Sbcc.State;

namespace Galdevia.Sbcc.Database
{
    /*
    * These events are thrown internally from the database connector to be caught by
    * the relevant other part of the SBCC server.
    */
    
    public delegate void SBCCXMLEvent(string data);
    /// <summary>
    /// The data argument is the raw event text.
    /// </summary>
    public delegate void CSTAXMLEvent(string data);
    public delegate void DataPumpNotification(string data);
    /// <summary>
    /// The presented set comes with the event, so the handler can read which calls are currently
    /// presented.
    /// </summary>
    public delegate void UpdateDataEvent(bool monitoring, DateTime eventTime, object eventData, PresentedSet presented);
    /// <summary>
    /// Names the stored procedure that receives the XML. The result comes back through returnValue.
    /// </summary>
    public delegate void AddGenericXMLDataEvent(object XMLData, string storedProcedureName, ref int returnValue);
}
