#pragma warning disable 1591

namespace Galdevia.SBCC.Services.printerDiscoveryService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PrinterDiscoveryService", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public class PrinterDiscoveryService : Microsoft.Web.Services3.WebServicesClientProtocol {
        
        private System.Threading.SendOrPostCallback FindPrintersOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateSchedulerTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteSchedulerTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback VerifySchedulerTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteAllSchedulerTasksOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetProcessPriorityOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEventLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback RestartServiceOperationCompleted;
        
        public PrinterDiscoveryService() {
            this.Url = "soap.tcp://localhost:8140/SBCCPrinterDiscovery";
        }
        
        public event FindPrintersCompletedEventHandler FindPrintersCompleted;
        
        public event CreateSchedulerTaskCompletedEventHandler CreateSchedulerTaskCompleted;
        
        public event DeleteSchedulerTaskCompletedEventHandler DeleteSchedulerTaskCompleted;
        
        public event VerifySchedulerTaskCompletedEventHandler VerifySchedulerTaskCompleted;
        
        public event DeleteAllSchedulerTasksCompletedEventHandler DeleteAllSchedulerTasksCompleted;
        
        public event SetProcessPriorityCompletedEventHandler SetProcessPriorityCompleted;
        
        public event GetEventLogCompletedEventHandler GetEventLogCompleted;
        
        public event RestartServiceCompletedEventHandler RestartServiceCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/FindPrinters", RequestNamespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", ResponseNamespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] FindPrinters() {
            object[] results = this.Invoke("FindPrinters", new object[0]);
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BeginFindPrinters(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FindPrinters", new object[0], callback, asyncState);
        }
        
        public string[] EndFindPrinters(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        public void FindPrintersAsync() {
            this.FindPrintersAsync(null);
        }
        
        public void FindPrintersAsync(object userState) {
            if ((this.FindPrintersOperationCompleted == null)) {
                this.FindPrintersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindPrintersOperationCompleted);
            }
            this.InvokeAsync("FindPrinters", new object[0], this.FindPrintersOperationCompleted, userState);
        }
        
        private void OnFindPrintersOperationCompleted(object arg) {
            if ((this.FindPrintersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindPrintersCompleted(this, new FindPrintersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateSchedulerTask", RequestNamespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", ResponseNamespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CreateSchedulerTask(ScheduleTask scheduleTask) {
            this.Invoke("CreateSchedulerTask", new object[] {
                        scheduleTask});
        }
        
        public System.IAsyncResult BeginCreateSchedulerTask(ScheduleTask scheduleTask, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateSchedulerTask", new object[] {
                        scheduleTask}, callback, asyncState);
        }
        
        public void EndCreateSchedulerTask(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void CreateSchedulerTaskAsync(ScheduleTask scheduleTask) {
            this.CreateSchedulerTaskAsync(scheduleTask, null);
        }
        
        public void CreateSchedulerTaskAsync(ScheduleTask scheduleTask, object userState) {
            if ((this.CreateSchedulerTaskOperationCompleted == null)) {
                this.CreateSchedulerTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateSchedulerTaskOperationCompleted);
            }
            this.InvokeAsync("CreateSchedulerTask", new object[] {
                        scheduleTask}, this.CreateSchedulerTaskOperationCompleted, userState);
        }
        
        private void OnCreateSchedulerTaskOperationCompleted(object arg) {
            if ((this.CreateSchedulerTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateSchedulerTaskCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteSchedulerTask", RequestNamespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", ResponseNamespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteSchedulerTask(ScheduleTask scheduleTask) {
            this.Invoke("DeleteSchedulerTask", new object[] {
                        scheduleTask});
        }
        
        public System.IAsyncResult BeginDeleteSchedulerTask(ScheduleTask scheduleTask, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteSchedulerTask", new object[] {
                        scheduleTask}, callback, asyncState);
        }
        
        public void EndDeleteSchedulerTask(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void DeleteSchedulerTaskAsync(ScheduleTask scheduleTask) {
            this.DeleteSchedulerTaskAsync(scheduleTask, null);
        }
        
        public void DeleteSchedulerTaskAsync(ScheduleTask scheduleTask, object userState) {
            if ((this.DeleteSchedulerTaskOperationCompleted == null)) {
                this.DeleteSchedulerTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteSchedulerTaskOperationCompleted);
            }
            this.InvokeAsync("DeleteSchedulerTask", new object[] {
                        scheduleTask}, this.DeleteSchedulerTaskOperationCompleted, userState);
        }
        
        private void OnDeleteSchedulerTaskOperationCompleted(object arg) {
            if ((this.DeleteSchedulerTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteSchedulerTaskCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/VerifySchedulerTask", RequestNamespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", ResponseNamespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool VerifySchedulerTask(ScheduleTask scheduleTask) {
            object[] results = this.Invoke("VerifySchedulerTask", new object[] {
                        scheduleTask});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginVerifySchedulerTask(ScheduleTask scheduleTask, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("VerifySchedulerTask", new object[] {
                        scheduleTask}, callback, asyncState);
        }
        
        public bool EndVerifySchedulerTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void VerifySchedulerTaskAsync(ScheduleTask scheduleTask) {
            this.VerifySchedulerTaskAsync(scheduleTask, null);
        }
        
        public void VerifySchedulerTaskAsync(ScheduleTask scheduleTask, object userState) {
            if ((this.VerifySchedulerTaskOperationCompleted == null)) {
                this.VerifySchedulerTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVerifySchedulerTaskOperationCompleted);
            }
            this.InvokeAsync("VerifySchedulerTask", new object[] {
                        scheduleTask}, this.VerifySchedulerTaskOperationCompleted, userState);
        }
        
        private void OnVerifySchedulerTaskOperationCompleted(object arg) {
            if ((this.VerifySchedulerTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VerifySchedulerTaskCompleted(this, new VerifySchedulerTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteAllSchedulerTasks", RequestNamespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", ResponseNamespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteAllSchedulerTasks(ScheduleTask scheduleTask) {
            this.Invoke("DeleteAllSchedulerTasks", new object[] {
                        scheduleTask});
        }
        
        public System.IAsyncResult BeginDeleteAllSchedulerTasks(ScheduleTask scheduleTask, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteAllSchedulerTasks", new object[] {
                        scheduleTask}, callback, asyncState);
        }
        
        public void EndDeleteAllSchedulerTasks(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void DeleteAllSchedulerTasksAsync(ScheduleTask scheduleTask) {
            this.DeleteAllSchedulerTasksAsync(scheduleTask, null);
        }
        
        public void DeleteAllSchedulerTasksAsync(ScheduleTask scheduleTask, object userState) {
            if ((this.DeleteAllSchedulerTasksOperationCompleted == null)) {
                this.DeleteAllSchedulerTasksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteAllSchedulerTasksOperationCompleted);
            }
            this.InvokeAsync("DeleteAllSchedulerTasks", new object[] {
                        scheduleTask}, this.DeleteAllSchedulerTasksOperationCompleted, userState);
        }
        
        private void OnDeleteAllSchedulerTasksOperationCompleted(object arg) {
            if ((this.DeleteAllSchedulerTasksCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteAllSchedulerTasksCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/SetProcessPriority", RequestNamespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", ResponseNamespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetProcessPriority(int pid, ProcessPriorityClass priority) {
            this.Invoke("SetProcessPriority", new object[] {
                        pid,
                        priority});
        }
        
        public System.IAsyncResult BeginSetProcessPriority(int pid, ProcessPriorityClass priority, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetProcessPriority", new object[] {
                        pid,
                        priority}, callback, asyncState);
        }
        
        public void EndSetProcessPriority(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void SetProcessPriorityAsync(int pid, ProcessPriorityClass priority) {
            this.SetProcessPriorityAsync(pid, priority, null);
        }
        
        public void SetProcessPriorityAsync(int pid, ProcessPriorityClass priority, object userState) {
            if ((this.SetProcessPriorityOperationCompleted == null)) {
                this.SetProcessPriorityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetProcessPriorityOperationCompleted);
            }
            this.InvokeAsync("SetProcessPriority", new object[] {
                        pid,
                        priority}, this.SetProcessPriorityOperationCompleted, userState);
        }
        
        private void OnSetProcessPriorityOperationCompleted(object arg) {
            if ((this.SetProcessPriorityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetProcessPriorityCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetEventLog", RequestNamespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", ResponseNamespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public byte[][] GetEventLog(string machineName) {
            object[] results = this.Invoke("GetEventLog", new object[] {
                        machineName});
            return ((byte[][])(results[0]));
        }
        
        public System.IAsyncResult BeginGetEventLog(string machineName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEventLog", new object[] {
                        machineName}, callback, asyncState);
        }
        
        public byte[][] EndGetEventLog(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[][])(results[0]));
        }
        
        public void GetEventLogAsync(string machineName) {
            this.GetEventLogAsync(machineName, null);
        }
        
        public void GetEventLogAsync(string machineName, object userState) {
            if ((this.GetEventLogOperationCompleted == null)) {
                this.GetEventLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventLogOperationCompleted);
            }
            this.InvokeAsync("GetEventLog", new object[] {
                        machineName}, this.GetEventLogOperationCompleted, userState);
        }
        
        private void OnGetEventLogOperationCompleted(object arg) {
            if ((this.GetEventLogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEventLogCompleted(this, new GetEventLogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/RestartService", RequestNamespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", ResponseNamespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RestartService(SystemServiceType service, string machineName) {
            this.Invoke("RestartService", new object[] {
                        service,
                        machineName});
        }
        
        public System.IAsyncResult BeginRestartService(SystemServiceType service, string machineName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RestartService", new object[] {
                        service,
                        machineName}, callback, asyncState);
        }
        
        public void EndRestartService(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void RestartServiceAsync(SystemServiceType service, string machineName) {
            this.RestartServiceAsync(service, machineName, null);
        }
        
        public void RestartServiceAsync(SystemServiceType service, string machineName, object userState) {
            if ((this.RestartServiceOperationCompleted == null)) {
                this.RestartServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRestartServiceOperationCompleted);
            }
            this.InvokeAsync("RestartService", new object[] {
                        service,
                        machineName}, this.RestartServiceOperationCompleted, userState);
        }
        
        private void OnRestartServiceOperationCompleted(object arg) {
            if ((this.RestartServiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RestartServiceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public class ScheduleTask {
        
        private string taskNameField;
        
        private string taskExecutableField;
        
        private int taskIDField;
        
        private string taskDescriptionField;
        
        private string startTimeField;
        
        private int frequencyField;
        
        private int weeklyDayOfWeekField;
        
        private int monthlyOptionField;
        
        private int monthlyDayOfMonthField;
        
        private int monthlyOccurenceField;
        
        private int monthlyDayOfWeekField;
        
        public string TaskName {
            get {
                return this.taskNameField;
            }
            set {
                this.taskNameField = value;
            }
        }
        
        public string TaskExecutable {
            get {
                return this.taskExecutableField;
            }
            set {
                this.taskExecutableField = value;
            }
        }
        
        public int TaskID {
            get {
                return this.taskIDField;
            }
            set {
                this.taskIDField = value;
            }
        }
        
        public string TaskDescription {
            get {
                return this.taskDescriptionField;
            }
            set {
                this.taskDescriptionField = value;
            }
        }
        
        public string StartTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
            }
        }
        
        public int Frequency {
            get {
                return this.frequencyField;
            }
            set {
                this.frequencyField = value;
            }
        }
        
        public int WeeklyDayOfWeek {
            get {
                return this.weeklyDayOfWeekField;
            }
            set {
                this.weeklyDayOfWeekField = value;
            }
        }
        
        public int MonthlyOption {
            get {
                return this.monthlyOptionField;
            }
            set {
                this.monthlyOptionField = value;
            }
        }
        
        public int MonthlyDayOfMonth {
            get {
                return this.monthlyDayOfMonthField;
            }
            set {
                this.monthlyDayOfMonthField = value;
            }
        }
        
        public int MonthlyOccurence {
            get {
                return this.monthlyOccurenceField;
            }
            set {
                this.monthlyOccurenceField = value;
            }
        }
        
        public int MonthlyDayOfWeek {
            get {
                return this.monthlyDayOfWeekField;
            }
            set {
                this.monthlyDayOfWeekField = value;
            }
        }
    }
}

#pragma warning restore 1591
