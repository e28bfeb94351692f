/*
 * Lists connector kinds, with Unknown as 0. ICommonConnector.ConnectionType reports one of these
 * values.
 */
namespace Galdevia.Sbcc.Connectors
{
    public enum CommonConnectorEnumeration
    {
        Unknown,
        Private,
        CSTAXML,
        SBCCXML,
        DataPump,
        RTCEObject,
        RTCEXML,
        TransactionObject,
        True,
        False,
        Switch,
        ConnectorRealTimeObjectEncoder,
        IPOffice,
    }
}
