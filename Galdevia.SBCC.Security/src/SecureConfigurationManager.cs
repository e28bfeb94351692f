using System;
using System.IO;
using System.Diagnostics;
using System.Configuration;
using System.Web.Configuration;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.Security
{
    /// <summary>
    /// SecureConfigurationManager employs the ASP.NET Data Protection API for encrypting connection strings
    /// in .NET configuration files. 
    /// There are TWO ways to run this application. In this configuration, we use the Windows Machine Keystore, but
    /// any other key container that the ADO.NET providers recognize is also acceptable.
    /// Run 1) aspnet_regiis.exe -pe "connectionStrings"  -app "/" (ASP.NET website using pages)
    /// Note that the above command is the standard way to run this application.
    /// For more information on the usage of aspnet_regiis.exe, see the article titled:
    /// "ASP.NET IIS Registration Tool (Aspnet_regiis.exe)" at the following URL: http://msdn2.microsoft.com/en-us/library/k6h9cz8h(en-us,VS.80).aspx
    /// OR
    /// Run 2) SecureConfigurationManager.EncryptConfigConnectionStrings(virtual directory path) or
    /// SecureConfigurationManager.EncryptApplicationConfigConnectionStrings(application exe path).
    /// </summary>
    /// <remarks>
    /// NOTE that this modified version has OMITTED the TWO ALTERNATIVE WAYS (RSA-specific) that existed
    /// in the PREVIOUS VERSION.
    /// </remarks>
    public class SecureConfigurationManager
    {
        #region Private
        /// <summary>
        /// Provider name registered in machine.config for DPAPI-based section protection; encrypted
        /// sections can only be decrypted on the machine that encrypted them.
        /// </summary>
        private const String m_DPAPIEncryptionProviderName = "DataProtectionConfigurationProvider";
        #endregion

        #region Public
        /// <summary>
        /// This method encrypts the 'connectionStrings' section of a Web.config file.
        /// </summary>
        /// <param name="virtualDirectoryPath">Virtual directory path relative to IIS, against which the security is applied.
        ///	<br/>Common examples:
        ///	<br/>- "/serviceroot/servicename" (for web services website named serviceroot with sub-service servicename).
        ///	<br/>- "/websiteroot" (for web site called websiteroot).
        ///	<br/>- "MSH" (for Microsoft Shell Application; the folder in which the application has been installed).
        /// </param>
        /// <remarks>
        /// The method opens the configuration file, encrypts its 'connectionStrings' section
        /// and writes the encrypted connection string(s) back.
        /// The DPAPI (Data Protection API) makes use of the Windows Local Machine Key Store.
        /// In order to uniquely identify the Web.config (as all Web.configs have the exact same name), the virtualDirectoryPath parameter is used.
        /// </remarks>
        public void EncryptConnectionStrings(string virtualDirectoryPath)
        {
            try
            {
                // Checked inside the try so the argument failure is also logged before it is
                // rethrown.
                if (string.IsNullOrEmpty(virtualDirectoryPath))
                    throw new ArgumentNullException("virtualDirectoryPath", "Virtual directory path must be non-null and non-empty");

                //Valid for an entire virtual directory
                Configuration webDotConfig = WebConfigurationManager.OpenWebConfiguration(virtualDirectoryPath);
                // ConnectionStrings is typed as ConnectionStringsSection; it is held as the base
                // type because only SectionInformation and IsReadOnly are used.
                ConfigurationSection connectionStringsSection = webDotConfig.ConnectionStrings;

                // Guard kept for a configuration object that exposes no connectionStrings section;
                // the encrypt branch below is never reached with null.
                if (connectionStringsSection == null)
                    throw new ApplicationException("Connection strings configuration section cannot be accessed");

               
                //Verify that section is not read-only, and that it is not already encrypted
                //Applicable if a connection-strings section was 'locked'
                if (!connectionStringsSection.IsReadOnly() && !connectionStringsSection.SectionInformation.IsProtected)
                {
                    //Encrypt connectionStrings section using DPAPI
                    connectionStringsSection.SectionInformation.ProtectSection(m_DPAPIEncryptionProviderName);
                    // ForceSave makes Save write the section even when no setting values changed,
                    // since protecting it alone may not mark it as modified.
                    connectionStringsSection.SectionInformation.ForceSave = true;
                    
                    // Minimal mode writes only properties that differ from inherited values, so
                    // inherited settings are not copied into this file.
                    webDotConfig.Save(ConfigurationSaveMode.Minimal);
                }
                else
                    throw new ApplicationException("Connection strings configuration section is read-only or is already encrypted");
            }
            catch (Exception ex)
            {
                // Every failure, including the argument checks above, is logged and then rethrown
                // unchanged; callers still receive the original exception.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                // Bare throw keeps the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// This method encrypts the 'connectionStrings' section of an executable's '.config' file.
        /// </summary>
        /// <param name="applicationExePath">Executable's path (including the slash and the name of the executable.exe)
        ///	<br/>Usage example:
        ///	<br/>- EncryptApplicationConnectionStrings("MSH.exe");
        /// </param>
        /// <remarks>
        /// The method opens the configuration file, encrypts its 'connectionStrings' section
        /// and writes the encrypted connection string(s) back.
        /// The DPAPI (Data Protection API) makes use of the Windows Local Machine Key Store.
        /// </remarks>
        public void EncryptApplicationConnectionStrings(string applicationExePath)
        {
            // Same log-and-rethrow pattern as the web variant.
            try
            {
                // An empty path would otherwise make OpenExeConfiguration open the calling
                // process's own config.
                if (string.IsNullOrEmpty(applicationExePath))
                    throw new ArgumentNullException("applicationExePath", "Application executable path must be non-null and non-empty");

                //Verify that file exists and that the extension matches
                if (!File.Exists(applicationExePath) || !(Path.GetExtension(applicationExePath).ToLower().Equals(".exe")))
                    throw new ArgumentException("Application executable path must be a valid file", "applicationExePath");

                //Valid for an entire application
                Configuration exeDotConfig = ConfigurationManager.OpenExeConfiguration(applicationExePath);

                // OpenExeConfiguration targets "<exe>.config" beside the executable, e.g.
                // "MSH.exe" maps to "MSH.exe.config".
                ConfigurationSection connectionStringsSection = exeDotConfig.ConnectionStrings;
                // Protecting an already protected section or a locked one is refused rather than
                // silently ignored.
                if (connectionStringsSection == null)
                    throw new ApplicationException("Connection strings configuration section cannot be accessed");
     
                //Verify that section is not read-only, and that it is not already encrypted
                //Applicable if a connection-strings section was 'locked'
                if (!connectionStringsSection.IsReadOnly() && !connectionStringsSection.SectionInformation.IsProtected)
                {
                    //Encrypt connectionStrings section using DPAPI
                    connectionStringsSection.SectionInformation.ProtectSection(m_DPAPIEncryptionProviderName);
                    // Forces the protected section to be written even though no setting value
                    // changed.
                    connectionStringsSection.SectionInformation.ForceSave = true;

                    // The write touches the file on disk; the process needs write access to the
                    // config file's folder.
                    exeDotConfig.Save(ConfigurationSaveMode.Minimal);
                }
                else
                    throw new ApplicationException("Connection strings configuration section is read-only or is already encrypted");
            }
            catch (Exception ex)
            {
                // Logged before rethrow so failures reach the log even if the caller swallows
                // them.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// This method decrypts the 'connectionStrings' section of an executable's (*.exe) '.config' file.
        /// </summary>
        /// <param name="applicationExePath">Application executable path, including the full filename and extension.
        /// <br/>Common examples:
        ///	<br/>- "ChickenDance.exe" (if the executable resides in the same path as this method)
        ///	<br/>- "..\\..\\bin\\ChickenDance.exe" (using a relative path)
        ///	<br/>- "c:\\joinchicken\\ChickenDance.exe" (using an absolute path)
        ///	</param>
        /// <remarks>
        /// The method opens the configuration file, verifies the 'encrypted' status of its 'connectionStrings' section,
        /// decrypts the section, and writes the decrypted connection string(s) back.
        /// The DPAPI (Data Protection API) makes use of the Windows Local Machine Key Store.
        /// </remarks>
        public static void DecryptApplicationConfigConnectionStrings(string applicationExePath)
        {
            // Static, unlike the encrypt counterpart, so no instance is needed to decrypt.
            try
            {
                // Null or empty input fails fast with ArgumentNullException, logged by the catch
                // below.
                if (string.IsNullOrEmpty(applicationExePath))
                    throw new ArgumentNullException("applicationExePath", "Application executable path must be non-null and non-empty");

                //Verify that file exists and that the extension matches
                if (!File.Exists(applicationExePath) || !(Path.GetExtension(applicationExePath).ToLower().Equals(".exe")))
                    throw new ArgumentException("Application executable path must be a valid file", "applicationExePath");

                // Decryption uses the provider recorded in the section itself, so no provider name
                // is passed.
                Configuration exeDotConfig = ConfigurationManager.OpenExeConfiguration(applicationExePath);
                ConfigurationSection connectionStringsSection = exeDotConfig.ConnectionStrings;

                // Same guard as in the encrypt methods.
                if (connectionStringsSection == null)
                    throw new ApplicationException("Connection strings configuration section cannot be accessed");

                //Verify that section is not read-only, and that it is already encrypted
                if (!connectionStringsSection.IsReadOnly() && connectionStringsSection.SectionInformation.IsProtected)
                {
                    //Decrypt connectionStrings section
                    connectionStringsSection.SectionInformation.UnprotectSection();
                    // Forces the now-plain section to be written back.
                    connectionStringsSection.SectionInformation.ForceSave = true;

                    // After this save the connection strings are stored in clear text on disk.
                    exeDotConfig.Save(ConfigurationSaveMode.Minimal);
                }
                else
                    throw new ApplicationException("Connection strings configuration section is read-only or is not encrypted");
            }
            catch (Exception ex)
            {
                // Errors are logged and rethrown.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }

        }

        /// <summary>
        /// This method decrypts the 'connectionStrings' section of a Web.config file.
        /// </summary>
        /// <param name="virtualDirectoryPath">Virtual directory path relative to IIS, against which the security is applied.
        ///	<br/>Common examples:
        ///	<br/>- "/serviceroot/servicename" (for web services website named serviceroot with sub-service servicename).
        ///	<br/>- "/websiteroot" (for web site called websiteroot).
        ///	<br/>- "MSH" (for Microsoft Shell Application; the folder in which the application has been installed).
        /// </param>
        /// <remarks>
        /// The method opens the configuration file, verifies the 'encrypted' status of its 'connectionStrings' section, 
        /// decrypts the section, and writes the decrypted connection string(s) back.
        /// The DPAPI (Data Protection API) makes use of the Windows Local Machine Key Store.
        /// In order to uniquely identify the Web.config (as all Web.configs have the exact same name), the virtualDirectoryPath parameter is used.
        /// </remarks>
        public static void DecryptConnectionStrings(String virtualDirectoryPath)
        {
            // There is no null or empty check here, unlike EncryptConnectionStrings; the argument
            // goes straight to OpenWebConfiguration.
            try
            {
                //Valid for an entire virtual directory (like ../services/MyService/)
                Configuration webDotConfig = WebConfigurationManager.OpenWebConfiguration(virtualDirectoryPath);
                // Holds the connectionStrings section of the Web.config at the given virtual path.
                ConfigurationSection connectionStringsSection = webDotConfig.ConnectionStrings;

                // Same guard as in the encrypt methods.
                if (connectionStringsSection == null)
                    throw new ApplicationException("Connection strings configuration section cannot be accessed");

                //Verify that section is not read-only, and that it is encrypted
                //Applicable if a connection-strings section was 'locked'
                if (!connectionStringsSection.IsReadOnly() && connectionStringsSection.SectionInformation.IsProtected)
                {
                    //Decrypt connectionStrings section
                    connectionStringsSection.SectionInformation.UnprotectSection();
                    // Forces the decrypted section to be written.
                    connectionStringsSection.SectionInformation.ForceSave = true;

                    // Writes clear-text connection strings back to the Web.config.
                    webDotConfig.Save(ConfigurationSaveMode.Minimal);
                }
                else
                    throw new ApplicationException("Connection strings configuration section is read-only or is not encrypted");
            }
            catch (Exception ex)
            {
                // Logged then rethrown.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// This method is a STATIC REPLACEMENT for 'EncryptConnectionStrings(string virtualDirectoryPath)' which simply
        /// wraps it.
        /// </summary>
        /// <param name="virtualDirectoryPath">Virtual directory path relative to IIS, against which the security is applied.
        ///	<br/>Common examples:
        ///	<br/>- "/serviceroot/servicename" (for web services website named serviceroot with sub-service servicename).
        ///	<br/>- "/websiteroot" (for web site called websiteroot).
        ///	<br/>- "MSH" (for Microsoft Shell Application; the folder in which the application has been installed).
        /// </param>
        public static void EncryptConfigConnectionStrings(string virtualDirectoryPath)
        {
            //Create new manager - instance method
            SecureConfigurationManager manager = new SecureConfigurationManager();
            // Argument checks and logging happen inside the instance method.
            manager.EncryptConnectionStrings(virtualDirectoryPath);
        }
        /// <summary>
        /// This method is a STATIC REPLACEMENT for 'EncryptApplicationConnectionStrings(string applicationExePath)' which simply
        /// wraps it.
        /// </summary>
        /// <param name="applicationExePath">Executable's path (including the slash and the name of the executable.exe)
        ///	<br/>Usage example:
        ///	<br/>- EncryptApplicationConnectionStrings("MSH.exe");
        /// </param>
        public static void EncryptApplicationConfigConnectionStrings(string applicationExePath)
        {
            //Create new manager - instance method
            SecureConfigurationManager manager = new SecureConfigurationManager();
            // Argument checks and logging happen inside the instance method.
            manager.EncryptApplicationConnectionStrings(applicationExePath);
        }
        #endregion

    }
}
