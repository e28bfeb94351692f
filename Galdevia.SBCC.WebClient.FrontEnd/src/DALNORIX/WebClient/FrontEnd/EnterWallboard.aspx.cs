/*
 * Hosts the Silverlight wallboard for one wallboard that the signed-in user owns, chosen by the
 * wallboardId or wallboardName query string. The static constructor reads display settings from
 * application settings once per application domain. Page_Load, attached in OnPreInit, looks the
 * wallboard up and checks who owns it. SetupWallboard then builds the service and navigation URLs
 * and packs them, with the session credentials and the wallboard definition, into the Silverlight
 * control's init parameters. When no owned wallboard is found, the control is hidden and a
 * localized failure message is shown instead.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Configuration;
using System.Security;
using System.Security.Principal;
using System.Web.UI;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Interaction logic for EnterWallboard.aspx.
    /// </summary>
    public partial class EnterWallboard : BasePage
    {
        #region Private constants

        /// <summary>
        /// Defaults kept when the matching application setting is missing, or when parsing stops at
        /// an earlier setting that fails.
        /// </summary>
        private const bool DEFAULT_FULL_ANIMATION_M0DE          = true;
        private const bool DEFAULT_GPU_ACCELERATION             = true;
        private const bool DEFAULT_BROWSER                      = false;
        private const bool DEFAULT_REALTIME_DEBUG_RESPONSE      = false;
        private const WallboardInitialization.GarbageCollectionMode DEFAULT_GARBAGE_MODE = 
            WallboardInitialization.GarbageCollectionMode.GC_Collection;

        // Special pages to display within the wallboard
        private const string SESSION_END_PAGE = @"sessionend.aspx";
        /// <summary>
        /// Relative pages put in place of the wallboard/enterwallboard.aspx or enterwallboard.aspx
        /// part of this page's path when SetupWallboard builds the URLs handed to the client.
        /// </summary>
        private const string SESSION_LOGOFF_PAGE = @"authenticated/logoff.aspx";
        /// <summary>
        /// The help URL is assembled as the first part, then the current UI culture name, then the
        /// second part; for culture en-GB this gives help/en-GB/help.htm?2012.
        /// </summary>
        private const string SESSION_HELP_PAGE_1 = @"help/";
        private const string SESSION_HELP_PAGE_2 = @"/help.htm?2012";
        private const string SESSION_BOOKMARK_PAGE = @"anonymous/logonwallboard.aspx?id=";

        #endregion Private constants
        
        #region Private static fields

        /// <summary>
        /// Upper case because every host compared with them is upper-cased first; a match means the
        /// configured or requested host is this machine.
        /// </summary>
        private const string m_localHostname  = "LOCALHOST";
        private const string m_localIP = "127.0.0.1";

        /// <summary>
        /// Set once by the static constructor and shared by every request to this page.
        /// </summary>
        private static readonly bool m_fullAnimationModeEnabled;
        private static readonly bool m_GPUAccelerationEnabled;
        private static readonly bool m_browserEnabled;
        private static readonly bool m_realtimeDebugStatistics;
        private static readonly WallboardInitialization.GarbageCollectionMode m_garbageCollectionMode;

        #endregion Private static fields


        #region Initialisation

        /// <summary>
        /// Runs once per application domain. Every field first takes its default, then each setting
        /// present in the application settings overrides it. Because all the parsing sits in one
        /// try block, a value that Boolean.Parse or Int32.Parse rejects stops the remaining
        /// settings from being read, and those keep their defaults while the error is logged and
        /// reported.
        /// </summary>
        static EnterWallboard()
        {
            // Defaults
            m_fullAnimationModeEnabled      = DEFAULT_FULL_ANIMATION_M0DE;
            m_GPUAccelerationEnabled        = DEFAULT_GPU_ACCELERATION;
            m_browserEnabled                = DEFAULT_BROWSER;
            m_realtimeDebugStatistics       = DEFAULT_REALTIME_DEBUG_RESPONSE;
            m_garbageCollectionMode         = DEFAULT_GARBAGE_MODE;

            // Configuration
            try
            {
                if (ConfigurationManager.AppSettings[WallboardDefinitions.FullAnimationModeEnabledSettingName] != null)
                {
                    m_fullAnimationModeEnabled = Boolean.Parse(ConfigurationManager.AppSettings[
                        WallboardDefinitions.FullAnimationModeEnabledSettingName]);
                }

                if (ConfigurationManager.AppSettings[WallboardDefinitions.GPUAccelerationEnabledSettingName] != null)
                {
                    m_GPUAccelerationEnabled = Boolean.Parse(ConfigurationManager.AppSettings[
                        WallboardDefinitions.GPUAccelerationEnabledSettingName]);
                }

                if (ConfigurationManager.AppSettings[WallboardDefinitions.BrowserEnabledSettingName] != null)
                {
                    m_browserEnabled = Boolean.Parse(ConfigurationManager.AppSettings[
                        WallboardDefinitions.BrowserEnabledSettingName]);
                }

                if (ConfigurationManager.AppSettings[WallboardDefinitions.GarbageCollectionModeSettingName] != null)
                {
                    // This setting must be an integer, since it goes through Int32.Parse and a
                    // cast rather than a parse of an enum member name.
                    m_garbageCollectionMode = (WallboardInitialization.GarbageCollectionMode)Int32.Parse(
                        ConfigurationManager.AppSettings[
                        WallboardDefinitions.GarbageCollectionModeSettingName]);
                }

                // Unlike the other settings, this key is written as a literal here rather than
                // taken from WallboardDefinitions.
                if (ConfigurationManager.AppSettings["RealtimeDebugResponseEnabled"] != null)
                {
                    m_realtimeDebugStatistics = Boolean.Parse(ConfigurationManager.AppSettings[
                        "RealtimeDebugResponseEnabled"]);
                }
            }
            catch (Exception err)
            {
                LoggingManager.Instance.AddEntry(
                    TraceEventType.Error,
                    err.ToString());

                WebController.ReportError(err);
            }
        }        

        protected override void OnPreInit(System.EventArgs e)
        {
            base.OnPreInit(e);

            // Attaches Page_Load to the Load event, so it runs on every request once base
            // pre-initialisation is done.
            this.Load += new EventHandler(Page_Load);
        }

        #endregion Initialisation

        #region Overrides

        public override int HelpPageID
        {
            get
            {
                return 2012;
            }
        }

        #endregion Overrides

        #region Event handlers
               
        protected void Page_Load(object sender, EventArgs e)
        {            
            // wallboardId takes precedence: wallboardName is only consulted when no id is given,
            // and with neither the error goes to ReportErrorChild.
            if (Request.QueryString["wallboardId"] != null)
            {
                // A non-numeric id makes Int32.Parse throw, and nothing in this handler catches
                // it.
                int wallboardId = Int32.Parse(Request.QueryString["wallboardId"]);

                bool wallboardOK = false;
                ServiceAgents.managementService.WallboardDefinition wallboardData = 
                    WebController.GetWallboard(wallboardId, /* All client widgets, NO V9 only */ true);

                if (wallboardData != null)
                {
                    // A wallboard that exists but belongs to another user is treated the same as
                    // one that does not exist.
                    if (wallboardData.UserId == SessionState.UserId)
                    {
                        // Found wallboard definition
                        SetupWallboard(
                            wallboardData.WallboardId,
                            wallboardData.Definition,
                            wallboardData.WallboardName,
                            wallboardData.UserId,
                            wallboardData.ViewId,
                            wallboardData.UniqueID
                            );

                        wallboardOK = true;
                    }
                }

                // Hiding Xaml1 keeps the Silverlight control from rendering when SetupWallboard
                // never ran to configure it.
                if (!wallboardOK)
                {
                    // Invalid wallboard for this user
                    LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_56");
                    Xaml1.Visible = false;
                }
            }
            else if (Request.QueryString["wallboardName"] != null)
            {
                string name = Request.QueryString["wallboardName"];

                bool wallboardOK = false;
                // Lists only the user's own wallboards and finds the one with this name; the
                // UserId check below still applies to the result.
                WallboardDefinitionCollection supervisorWallboards =
                    WebController.ListAllWallboards(
                    /* All details, Client only */ false, 
                    /* All client widgets, NO V9 only */ true, 
                    /* List ONLY user's wallboards */ true);
                ServiceAgents.managementService.WallboardDefinition wallboardData = supervisorWallboards.Find(name);

                if (wallboardData != null)
                {
                    if (wallboardData.UserId == SessionState.UserId)
                    {
                        // Found wallboard definition
                        SetupWallboard(
                            wallboardData.WallboardId,
                            wallboardData.Definition,
                            wallboardData.WallboardName,
                            wallboardData.UserId,
                            wallboardData.ViewId,
                            wallboardData.UniqueID
                            );

                        wallboardOK = true;
                    }
                }

                if (!wallboardOK)
                {
                    // Invalid wallboard for this user
                    LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_56");
                    Xaml1.Visible = false;
                }
            }
            else
            {
                WebController.ReportErrorChild("No wallboard ID provided to enter");
            }
        }

        #endregion Event handlers

        #region Private methods
                
        private void SetupWallboard(int wallboardId, string wallboardDefinition, string wallboardName,
            int supervisorUserId, int supervisorViewId, Guid uniqueId)
        {
            // Management service is that on the primary node of the site
            string mgmtServiceHostname;
            string mgmtServiceScheme;
            string mgmtServicePath;
            int mgmtPort;

            if (ConfigurationManager.AppSettings["ManagementWebServiceAddress"] != null)
            {
                // new Uri throws UriFormatException for a relative or malformed setting; nothing
                // in this method catches it.
                Uri mgmtServiceUri = new Uri(
                    ConfigurationManager.AppSettings["ManagementWebServiceAddress"],
                                    UriKind.Absolute
                    );

                // Upper-casing makes the comparison with LOCALHOST case-insensitive; a local host
                // is then replaced by Request.Url.Host, which keeps the case the browser used.
                mgmtServiceHostname = mgmtServiceUri.Host.ToUpper();
                mgmtServiceScheme = mgmtServiceUri.Scheme;
                mgmtServicePath = mgmtServiceUri.PathAndQuery;
                // Uri.Port gives the scheme's default port when the setting names none, so the
                // rebuilt URI always states a port, for example 80 for http.
                mgmtPort = mgmtServiceUri.Port;

                // We check with the configuration manager, which in the distributed case would 
                // point to the primary node, in the event that "localhost" is detected
                if (m_localHostname.Equals(mgmtServiceHostname) ||
                    m_localIP.Equals(mgmtServiceHostname))
                {
                    // Base on URI of wallboard framework
                    mgmtServiceHostname = Request.Url.Host;
                }
            }
            else
            {
                mgmtServiceScheme = "http";
                mgmtServiceHostname = m_localHostname;
                mgmtServicePath = "/CCRManagementService/ManagementService.asmx";
                mgmtPort = 80;
            }
                      
            string managementWebServiceUri = mgmtServiceScheme + "://" + 
                                             mgmtServiceHostname + ":" + 
                                             mgmtPort + mgmtServicePath;

            // Realtime service is that on the primary (for standalone) or secondary (for distributed)
            string realtimeHostname;
            string realtimeScheme;
            string realtimePath;
            int realtimePort;

            // Same pattern as the management address; the default uses port 8135.
            if (ConfigurationManager.AppSettings["RealtimeWebServiceHostedAddress"] != null)
            {
                Uri realtimeUri = new Uri(
                    ConfigurationManager.AppSettings["RealtimeWebServiceHostedAddress"],
                                    UriKind.Absolute
                    );

                realtimeHostname = realtimeUri.Host.ToUpper();
                realtimeScheme = realtimeUri.Scheme;
                realtimePath = realtimeUri.PathAndQuery;
                realtimePort = realtimeUri.Port;

                // We check with the configuration manager, which in the distributed case would 
                // point to the primary node, in the event that "localhost" is detected
                if (m_localHostname.Equals(realtimeHostname) ||
                    m_localIP.Equals(realtimeHostname))
                {
                    // Base on URI of wallboard framework
                    realtimeHostname = Request.Url.Host;
                }
            }
            else
            {
                realtimeScheme = "http";
                realtimeHostname = m_localHostname;
                realtimePath = "/GaldeviaSbccRTSvc/Service";
                realtimePort = 8135;
            }

            // Implementations of logoff, help and session end are derived from the absolute URI
            // of this Web page
            string realtimeServiceUri = realtimeScheme + "://" + 
                                        realtimeHostname + ":" + 
                                        realtimePort + realtimePath;

            // Message broker service is that on the primary (for standalone) or secondary (for distributed)
            string messageHostname;
            string messageScheme;
            string messagePath;
            int messagePort;

            if (ConfigurationManager.AppSettings["WallboardMessageBrokerSilverlightServiceAddress"] != null)
            {
                Uri messageUri = new Uri(
                    ConfigurationManager.AppSettings["WallboardMessageBrokerSilverlightServiceAddress"],
                                    UriKind.Absolute
                    );

                messageHostname = messageUri.Host.ToUpper();
                messageScheme = messageUri.Scheme;
                messagePath = messageUri.PathAndQuery;
                messagePort = messageUri.Port;

                // We check with the configuration manager, which in the distributed case would 
                // point to the primary node, in the event that "localhost" is detected
                if (m_localHostname.Equals(messageHostname) ||
                    m_localIP.Equals(messageHostname))
                {
                    // Base on URI of wallboard framework
                    messageHostname = Request.Url.Host;
                }
            }
            else
            {
                messageScheme = "http";
                messageHostname = m_localHostname;
                messagePath = "/CCRWallboardMessageBroker/MessageService.svc";
                messagePort = 80;
            }

            // Implementations of logoff, help and session end are derived from the absolute URI
            // of this Web page
            string messageServiceUri = messageScheme + "://" + 
                                       messageHostname + ":" + 
                                       messagePort + messagePath;

            // Passed to the client as text without conversion; the default is "5".
            string messageTimeOut;
            if (ConfigurationManager.AppSettings["WallboardMessageBrokerInstantMessageTimeOut"] != null)
            {
                messageTimeOut = ConfigurationManager.AppSettings["WallboardMessageBrokerInstantMessageTimeOut"];
            }
            else
            {
                messageTimeOut = "5";
            }

            // The page-relative URLs below lower-case the path before replacing a lower-case page
            // segment; if the request path lacks that segment, the path is used unchanged.
            Uri wallboardUriActual = Request.Url;

            // We check the host name for every reference to prevent cross-domain violations in Silverlight
            string wallboardHost = wallboardUriActual.Host.ToUpper();
            int wallboardPort = wallboardUriActual.Port;
            string wallboardLogoffUri = wallboardUriActual.Scheme + "://" + 
                                        wallboardHost + ":" + 
                                        wallboardPort +
                wallboardUriActual.PathAndQuery.ToLower().Replace(@"wallboard/enterwallboard.aspx", SESSION_LOGOFF_PAGE);

            string wallboardImageUploadHandlerUri = wallboardUriActual.Scheme + "://" + 
                                        wallboardHost + ":" + 
                                        wallboardPort +
                wallboardUriActual.PathAndQuery.ToLower().Replace(@"enterwallboard.aspx", @"imageupload.ashx");

            // From here on a local host becomes Environment.MachineName, which affects only the
            // session end, bookmark and help URLs.
            if (m_localHostname.Equals(wallboardHost) ||
                m_localIP.Equals(wallboardHost))
            {
                // Replace localhost with machine name to prevent cross-domain violation
                wallboardHost = Environment.MachineName;
            }

            string wallboardSessionEndUri = wallboardUriActual.Scheme + "://" + 
                                            wallboardHost + ":" + 
                                            wallboardPort +
                wallboardUriActual.PathAndQuery.ToLower().Replace(@"enterwallboard.aspx", SESSION_END_PAGE);

            string wallboardBookmarkUri = wallboardUriActual.Scheme + "://" + 
                                            wallboardHost + ":" + 
                                            wallboardPort +
                wallboardUriActual.AbsolutePath.ToLower().Replace(@"wallboard/enterwallboard.aspx", SESSION_BOOKMARK_PAGE);

            string wallboardHelpUri =   wallboardUriActual.Scheme + "://" + 
                                        wallboardHost + ":" + 
                                        wallboardPort +
                wallboardUriActual.LocalPath.ToLower().Replace(@"wallboard/enterwallboard.aspx", SESSION_HELP_PAGE_1);
            
            wallboardHelpUri += CultureInfo.CurrentUICulture.Name + SESSION_HELP_PAGE_2;
            
            // Recover the hashed password from the secure string
            string passwordHash = SecurityCommon.RecoverSecureString((SecureString)SessionState.PasswordHash);

            // Initialise the silverlight control
            Xaml1.Source = @"~/Wallboard/WallboardApplication.xap?version=" + Versioning.ProductVersion;

            // Configuration derived directly from this ASP.NET page
            Xaml1.EnableGPUAcceleration = m_GPUAccelerationEnabled;
            // Windowless follows the browser setting, which is also sent to the client as
            // BrowserEnabled. The InitParameters that follow are comma-separated name=value pairs.
            // Only the user name and wallboard name pass through EncodeSpecialCharacters, the
            // definition XML comes last, and the recovered password hash is zero-filled once the
            // string is built.
            Xaml1.Windowless = m_browserEnabled;

            // Configuration derived from localization
            Xaml1.InitParameters = 
                "ManagementServiceURL="     + managementWebServiceUri       + "," +
                "ManagementServiceUsername="+ EncodeSpecialCharacters(User.Identity.Name)              + "," +
                "ManagementServiceDigest="  + passwordHash                  + "," +
                "ManagementServiceSessionID="+ SessionState.SessionId       + "," +
                "RealtimeCalculationServiceURL=" + realtimeServiceUri       + "," +
                "ImageUploadHandlerURL="    + wallboardImageUploadHandlerUri   + "," +
                "SupervisorUserID="         + supervisorUserId               + "," +
                "SupervisorViewID="         + supervisorViewId            + "," +
                "WallboardID="              + wallboardId                   + "," +
                "WallboardName="            + EncodeSpecialCharacters(wallboardName)                 + "," +
                "CultureName="              + 
                LocalizationHelper.SelectPreferredLanguage(Request)         + "," +
                "WallboardMessageBrokerSilverlightServiceAddress=" + messageServiceUri + "," +
                "WallboardMessageBrokerInstantMessageTimeOut=" + messageTimeOut + "," +
                "FullAnimationMode="        + m_fullAnimationModeEnabled    + "," +
                "BrowserEnabled="           + m_browserEnabled              + "," +
                "GarbageCollectionMode="    + m_garbageCollectionMode       + "," +
                "SessionEndURL="            + wallboardSessionEndUri        + "," +
                "LogoffURL="                + wallboardLogoffUri            + "," +
                "HelpURL="                  + wallboardHelpUri              + "," +
                "RealtimeDebugStatisticsEnabled=" + m_realtimeDebugStatistics + "," +
                "UniqueID="                 + uniqueId                      + "," +
                "BookmarkURL="              + wallboardBookmarkUri          + "," +
                "WallboardDefinitionXML="   + wallboardDefinition;

            // Zero-fill the password string
            SecurityCommon.SecureClearString(passwordHash);
        }

        /// <summary>
        /// Replaces each comma with the entity &amp;#44; so that a value cannot add a separator to
        /// the InitParameters list; null and empty strings come back unchanged. Example: "Sales,
        /// North" becomes "Sales&amp;#44; North".
        /// </summary>
        private static string EncodeSpecialCharacters(string text)
        {
            if (!String.IsNullOrEmpty(text))
            {
                return text.Replace(",", "&#44;");
            }
            else
            {
                return text;
            }
        }

        #endregion Private methods
    }
}
