<%@ WebHandler Language="C#" Class="Jobs" %>
// Test page of tests/WebClient.Tests: runs one web client job per request through the managers, as the pages
// call them (in an ASP.NET request with a session), and writes the result as text.
using System;
using System.Linq;
using System.Security;
using System.Web;
using System.Web.SessionState;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using RealtimeStats = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

public class Jobs : IHttpHandler, IRequiresSessionState
{
    public bool IsReusable { get { return false; } }

    private static SecureString Secure(string text)
    {
        SecureString secure = new SecureString();
        foreach (char c in text ?? string.Empty) secure.AppendChar(c);
        return secure;
    }

    public void ProcessRequest(HttpContext context)
    {
        HttpRequest q = context.Request;
        context.Response.ContentType = "text/plain";
        try
        {
            context.Response.Write(Run(q["job"], q));
        }
        catch (ServiceException e)
        {
            context.Response.Write("ServiceException " + e.Type);
        }
    }

    private static string Run(string job, HttpRequest q)
    {
        switch (job)
        {
            case "logon":
                UserBase user = ManagementServiceManager.GetLoginRoles(q["user"], Secure(q["hash"]));
                return user.UserId + " " + user.LicensedUserRole + " " + (SessionState.ManagementServiceAgent != null);
            case "superadmincreated":
                // asked by the log-on page before anyone is logged on (the manager's anonymous agent)
                return ManagementServiceManager.IsSuperAdminCreated().Created.ToString();
            case "logoff":
                ManagementServiceManager.Logout();
                return "logged off";
            case "createsupervisor":
                Supervisor created = new Supervisor { Username = q["name"], Password = "hash", FullName = "Web Supervisor", Email = q["email"] ?? q["name"] + "@example.test", Enabled = true };
                SupervisorResponse response = ManagementServiceManager.CreateSupervisor(created);
                return response.CreateSupervisorResponse + " " + response.SupervisorId;
            case "createwallboarduser":
                WallboardUserResponse wallboard = ManagementServiceManager.CreateWallboardUser(new WallboardUser { Username = q["name"], Password = "hash", UserRole = UserRole.Wallboard });
                return wallboard.CreateWallboardUserResponse + " " + wallboard.WallboardUserId;
            case "createsuperadmin":
                // the create page's call on a new installation (the manager's anonymous agent)
                SuperAdmin admin = new SuperAdmin { Username = q["name"], Password = "hash", FullName = "Web Administrator", Email = q["email"] };
                SuperAdminResponse adminResponse = ManagementServiceManager.CreateSuperAdmin(admin);
                return adminResponse.CreateSuperAdminResponse + " " + adminResponse.SuperAdminId;
            case "supervisors":
                return string.Join("\n", ManagementServiceManager.ListAllSupervisors(false).Select(s => s.UserId + " " + s.Username + " " + s.FullName));
            case "renamesupervisor":
                Supervisor supervisor = ManagementServiceManager.ListAllSupervisors(false).Single(s => s.UserId == int.Parse(q["id"]));
                supervisor.FullName = q["fullname"];
                return ManagementServiceManager.UpdateSupervisor(supervisor).CreateSupervisorResponse + " " + ManagementServiceManager.GetSupervisor(supervisor).SupervisorDetails.FullName;
            case "huntgroups":
                return string.Join("\n", ManagementServiceManager.GetHuntGroups().Select(h => h.HuntGroupId + " " + h.Name));
            case "agents":
                return string.Join("\n", ManagementServiceManager.ListAllCSRs().Select(a => a.UserId + " " + a.Username));
            case "renameagent":
                CSR agent = ManagementServiceManager.GetCSR(int.Parse(q["id"]));
                agent.FullName = q["fullname"];
                return ManagementServiceManager.UpdateCSR(agent).CreateCSRResponse + " " + ManagementServiceManager.GetCSR(agent.UserId).FullName;
            case "reports":
                ReportListRows rows = new ReportListRows(HistoricalReportManager.ListReports(q["user"], Secure(q["hash"]), int.Parse(q["userid"])));
                return rows.Text;
            case "realtimeview":
                // a hunt group view's statistic registered with the manager, which updates it from the real-time
                // service on its own thread; read back once an update has come
                RealtimeStatisticsManager manager = RealtimeStatisticsManager.Instance;
                manager.Start(HttpRuntime.AppDomainAppPath);
                RealtimeStats.StatRequest request = new RealtimeStats.StatRequest();
                request.StatId = short.Parse(q["stat"]);
                request.StatGroupId = RealtimeStats.StatGroup.Huntgroup;
                request.CallType = RealtimeStats.CallStatType.Incoming;
                request.TargetId = int.Parse(q["huntgroup"]);
                Guid id = manager.AddViewerStatistics(new System.Collections.Generic.List<RealtimeStats.StatRequest> { request }, int.Parse(q["view"]),
                    RealtimeViewComponent.ViewComponent.HuntGroups, int.Parse(q["userid"]), 1000).RegistrationId;
                DateTime deadline = DateTime.Now.AddSeconds(30);
                RealtimeStatisticsManager.GetStatisticsResponse statistics = manager.GetViewerStatistics(id, 1000);
                while (!statistics.IsValid && DateTime.Now < deadline)
                {
                    System.Threading.Thread.Sleep(250);
                    statistics = manager.GetViewerStatistics(id, 1000);
                }
                manager.RemoveViewerStatistics(id);
                return statistics.IsValid
                    ? string.Join("\n", statistics.ViewerStatistics.StatisticsResult.Select(r => r.StatID + " " + r.TargetId + " " + r.StatValue))
                    : "no update";
            case "cstainitialize":
                // as WebController.InitializeCSTA: the manager connects the service to the device on its own thread
                CSTAIntegrationServiceManager.Initialize(q["host"], q["user"], Secure(q["password"]));
                DateTime until = DateTime.Now.AddSeconds(30);
                while (CSTAIntegrationServiceManager.InitializeDuration == TimeSpan.Zero && CSTAIntegrationServiceManager.InitializeException == null && DateTime.Now < until)
                {
                    System.Threading.Thread.Sleep(100);
                }
                return CSTAIntegrationServiceManager.InitializeException != null ? CSTAIntegrationServiceManager.InitializeException.Message
                    : CSTAIntegrationServiceManager.InitializeDuration != TimeSpan.Zero ? "initialized" : "not initialized";
            case "cstaagent":
                CSTAIntegrationServiceManager.LoginAgent(q["extension"], bool.Parse(q["on"]));
                CSTAIntegrationServiceManager.SetDoNotDisturbAgent(q["extension"], bool.Parse(q["on"]));
                return "done";
            default:
                return "unknown job";
        }
    }

    private sealed class ReportListRows
    {
        public readonly string Text;

        public ReportListRows(Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ReportList list)
        {
            Text = string.Join("\n", list.StandardReports.Select(r => r.ReportID + " " + r.ReportTitle));
        }
    }
}
