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
            case "logoff":
                ManagementServiceManager.Logout();
                return "logged off";
            case "createsupervisor":
                Supervisor created = new Supervisor { Username = q["name"], Password = "hash", FullName = "Web Supervisor", Email = q["name"] + "@example.test", Enabled = true };
                SupervisorResponse response = ManagementServiceManager.CreateSupervisor(created);
                return response.CreateSupervisorResponse + " " + response.SupervisorId;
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
