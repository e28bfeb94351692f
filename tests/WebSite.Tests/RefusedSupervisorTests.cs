using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace WebSite.Tests
{
    /// <summary>
    /// A supervisor the management service refuses (its user name is in use) is not created: the create wizard shows the
    /// web client's message for it and nothing is stored, neither a user nor the wizard's views.
    /// </summary>
    [Collection("site")]
    public class RefusedSupervisorTests
    {
        /// <summary>The site's text of a resource (web/App_GlobalResources/Resources.resx).</summary>
        private static string Resource(string name)
        {
            string resources = File.ReadAllText(Path.Combine(Site.Root, "Galdevia.SBCC.WebClient.FrontEnd", "web", "App_GlobalResources", "Resources.resx"));
            return Regex.Match(resources, "<data name=\"" + name + "\"[^>]*>\\s*<value>([^<]*)</value>").Groups[1].Value;
        }

        [Fact]
        public void SupervisorWithAUserNameInUseIsRefusedOnTheWizard()
        {
            int existingId;
            string existing = TestDatabase.CreateUser("wst-sup-", "pw", TestDatabase.SupervisorRole, out existingId);
            Browser admin = PageTests.LogOnAdministrator();
            const string views = "SELECT count(*) FROM tblSupervisorView WHERE SupervisorId < 0 OR SupervisorId = @p0";
            long viewsBefore = (long)TestDatabase.Scalar(views, existingId);
            admin.Get("/Management/Supervisors/CreateSupervisor.aspx");

            // the wizard's steps (account, queues, views with their default names, historical), then Finish
            const string wizard = "ctl00$mainContent$WizardCtrl$";
            admin.Post(wizard + "UserName", existing, wizard + "Password", "pw1", wizard + "ConfirmPassword", "pw1",
                wizard + "FullName", "Second Supervisor", wizard + "Extension", "5556", wizard + "Email", "second-" + existing + "@example.test",
                wizard + "StartNavigationTemplateContainerID$StartNextButton", "Next");
            admin.Post(wizard + "StepNavigationTemplateContainerID$StepNextButton", "Next");
            admin.Post(wizard + "StepNavigationTemplateContainerID$StepNextButton", "Next");
            admin.Post(wizard + "FinishNavigationTemplateContainerID$FinishButton", "Finish");

            Assert.EndsWith("/Management/Supervisors/CreateSupervisor.aspx", admin.Url);
            Assert.Contains(Resource("CONTROLLER_ERROR_3"), admin.Html);
            Assert.Equal(1L, TestDatabase.Scalar("SELECT count(*) FROM tblUser WHERE Username = @p0", existing));
            Assert.Equal(viewsBefore, TestDatabase.Scalar(views, existingId));
        }
    }
}
