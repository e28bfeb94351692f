/*
 * Declares the SOAP contract of the Historical Reporting Service, covering saved report parameter
 * sets, report output as bytes or a path, scheduled reports, last-run records, maintenance tasks,
 * report connection sizes, a restart and CLI lookup. The interface holds no state and only fixes
 * the wire contract. Every SOAPAction is the service namespace followed by '/' and a MessageName
 * equal to the method name. ParameterStyle Default defers to the implementing class's
 * SoapDocumentService setting, which is Wrapped when none is given. XmlSerializer reads and writes
 * the entity types from the BusinessLogic.Entities namespace.
 */
using System;
using System.Collections.Generic;
using System.Web.Services;
using System.ComponentModel;
using System.Web.Services.Description;
using Galdevia.SBCC.Services.BusinessLogic.Entities;

namespace Galdevia.SBCC.Services.ServiceContracts
{
    /// <summary>
    /// Service Contract for access to the HistoricalReportService 
    /// </summary>
    [System.Web.Services.WebServiceBinding(ConformsTo = System.Web.Services.WsiProfiles.BasicProfile1_1, EmitConformanceClaims = true, Name = "HistoricalReportingService")]
    [System.Web.Services.WebService(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Name = "HistoricalReportingService", Description = "Galdevia SBCC Historical Reporting Service")]
    public interface IHistoricalReportingServiceContract
    {
        /// <summary>
        /// This operation takes the saved set's id together with a user id and returns a
        /// ReportSavedParameters. SaveReportParameters, UpdateReportParameters and both report
        /// output operations accept that same type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/LoadSavedReportParameterSet", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        [System.Web.Services.WebMethod(MessageName = "LoadSavedReportParameterSet")]
        ReportSavedParameters LoadSavedReportParameterSet(int reportParameterId, int userId);

