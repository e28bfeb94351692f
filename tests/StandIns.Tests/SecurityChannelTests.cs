/*
 * Builds a throwaway ASMX site around ProbeService for each test, starts it with scripts/site.sh,
 * and stops it again in Dispose. Each call goes through a ProxyFactory proxy built from
 * UserNameSecurityData. The site's web.config registers ProbeTokenManager for UsernameToken and
 * adds the WSE policy extension, so the service's policy checks every call's token before WhoAmI
 * runs. WhoAmI returns the authenticated identity's name, which the test compares with the user it
 * sent.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Web.Services;
using System.Xml;
using Galdevia.SBCC.Security;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Security.Tokens;
using Xunit;

/// <summary>
/// The web client's way into the ASMX services: a WCF proxy from 054's ProxyFactory, whose channel adds the
/// user's WS-Security UsernameToken, calling a service with the "usernameTokenPolicy" that checks it through its
/// UsernameTokenManager. The service here is a small one of this test, served from a temporary site folder
/// through scripts/site.sh on port 9151.
/// </summary>
public class SecurityChannelTests : IDisposable
{
    private const int Port = 9151;
    /// <summary>
    /// Fixed per port; a folder left from an earlier run is deleted first.
    /// </summary>
    private readonly string m_site = Path.Combine(Path.GetTempPath(), "standins-tests-site-" + Port);
    private static readonly string s_root = FindRoot();

    public SecurityChannelTests()
    {
        if (Directory.Exists(m_site)) Directory.Delete(m_site, true);
        Directory.CreateDirectory(Path.Combine(m_site, "bin"));
        // Every assembly and assembly config of the test run goes into the site's bin, so the site
        // can load ProbeService and ProbeTokenManager from StandIns.Tests.
        foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
        {
            if (file.EndsWith(".dll") || file.EndsWith(".dll.config"))
                File.Copy(file, Path.Combine(m_site, "bin", Path.GetFileName(file)));
        }
        File.WriteAllText(Path.Combine(m_site, "Probe.asmx"), "<%@ WebService Language=\"C#\" Class=\"ProbeService, StandIns.Tests\" %>");
        // Registers ProbeTokenManager as the UsernameToken manager and adds the WSE
        // PolicyExtension to the site's ASMX calls in the High group.
        File.WriteAllText(Path.Combine(m_site, "web.config"),
            "<?xml version=\"1.0\"?><configuration><configSections><section name=\"microsoft.web.services3\" " +
            "type=\"Microsoft.Web.Services3.Configuration.WebServicesConfiguration, Microsoft.Web.Services3\" /></configSections>" +
            "<microsoft.web.services3><security><securityTokenManager><add localName=\"UsernameToken\" type=\"ProbeTokenManager, StandIns.Tests\" />" +
            "</securityTokenManager></security></microsoft.web.services3><system.web><webServices><soapExtensionTypes>" +
            "<add type=\"Microsoft.Web.Services3.PolicyExtension, Microsoft.Web.Services3\" priority=\"1\" group=\"High\" />" +
            "</soapExtensionTypes></webServices></system.web></configuration>");
        Site("");
    }

    public void Dispose()
    {
        Site(" stop");
    }

    [Fact]
    public void UserOfTheChannelIsAuthenticatedAndAWrongPasswordIsRefused()
    {
        // alice with the matching password gets her own name back; a wrong password comes back as
        // a SOAP fault naming SecurityFault, and a call with no identity at all is faulted too.
        Assert.Equal("alice", Call("alice", "alice-secret"));
        FaultException refused = Assert.ThrowsAny<FaultException>(() => Call("alice", "wrong"));
        Assert.Contains("SecurityFault", refused.Message);
        Assert.ThrowsAny<FaultException>(() => Call(null, null));
    }

    private static string Call(string user, string password)
    {
        UserNameSecurityData data = new UserNameSecurityData { BrowserSessionId = "s1" };
        // With a null user, the security data is left without an Identity.
        if (user != null) data.Identity = new UserIdentity(user, password);
        ProbeClient client = ProxyFactory.CreateProxy<ProbeClient, IProbe>("http://127.0.0.1:" + Port + "/Probe.asmx", data);
        try
        {
            return client.WhoAmI();
        }
        finally
        {
            // Abort tears the channel down without the exchange that Close needs, and it does not
            // throw when the channel has faulted.
            client.Abort();
        }
    }

    private void Site(string stop)
    {
        // The site folder is passed to bash in single quotes.
        ProcessStartInfo start = new ProcessStartInfo("bash", "scripts/site.sh '" + m_site + "' " + Port + stop)
        {
            WorkingDirectory = s_root,
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true
        };
        using (Process process = Process.Start(start))
        {
            // Both streams are read to the end before waiting, and their text goes into the
            // exception when the script exits non-zero.
            string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
            process.WaitForExit();
            if (process.ExitCode != 0) throw new InvalidOperationException("site.sh failed: " + output);
        }
    }

    private static string FindRoot()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "scripts", "site.sh"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
        return dir;
    }
}

[WebService(Namespace = "http://standins.tests/")]
[Policy("usernameTokenPolicy")]
public class ProbeService : WebService
{
    [WebMethod]
    public string WhoAmI()
    {
        // The identity that WSE set once the token passed the policy check.
        return RequestSoapContext.Current.IdentityToken.Identity.Name;
    }
}

public class ProbeTokenManager : UsernameTokenManager
{
    public ProbeTokenManager(XmlNodeList nodes) : base(nodes)
    {
    }

    protected override string AuthenticateToken(UsernameToken token)
    {
        // WSE compares the token's password with the one returned here; null for any other user
        // means no password matches, so only alice can sign on.
        return token.Username == "alice" ? "alice-secret" : null;
    }
}

[ServiceContract(Namespace = "http://standins.tests/")]
public interface IProbe
{
    /// <summary>
    /// The action is the ASMX service's namespace plus the method name, and XmlSerializerFormat
    /// matches the serializer that ASMX uses.
    /// </summary>
    [OperationContract(Action = "http://standins.tests/WhoAmI", ReplyAction = "*")]
    [XmlSerializerFormat]
    string WhoAmI();
}

public class ProbeClient : ClientBase<IProbe>, IProbe
{
    public ProbeClient()
    {
    }

    public ProbeClient(Binding binding, EndpointAddress address) : base(binding, address)
    {
    }

    public string WhoAmI()
    {
        return Channel.WhoAmI();
    }
}
