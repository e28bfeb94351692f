/*
 * Reports the one system type this installer offers, then takes the installer's XML choice of data
 * analyser folder and real-time service and writes them into a UserOptions.xml settings file.
 * selectSystem drives the flow. It picks a UI culture from the thread culture and an optional
 * Locale element, then reads the caller's XML into the DataAnalyserPath and
 * RealTimeCalculationService properties, then calls UpdateDataAnalyserFile. In Modal mode it first
 * calls RetrieveSelectedUnits, which replaces the caller's XML with the chosen settings. The
 * dialogue flag sits in a static field, so DialogueCheck, the WantDialogues property and
 * InstallLanguageFile share it across instances; when it is on, most steps show a message box as
 * they run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using Galdevia.Sbcc.Configuration;
using System.Globalization;
using System.Threading;
using Galdevia.Sbcc.Support;
using System.Windows.Forms;
using System.IO;
using System.ServiceModel;
using System.Runtime.InteropServices;

namespace Galdevia.Sbcc.Installation
{
    /// <summary>
    /// Exposed to COM.
    ///
    /// This is a COM component for use in the Installer.
    /// It provides (to the installer) the list of systems that we know about - 
    /// and takes the "selected" system.
    /// 
    /// </summary>
    [ComVisible(true)]
    public class SystemConnectionLibrary
    {
        /// <summary>
        /// COM activation needs a public parameterless constructor; every setting comes later,
        /// through the property setters and through the XML given to selectSystem.
        /// </summary>
        public SystemConnectionLibrary()
        {
        }

        /// <summary>
        /// An invocation flag,
        /// </summary>
        public bool Modal
        {
            // When true, selectSystem also rewrites its xmlParameters argument with the chosen
            // Path and Service before the settings file is updated; when false, only the file is
            // updated.
            get { return _modal; }
            set { _modal = value; }
        }

        public bool WantDialogues
        {
            // Reads and writes the static _wantDialogues, so turning dialogues on through one
            // instance, or through DialogueCheck, turns them on for every instance in the process.
            get { return _wantDialogues; }
            set { _wantDialogues = value; }
        }

        public bool TopMost
        {
            get { return _topMost; }
            set { _topMost = value; }
        }


        public String Password
        {
            get { return _password; }
            set { _password = value; }
        }

        public String UserName
        {
            get { return _username; }
            set { _username = value; }
        }

        public bool WantOK
        {
            get { return _wantOk; }
            set { _wantOk = value; }
        }

        public string DataAnalyserPath
        {
            // Set from each Path element in selectSystem; UpdateDataAnalyserFile may shorten it to
            // its parent folder when it names the UserOptions.xml file itself.
            get
            {
                return _dataAnalyserPath;
            }

            set
            {
                _dataAnalyserPath = value;
            }
        }




        public string RealTimeCalculationService
        {
            // Set from each Service element in selectSystem; when it is empty,
            // UpdateDataAnalyserFile writes fixed local defaults instead of an RTCE URL.
            get
            {
                return _realTimeCalculationService;
            }

            set
            {
                _realTimeCalculationService = value;
            }
        }

        /// <summary>
        /// Return the XML list of the system types that are available. 
        /// </summary>
        /// <returns></returns>
        public string availableSystems()
        {
            try
            {
                if (WantDialogues)
                {
                    MessageBox.Show("Called Available Systems");
                }
                // The writer targets a StringBuilder, so the declaration it emits names utf-16,
                // giving <?xml version="1.0" encoding="utf-16"?><Systems>IPOffice</Systems>;
                // exactly one system type is reported.
                StringBuilder output = new StringBuilder();
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.OmitXmlDeclaration = false;

                using (var AnXMLWriter = XmlWriter.Create(output, settings))
                {
                    AnXMLWriter.WriteElementString("Systems", "IPOffice");
                    AnXMLWriter.Close();
                }


                return output.ToString();
            }
            catch (Exception ex)
            {
                if (WantDialogues)
                {
                    MessageBox.Show(" Error : Called Available Systems" + ex.Message);
                }
            }
            // Reached only when building the XML threw; the caller then receives an empty string
            // instead of an exception crossing the COM boundary.
            return string.Empty;
        }

        /// <summary>
        /// Switches the dialogues on if the parameters contain a Dialogues element.
        /// </summary>
        /// <param name="xmlParameters"></param>
        public static void DialogueCheck(string xmlParameters)
        {
            // Every failure, from an empty string to malformed XML, is swallowed, so bad input
            // simply leaves the shared flag as it was.
            try
            {
                // xmlParameters is data from the calling process...
                if (!String.IsNullOrEmpty(xmlParameters))
                {
                    // Context would allow us to process an XSD file declaration is we had one.
                    XmlParserContext context = new XmlParserContext(null, null, String.Empty, XmlSpace.Default);

                    // This is where we parse the configuration from the caller of this function.
                    using (XmlReader reader = new XmlTextReader(xmlParameters, XmlNodeType.Document, context) { XmlResolver = null })
                    {
                        try
                        {
                            while (reader.Read())
                            {
                                // Any node named Dialogues, start tag or end tag, switches the
                                // shared flag on; the match is case-sensitive and nothing here
                                // switches the flag off again.
                                if (reader.Name.Equals("Dialogues"))
                                {
                                    _wantDialogues = true;
                                }
                            }
                        }
                        catch 
                        {
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Takes the selected settings from xmlParameters, updates the data analyser file and
        /// returns the selected settings (or an error) in xmlParameters. 
        /// </summary>
        /// <param name="xmlParameters"></param>
        /// <returns></returns>
        public int selectSystem(ref string xmlParameters)
        {
            // Starts at 1 and goes back to 1 whenever the Multiple element does not hold an
            // integer.
            int Multiple = 1;
            // The culture comes from the thread's language. en-CA and en-US map to en-US, other
            // English and any unlisted language keep en-GB, and each listed language maps to one
            // fixed regional culture; for example fr-CA gives fr-FR and ja-JP gives en-GB.
            CultureInfo culture = CultureInfo.GetCultureInfo("en-GB");
            switch (Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName)
            {
                case "en":
                    //
                    // We know about en-US - so if it isn't that or en-CA - fallback to U.K....
                    //
                    if (((Thread.CurrentThread.CurrentCulture.Name == "en-CA")) || ((Thread.CurrentThread.CurrentCulture.Name == "en-US")))
                    {
                        culture = CultureInfo.GetCultureInfo("en-US");
                    }
                    break;

                case "de":
                    culture = CultureInfo.GetCultureInfo("de-DE");
                    break;

                case "es":
                    culture = CultureInfo.GetCultureInfo("es-MX");
                    break;

                case "fr":
                    culture = CultureInfo.GetCultureInfo("fr-FR");
                    break;

                case "it":
                    culture = CultureInfo.GetCultureInfo("it-IT");
                    break;

                case "nl":
                    culture = CultureInfo.GetCultureInfo("nl-NL");
                    break;

                case "pt":
                    culture = CultureInfo.GetCultureInfo("pt-BR");
                    break;

                default:
                    break;
            }

            // Stays null unless a Locale element is read; when it is set, it overrides the culture
            // chosen from the thread.
            CultureInfo ALanguageCulture = null;

            // This runs before any parsing, so the dialogue flag it checks is whatever an earlier
            // call set, not a Dialogues element in this call's XML.
            InstallLanguageFile();


            // xmlParameters is data from the calling process...
            try
            {
                // The first pass over the caller's XML reads only Dialogues, Locale and Multiple;
                // the settings themselves are read in a second pass further down.
                if (!String.IsNullOrEmpty(xmlParameters))
                {
                    // Context would allow us to process an XSD file declaration is we had one.
                    XmlParserContext context = new XmlParserContext(null, null, String.Empty, XmlSpace.Default);

                    // This is where we parse the configuration from the caller of this function.
                    using (XmlReader reader = new XmlTextReader(xmlParameters, XmlNodeType.Document, context) { XmlResolver = null })
                    {
                        ArrayList userList = new ArrayList();

                        try
                        {
                            while (reader.Read())
                            {
                                if (reader.Name.Equals("Dialogues"))
                                {
                                    // Setting the property writes the shared static flag, so
                                    // dialogues stay on for later calls and for other instances
                                    // too.
                                    WantDialogues = true;
                                }

                                // XML Node names are specific - as per the Calling application.
                                if (reader.Name.Equals("Locale"))
                                {


                                    String aLocale = reader.ReadElementString("Locale");
                                    try
                                    {
                                        // A name that GetCultureInfo rejects throws, and the catch
                                        // falls back to the culture picked from the thread, so a
                                        // bad Locale behaves as if none were given.
                                        ALanguageCulture = CultureInfo.GetCultureInfo(aLocale);
                                    }
                                    catch (Exception ex)
                                    {
                                        ALanguageCulture = culture;
                                        if (WantDialogues)
                                        {
                                            MessageBox.Show("GetCultureInfo" + ex.Message);
                                        }
                                    }
                                }

                                if (reader.Name.Equals("Multiple"))
                                {
                                    String aMultiple = reader.ReadElementString("Multiple");
                                    // TryParse leaves 0 in Multiple when it fails, which is why
                                    // the value is put back to 1 here.
                                    if (!int.TryParse(aMultiple, out Multiple))
                                    {
                                        Multiple = 1;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A parse error ends the first pass, but any Locale or Multiple value
                            // read before it is kept.
                            if (WantDialogues)
                            {
                                MessageBox.Show("xmlParameters" + ex.Message);
                            }
                        }
                    }
                }

                if (ALanguageCulture != null)
                {
                    culture = ALanguageCulture;
                }

                // Set the culture - to ensure that everything is in sync.
                if (!Thread.CurrentThread.CurrentUICulture.Equals(culture))
                {
                    if (Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName == Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName)
                    {
                        Thread.CurrentThread.CurrentUICulture = culture;
                    }
                }



                if (WantDialogues)
                {
                    MessageBox.Show("Called selectSystem - " + xmlParameters);
                }

                // The second pass parses this copy of the caller's text.
                string xmlParams = xmlParameters;

                StringBuilder XMLBuilder = new StringBuilder();
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.OmitXmlDeclaration = false;

                // One writer serves both outcomes. Either CreateErrorMessage or
                // RetrieveSelectedUnits writes into XMLBuilder and closes the writer, and each
                // path that uses it returns straight afterwards.
                XmlWriter AnXMLWriter = XmlWriter.Create(XMLBuilder, settings);

                try
                {

                    string CurrentIPAddresses = string.Empty;
                    // The addresses are only shown in a dialogue. If the lookup throws, the caller
                    // gets -1 and an Error document with failure code -4 in xmlParameters.
                    try
                    {
                        // This would give us IPv4 and IPv6 Addresses in comma separated form....
                        CurrentIPAddresses = DNSHelper.ReturnCurrentIPAddresses();
                        if (WantDialogues)
                        {
                            MessageBox.Show("Called selectSystem - DNSHelper " + CurrentIPAddresses);
                        }
                    }
                    catch (Exception ex)
                    {
                        xmlParameters = CreateErrorMessage(xmlParameters, XMLBuilder, AnXMLWriter, -4, ex);
                        if (WantDialogues)
                        {
                            MessageBox.Show("Called selectSystem - DNSHelper Error " + xmlParameters + " " + ex.Message);
                        }
                        return -1;
                    }
                }
                catch (Exception ex)
                {
                    // Code -3 marks a failure outside the address lookup itself; like -4, it
                    // returns -1 with the Error document placed in xmlParameters.
                    xmlParameters = CreateErrorMessage(xmlParameters, XMLBuilder, AnXMLWriter, -3, ex);
                    if (WantDialogues)
                    {
                        MessageBox.Show("Called selectSystem - Error " + xmlParameters + " " + ex.Message);
                    }
                    return -1;
                }



                // xmlParameters is data from the calling process...
                if (!String.IsNullOrEmpty(xmlParams))
                {
                    // Context would allow us to process an XSD file declaration is we had one.
                    XmlParserContext context = new XmlParserContext(null, null, String.Empty, XmlSpace.Default);

                    // This is where we parse the configuration from the caller of this function.
                    using (XmlReader reader = new XmlTextReader(xmlParams, XmlNodeType.Document, context) { XmlResolver = null })
                    {
                        ArrayList sitesFound = new ArrayList();
                        // DAsFound is keyed by the DAAddress text, so a repeated address makes Add
                        // throw. That ends this pass through the catch below and leaves any later
                        // Path or Service element unread.
                        Dictionary<string, string> DAsFound = new Dictionary<string, string>();
                        try
                        {
                            while (reader.Read())
                            {
                                // Run past top level tags we know we will see : no need to set a Boolean to say we have entered 
                                // Them.
                                if (reader.Name.Equals("Settings"))
                                {
                                    continue;
                                }

                                if (reader.Name.Equals("Switches"))
                                {
                                    continue;
                                }
                                if (reader.Name.Equals("Switch"))
                                {
                                    continue;
                                }
                                // XML Node names are specific - as per the Calling application.
                                if (reader.Name.Equals("IPAddress"))
                                {
                                    string userName = reader.ReadElementString("IPAddress");
                                    sitesFound.Add(userName);
                                }

                                if (reader.Name.Equals("DataAnalysers"))
                                {
                                    continue;
                                }
                                if (reader.Name.Equals("DataAnalyser"))
                                {
                                    continue;
                                }
                                if (reader.Name.Equals("DAAddress"))
                                {
                                    string aDAAddress = reader.ReadElementString("DAAddress");

                                    DAsFound.Add(aDAAddress, "DA");
                                    continue;
                                }
                                if (reader.Name.Equals("Paths"))
                                {
                                    continue;
                                }
                                if (reader.Name.Equals("Path"))
                                {
                                    // Each Path element overwrites DataAnalyserPath, so with
                                    // several Path elements the last one read wins. The existence
                                    // check only chooses which dialogue is shown; a missing folder
                                    // is created later by UpdateDataAnalyserFile.
                                    DataAnalyserPath = reader.ReadElementString("Path");
                                    if (WantDialogues)
                                    {
                                        if (Directory.Exists(DataAnalyserPath))
                                        {
                                            MessageBox.Show("Called selectSystem - DataAnalyserPath " + DataAnalyserPath);
                                        }
                                        else
                                        {
                                            MessageBox.Show("Called selectSystem - DataAnalyserPath(Does not exist) " + DataAnalyserPath);
                                        }
                                    }
                                    continue;
                                }

                                if (reader.Name.Equals("Services"))
                                {
                                    continue;
                                }
                                if (reader.Name.Equals("Service"))
                                {
                                    // Each Service element likewise overwrites
                                    // RealTimeCalculationService, so the last one read is used.
                                    RealTimeCalculationService = reader.ReadElementString("Service");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            if (WantDialogues)
                            {
                                MessageBox.Show("AnXmlReader" + ex.Message);
                            }
                        }

                        try
                        {
                            // EndpointAddress throws for a string that is not an absolute URI. A
                            // bad Service value is therefore noted here when dialogues are on, but
                            // it is still kept and later written to the settings file.
                            if (!String.IsNullOrEmpty(RealTimeCalculationService))
                            {
                                EndpointAddress aRTCEEndpointAddress = new EndpointAddress(RealTimeCalculationService);

                                if (WantDialogues)
                                {
                                    MessageBox.Show("End point to real time created - " + aRTCEEndpointAddress.ToString());
                                }

                                if (WantDialogues)
                                {
                                    MessageBox.Show("Service proxy created");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            if (WantDialogues)
                            {
                                MessageBox.Show("RealTimeCalculationService " + ex.Message);
                            }
                        }

                    }
                }

                try
                {
                    // In Modal mode xmlParameters is replaced by the chosen Settings before
                    // UpdateDataAnalyserFile runs, so it holds the Path as given even if that
                    // method then cuts DataAnalyserPath to a folder. A failure in either step is
                    // only shown, and 1 is still returned.
                    if (Modal)
                    {
                        try
                        {
                            RetrieveSelectedUnits(ref xmlParameters, XMLBuilder, ref AnXMLWriter);

                        }
                        catch (Exception ex)
                        {
                            if (WantDialogues)
                            {
                                MessageBox.Show("Called selectSystem - RetrieveSelectedUnits (failed) - " + ex.Message);
                            }
                        }

                        try
                        {
                            UpdateDataAnalyserFile();
                        }
                        catch (Exception ex)
                        {
                            if (WantDialogues)
                            {
                                MessageBox.Show("Called selectSystem - UpdateDataAnalyserFile (failed) - " + ex.Message);
                            }
                        }


                        return 1; // All well and the caller has to process xmlParameters
                    }

                    // In non-modal mode xmlParameters stays as the caller passed it, and only the
                    // settings file is updated.
                    try
                    {
                        UpdateDataAnalyserFile();
                    }
                    catch (Exception ex)
                    {
                        if (WantDialogues)
                        {
                            MessageBox.Show("Called selectSystem - UpdateDataAnalyserFile (failed) - " + ex.Message);
                        }
                    }
                    return 1; // All well and the caller has to process xmlParameters
                }
                catch (Exception ex)
                {
                    // Code -1 in the Error document marks an exception escaping the final update
                    // steps.
                    xmlParameters = CreateErrorMessage(xmlParameters, XMLBuilder, AnXMLWriter, -1, ex);

                    return -1;
                }
            }
            catch (Exception ex)
            {
                if (WantDialogues)
                {
                    MessageBox.Show("selectSystem " + ex.Message);
                }
            }

            // Return codes: 1 is success, -1 is an error described in xmlParameters, and -2 means
            // an exception reached this outermost handler, where no Error document is written.
            return -2;
        }



        /// <summary>
        /// Determines the folder that the executables are in.
        /// </summary>
        public static void InstallLanguageFile()
        {
            if (_wantDialogues)
            {
                MessageBox.Show("Called InstallLanguageFile");
            }

            // The folder is taken from the first command-line argument, then from
            // Application.ExecutablePath, then from the current directory. Each is tried only when
            // the one before gives an empty result; for example, a bare argument such as setup.exe
            // has no folder part, so the next source is used. Any exception leaves the folder
            // empty.
            string executablesFolder = string.Empty;
            try
            {
                string[] ourArguments = Environment.GetCommandLineArgs();
                if (String.IsNullOrEmpty(executablesFolder))
                {
                    if (ourArguments.Length > 0)
                    {
                        executablesFolder = Path.GetDirectoryName(ourArguments[0]);
                        if (String.IsNullOrEmpty(executablesFolder))
                        {
                            executablesFolder = Path.GetDirectoryName(Application.ExecutablePath);
                            if (String.IsNullOrEmpty(executablesFolder))
                            {
                                // Current Directory (presumes this is the main directory where the xxxx.exe files are parked....
                                executablesFolder = Environment.CurrentDirectory;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }





        /// <summary>
        /// Create Error Message....
        /// </summary>
        /// <param name="xmlParameters"></param>
        /// <param name="XMLBuilder"></param>
        /// <param name="AnXMLWriter"></param>
        /// <param name="ErrorIndex"></param>
        /// <param name="ex"></param>
        /// <returns></returns>
        private static string CreateErrorMessage(string xmlParameters, StringBuilder XMLBuilder, XmlWriter AnXMLWriter, int ErrorIndex, Exception ex)
        {
            // With code -4 this produces
            // <Error><IPOCCRFailure>-4</IPOCCRFailure><Exception><Message>text</Message></Exception></Error>
            // after the declaration; the Exception part is left out when ex is null.
            AnXMLWriter.WriteStartElement("Error");
            AnXMLWriter.WriteElementString("IPOCCRFailure", ErrorIndex.ToString());
            if (ex != null)
            {
                AnXMLWriter.WriteStartElement("Exception");
                AnXMLWriter.WriteElementString("Message",ex.Message);
                AnXMLWriter.WriteEndElement();
            }
            AnXMLWriter.WriteEndElement();
            // Closing flushes the writer into XMLBuilder, so the builder's text is complete only
            // after this line, and the writer cannot take further writes.
            AnXMLWriter.Close();
            xmlParameters = XMLBuilder.ToString();
            return xmlParameters;
        }

        /// <summary>
        /// Writes the data analyser path and the real time service into xmlParameters.
        /// </summary>
        /// <returns></returns>
        private void RetrieveSelectedUnits(ref string xmlParameters, StringBuilder XMLBuilder, ref XmlWriter AnXMLWriter)
        {
            try
            {
                // Writes
                // <Settings><Paths><Path/></Paths><Services><Service/></Services></Settings>
                // filled from the two properties; an empty property still produces its element.
                AnXMLWriter.WriteStartElement("Settings");
                AnXMLWriter.WriteStartElement("Paths");
                AnXMLWriter.WriteElementString("Path", DataAnalyserPath);
                AnXMLWriter.WriteEndElement();

                AnXMLWriter.WriteStartElement("Services");
                AnXMLWriter.WriteElementString("Service", RealTimeCalculationService);
                AnXMLWriter.WriteEndElement();
                AnXMLWriter.WriteEndElement();

                AnXMLWriter.Close();

                // xmlParameters changes only after every write has succeeded; if any write throws,
                // the caller's original text is kept.
                xmlParameters = XMLBuilder.ToString();
            }
            catch (Exception ex)
            {
                if (WantDialogues)
                {
                    MessageBox.Show("Called selectSystem - RetrieveSelectedUnits (failed) " + ex.Message);
                }

            }
        }

        /// <summary>
        /// This will update the respective fields in the file at DataAnalyserPath\UserOptions.XML if it exists - and create them if not
        /// </summary>
        private void UpdateDataAnalyserFile()
        {
            try
            {
                // An empty DataAnalyserPath means no folder or file is touched at all.
                if (!String.IsNullOrEmpty(DataAnalyserPath))
                {
                    string useOptionsFile = string.Empty;

                    // A path containing useroptions.xml in any letter case is taken as the file
                    // itself, and DataAnalyserPath is cut to its folder; otherwise the file name
                    // is appended. For example, C:\Data\UserOptions.XML is used as given with
                    // folder C:\Data, while C:\Data gives C:\Data\UserOptions.xml.
                    if (DataAnalyserPath.ToLowerInvariant().Contains("useroptions.xml"))
                    {
                        useOptionsFile = DataAnalyserPath;
                        DataAnalyserPath = Path.GetDirectoryName(useOptionsFile);
                    }
                    else
                    {
                        useOptionsFile = Path.Combine(DataAnalyserPath, "UserOptions.xml");
                    }


                    // A failure to create the folder is swallowed, and the method carries on to
                    // the settings steps.
                    try
                    {
                        // then we need to check the directory exists - if not we need to create it....
                        if (!Directory.Exists(DataAnalyserPath))
                        {
                            if (WantDialogues)
                            {
                                MessageBox.Show("Called selectSystem - Create Directory " + DataAnalyserPath);
                            }
                            // Directory doesn't exist - so create it
                            Directory.CreateDirectory(DataAnalyserPath);
                        }
                    }
                    catch
                    {

                    }

                    ConfigurationSettings currentSettings = null;

                    // Open existing settings if possible
                    if (File.Exists(useOptionsFile))
                    {
                        // An existing file is opened and amended rather than replaced by fresh
                        // default settings.
                        try
                        {
                            currentSettings = ConfigurationSettings.OpenSettings(useOptionsFile);
                            if (WantDialogues)
                            {
                                MessageBox.Show("Called selectSystem - Open Existing File " + useOptionsFile);
                            }
                        }
                        catch (Exception ex)
                        {
                            if (WantDialogues)
                            {
                                MessageBox.Show("Called selectSystem - Open Existing File(Failed) " + useOptionsFile + " " + ex.Message);
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            currentSettings = new ConfigurationSettings();
                            if (WantDialogues)
                            {
                                MessageBox.Show("Called selectSystem - Create New Settings");
                            }

                        }
                        catch (Exception ex)
                        {
                            if (WantDialogues)
                            {
                                MessageBox.Show("Called selectSystem - Create New Settings(Failed) - " + ex.Message);
                            }
                        }
                    }

                    // Amend the RTCE Path if we have been given one - otherwise use the defaults.
                    if (!String.IsNullOrEmpty(RealTimeCalculationService))
                    {
                        currentSettings.AddRTCEUrl(RealTimeCalculationService);
                        if (WantDialogues)
                        {
                            MessageBox.Show("Called selectSystem - Added RTCE URl : " + RealTimeCalculationService);
                        }
                    }
                    else
                    {
                        // Without a service, these fixed values are set together on the settings
                        // object, replacing whatever the opened file held for them.
                        currentSettings.DataSourceType = "RTCE3";
                        currentSettings.DataSource = "localhost";
                        currentSettings.Catalogue = "8135";
                        currentSettings.ServiceName = "GaldeviaSbccRTSvc/Service";
                        currentSettings.IntegratedSecurity = false;
                        currentSettings.TCPMode = false;
                    }


                    try
                    {
                        // A failed save is only shown in a dialogue; the method returns normally
                        // either way, so selectSystem still reports 1.
                        currentSettings.SaveSettings(useOptionsFile, true);
                        if (WantDialogues)
                        {
                            MessageBox.Show("Called selectSystem - Save Settings : " + useOptionsFile + " " + currentSettings.ToString());
                        }
                    }
                    catch
                    {
                        if (WantDialogues)
                        {
                            MessageBox.Show("Called selectSystem - Save Settings (Failed) : " + useOptionsFile + " " + currentSettings.ToString());
                        }
                    }

                }
            }
            catch
            {

            }
        }



        private bool _topMost = true;

        private bool _modal = true;

        private String _password = String.Empty;

        private String _username = String.Empty;

        private bool _wantOk = true;


        /// <summary>
        /// Both start empty, which UpdateDataAnalyserFile reads as no folder and no service.
        /// </summary>
        private string _dataAnalyserPath = string.Empty;
        private string _realTimeCalculationService = string.Empty;


        /// <summary>
        /// Static, so one process-wide flag serves every instance and the static methods; it starts
        /// off and only ever gets switched on.
        /// </summary>
        private static bool _wantDialogues = false;
    }
}
