/*
 * Receives CSTA snapshot callbacks and hands device snapshots to whoever is waiting for them,
 * while call data is only logged. Device data is matched by its serviceCrossRefID to an entry in
 * CSTAManager.SnapshotWaitObjects. That entry's data slot is filled and its wait event is then
 * set, so a thread blocked on that event can pick up the result. A device callback that cannot be
 * matched ends in a CSTAException.
 */
using System.Web.Services;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotCallback;
using System.Xml.Serialization;
using Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic;
using System.Diagnostics;

namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic
{
    [System.Web.Services.WebServiceBindingAttribute(ConformsTo = System.Web.Services.WsiProfiles.BasicProfile1_1)]
    [System.Web.Services.WebServiceAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-348/csta-wsdl/ed3", Name = "csta-service")]
    public class SnapshotCallbackService : System.Web.Services.Protocols.SoapHttpClientProtocol, ISnapshotCallbackInterface
    {
        #region ISnapshotCallbackInterface Members

        public void CSTASnapshotCallData(SnapshotCallResponseInfo[] SnapshotCallData)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTASnapshotCallData: " + SnapshotCallData.ToString());
        }

        public void CSTASnapshotDeviceData(SnapshotDeviceData SnapshotDeviceData)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTASnapshotDeviceData: " + SnapshotDeviceData.ToString());
            string snapshotKey = SnapshotDeviceData.serviceCrossRefID;
            // An empty or missing correlator cannot be matched to any waiter, so it is rejected
            // before the lookup.
            if (string.IsNullOrEmpty(snapshotKey))
                throw new Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CSTAException("Invalid snapshot correlator ID received in snapshot device data event");

            if (CSTAManager.SnapshotWaitObjects.ContainsKey(snapshotKey) &&
                CSTAManager.SnapshotWaitObjects[snapshotKey].WaitEvent != null)
            {
                // The data is stored before the event is set so that the woken waiter finds it
                // already in place.
                CSTAManager.SnapshotWaitObjects[snapshotKey].SnapshotData = SnapshotDeviceData;
                CSTAManager.SnapshotWaitObjects[snapshotKey].WaitEvent.Set();
            }
            else
            {
                throw new Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CSTAException("Unregistered snapshot correlator ID received in snapshot device data event");
            }
        }

        #endregion
    }   


}
