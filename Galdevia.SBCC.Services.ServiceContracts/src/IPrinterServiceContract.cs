/*
 * Declares a SOAP web service contract for listing printers, creating, verifying and deleting
 * scheduled tasks, changing a process's priority, reading event logs and restarting services, plus
 * a two-value password-reset option enum. Each operation pairs a WebMethod message name with a
 * SOAP action made of the service namespace and that same name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Security.Permissions;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Galdevia.SBCC.Services.BusinessLogic.Entities;

namespace Galdevia.SBCC.Services.ServiceContracts
{
    public enum ResetPasswordOption
    {
        ResetByEmail,
        ResetByUsername
    }


    /// <summary>
    /// The WSDL advertises WS-I Basic Profile 1.1 conformance, so operations must keep distinct
    /// message names and document-style bindings.
    /// </summary>
    [WebService(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10",
    Name = "PrinterDiscoveryService",
    Description = "Galdevia SBCC Printer Discovery and Task Scheduler Service")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true, Name = "PrinterDiscoveryService")]
    public interface IPrinterServiceContract
    {
        /// <summary>
        /// The Action string becomes the SOAPAction header clients send, so renaming an operation
        /// means changing both attributes together.
        /// </summary>
        [SoapDocumentMethod(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/FindPrinters")]
        [WebMethod(MessageName="FindPrinters")]
        List<string> FindPrinters();

        [SoapDocumentMethod(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateSchedulerTask")]
        [WebMethod(MessageName = "CreateSchedulerTask")]
        void CreateSchedulerTask(ScheduleTask scheduleTask);

        [SoapDocumentMethod(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteSchedulerTask")]
        [WebMethod(MessageName = "DeleteSchedulerTask")]
        void DeleteSchedulerTask(ScheduleTask scheduleTask);

        [SoapDocumentMethod(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/VerifySchedulerTask")]
        [WebMethod(MessageName = "VerifySchedulerTask")]
        bool VerifySchedulerTask(ScheduleTask scheduleTask);

        [SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteAllSchedulerTasks")]
        [WebMethod(MessageName = "DeleteAllSchedulerTasks")]
        void DeleteAllSchedulerTasks(ScheduleTask scheduleTask);

        /// <summary>
        /// XmlSerializer sends the ProcessPriorityClass value as its member name, not its number.
        /// </summary>
        [SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/SetProcessPriority")]
        [WebMethod(MessageName = "SetProcessPriority")]
        void SetProcessPriority(Int32 pid, ProcessPriorityClass priority);

        /// <summary>
        /// In a document-style SOAP message, the out flag comes back as an extra element of the
        /// response, and each byte array travels as base64 text.
        /// </summary>
        [SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetEventLog")]
        [WebMethod(MessageName = "GetEventLog")]
        List<byte[]> GetEventLog(String machineName, out Boolean queryApi);

        [SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/RestartService")]
        [WebMethod(MessageName = "RestartService")]
        void RestartService(SystemServiceType service, String machineName);
    }
}