        /// <summary>
        /// Unlike the saved-set loader, this operation takes only a report id and no user id, and
        /// it returns a ReportParameters rather than a ReportSavedParameters.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/LoadStandardReportParameterDataset", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        [System.Web.Services.WebMethod(MessageName = "LoadStandardReportParameterDataset")]
        ReportParameters LoadStandardReportParameterDataset(int reportId);
        /// <summary>
        /// As an example, this operation's SOAPAction is the service namespace plus '/ListReports'.
        /// Changing that string changes the header clients must send.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ListReports", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        [System.Web.Services.WebMethod(MessageName = "ListReports")]
        ReportList ListReports(int userId);
        /// <summary>
        /// The ReportTargets value arrives as the first element of the wrapped request. The
        /// returned List of MultiValueParameter is serialized as an XML array.
        /// </summary>
        [System.Web.Services.WebMethod(MessageName = "GetTargetValues")]
        [System.Web.Services.Protocols.SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetTargetValues", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        List<MultiValueParameter> GetTargetValues(ReportTargets target, int userId);
        /// <summary>
        /// This operation returns the same MultiValueParameter list type as GetTargetValues and
        /// GetAllTargets, so one client-side reader can handle all three results.
        /// </summary>
        [System.Web.Services.WebMethod(MessageName = "GetAllSupervisors")]
        [System.Web.Services.Protocols.SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetAllSupervisors", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        List<MultiValueParameter> GetAllSupervisors(int userId);

        /// <summary>
        /// Unlike GetTargetValues and GetAllSupervisors, this operation takes no user id, so its
        /// request body is an empty wrapper element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetAllTargets", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        [System.Web.Services.WebMethod(MessageName = "GetAllTargets")]
        List<MultiValueParameter> GetAllTargets();


        /// <summary>
        /// This operation is also parameterless, but it returns ReportTargetFilter items instead of
        /// MultiValueParameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetTargetFilters", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        [System.Web.Services.WebMethod(MessageName = "GetTargetFilters")]
        List<ReportTargetFilter> GetTargetFilters();

        /// <summary>
        /// The byte array travels as base64 text inside the SOAP response, which makes it about a
        /// third larger on the wire. For example, 3 MB of report output becomes roughly 4 MB of
        /// XML.
        /// </summary>
        [System.Web.Services.WebMethod(MessageName = "GetReportFileContent")]
        [System.Web.Services.Protocols.SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetReportFileContent", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        byte[] GetReportFileContent(ReportSavedParameters reportParameterObject, string connectionId, int priority);
        /// <summary>
        /// This operation takes the same three inputs as GetReportFileContent but returns a string
        /// in place of the file bytes.
        /// </summary>
        [System.Web.Services.WebMethod(MessageName = "GetReportFilePath")]
        [System.Web.Services.Protocols.SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetReportFilePath", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        string GetReportFilePath(ReportSavedParameters reportParameterObject, string connectionId, int priority);
        /// <summary>
        /// This operation is parameterless and returns a string. Every connectionId parameter in
        /// this contract is typed as string too.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/InitializeReportFileContent", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        [System.Web.Services.WebMethod(MessageName = "InitializeReportFileContent")]
        string InitializeReportFileContent();
        /// <summary>
        /// OneWay is not set, so even though this operation returns nothing, the caller still waits
        /// for an empty reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CancelReportFileContent", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        [System.Web.Services.WebMethod(MessageName = "CancelReportFileContent")]
        void CancelReportFileContent(string connectionId);

        /// <summary>
        /// This operation and GetReportConnectionActiveSize take no input and return a plain int.
        /// </summary>
        [System.Web.Services.WebMethod(MessageName = "GetReportConnectionQueueSize")]
        [System.Web.Services.Protocols.SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetReportConnectionQueueSize", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        int GetReportConnectionQueueSize();

        [System.Web.Services.WebMethod(MessageName = "GetReportConnectionActiveSize")]
        [System.Web.Services.Protocols.SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetReportConnectionActiveSize", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        int GetReportConnectionActiveSize();


        /// <summary>
        /// SaveReportParameters returns an int, whereas UpdateReportParameters returns nothing.
        /// Both take a single ReportSavedParameters, which becomes one wrapped element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/SaveReportParameters", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        [System.Web.Services.WebMethod(MessageName = "SaveReportParameters")]
        int SaveReportParameters(ReportSavedParameters reportSavedParameters);
        [System.Web.Services.Protocols.SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateReportParameters", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        [System.Web.Services.WebMethod(MessageName = "UpdateReportParameters")]
        void UpdateReportParameters(ReportSavedParameters reportUpdateParameters);
        /// <summary>
        /// This operation takes the same id pair as LoadSavedReportParameterSet, in the same order,
        /// and returns an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteSavedReport", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        [System.Web.Services.WebMethod(MessageName = "DeleteSavedReport")]
        int DeleteSavedReport(int reportParameterId, int userId);

        /// <summary>
        /// The List of string results is serialized as an array of string elements inside the
        /// response wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetReportFormats", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        [System.Web.Services.WebMethod(MessageName = "GetReportFormats")]
        List<string> GetReportFormats(int userId);

        /// <summary>
        /// UpdateScheduleProperties sends a whole ScheduledReport, the same type that
        /// GetScheduledReports and GetScheduleProperties return.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateScheduleProperties", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        [System.Web.Services.WebMethod(MessageName = "UpdateScheduleProperties")]
        void UpdateScheduleProperties(ScheduledReport scheduledReport);

        /// <summary>
        /// This operation is keyed by a user id, while GetScheduleProperties takes only a scheduled
        /// report id.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetScheduledReports", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        [System.Web.Services.WebMethod(MessageName = "GetScheduledReports")]
        List<ScheduledReport> GetScheduledReports(int userId);

        [System.Web.Services.Protocols.SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetScheduleProperties", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        [System.Web.Services.WebMethod(MessageName = "GetScheduleProperties")]
        ScheduledReport GetScheduleProperties(int scheduledReportId);

        /// <summary>
        /// This is the user-keyed counterpart of GetAllLastRunTasks, which takes no parameter and
        /// returns the same LastRunReport element type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetLastRunReports", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        [System.Web.Services.WebMethod(MessageName = "GetLastRunReports")]
        List<LastRunReport> GetLastRunReports(int userId);

        [System.Web.Services.WebMethod(MessageName = "GetAllLastRunTasks")]
        [System.Web.Services.Protocols.SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetAllLastRunTasks", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        List<LastRunReport> GetAllLastRunTasks();

        /// <summary>
        /// AddLastRunReport accepts the LastRunReport type that the two operations above return,
        /// and it replies with an empty response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/AddLastRunReport", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        [System.Web.Services.WebMethod(MessageName = "AddLastRunReport")]
        void AddLastRunReport(LastRunReport lastRunReport);

        /// <summary>
        /// SetMaintenanceProperties is the only maintenance operation here that returns an int.
        /// GetMaintenanceProperties and DeleteMaintenance take an int task id instead.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/SetMaintenanceProperties", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        [System.Web.Services.WebMethod(MessageName = "SetMaintenanceProperties")]
        int SetMaintenanceProperties(MaintenanceTask maintenanceTask);

        [System.Web.Services.Protocols.SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetMaintenanceTasks", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        [System.Web.Services.WebMethod(MessageName = "GetMaintenanceTasks")]
        List<MaintenanceTask> GetMaintenanceTasks();

        [System.Web.Services.WebMethod(MessageName = "GetMaintenanceProperties")]
        [System.Web.Services.Protocols.SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetMaintenanceProperties", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        MaintenanceTask GetMaintenanceProperties(int taskId);

        [System.Web.Services.Protocols.SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteMaintenance", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        [System.Web.Services.WebMethod(MessageName = "DeleteMaintenance")]
        void DeleteMaintenance(int taskId);

        /// <summary>
        /// Restart takes nothing and returns nothing, yet as a request-response operation it still
        /// produces a reply message.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/Restart", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        [System.Web.Services.WebMethod(MessageName = "Restart")]
        void Restart();
        /// <summary>
        /// The whole CLIParameters object is sent as one element of the wrapped request, and the
        /// result comes back as a serialized list of CLI.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetCLIs", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        [System.Web.Services.WebMethod(MessageName = "GetCLIs")]
        List<CLI> GetCLIs(CLIParameters parameters);
    }
}
