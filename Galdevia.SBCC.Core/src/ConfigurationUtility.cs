using System;
using System.Diagnostics;
using System.IO;
using System.Web;
using System.Web.Configuration;
using System.Configuration;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.Core
{
    /// <summary>
    /// Defines the configuration utility class used to add and update key/value
    /// pairs in a site's configuration settings file.
    /// </summary>
    public class ConfigurationUtility
    {
        /// <summary>
        /// The expected data source token within a SqlServer connection string.
        /// </summary>
        private const string m_dataSourceToken = "DATA SOURCE=";

        /// <summary>
        /// Removes the specified key/value pair from the site's configuration settings file.
        /// </summary>
        /// <param name="virtualDirectoryPath">The virtual directory path for the configuration file.</param>
        /// <param name="appSettingKey">The specified key for the key/value configuration pair.</param>
        /// <exception cref="System.ArgumentNullException">Thrown if required arguments are missing.</exception>
        public void RemoveAppSetting(string virtualDirectoryPath, string appSettingKey)
        {
            //Catch any exceptions that occur while attempting to update the configuration settings file
            try
            {
                //Ensure that a non-null and non-empty virtual directory path has been specified
                if (String.IsNullOrEmpty(virtualDirectoryPath))
                {
                    // Empty strings are also reported as ArgumentNullException, not
                    // ArgumentException. Because this throw sits inside the try, the catch below
                    // logs it before it is rethrown.
                    throw new ArgumentNullException(@"virtualDirectoryPath", 
                        @"Virtual directory path must be non-null and non-empty");
                }

                //Ensure that a non-null and non-empty app setting key has been specified
                if (String.IsNullOrEmpty(appSettingKey))
                {
                    // The path is validated before the key, so when both are bad the caller only
                    // sees the path error.
                    throw new ArgumentNullException(@"appSettingKey", 
                        @"Application setting key must be non-null and non-empty");
                }

                //Retrieve the specified site's configuration settings
                Configuration configurationSettings = 
                    WebConfigurationManager.OpenWebConfiguration(virtualDirectoryPath);

                //Retrieve app setting information from the the configuration settings
                AppSettingsSection appSettingsSection = configurationSettings.AppSettings;

                //Remove the specified app setting key/value pair from the site's configuration settings
                appSettingsSection.Settings.Remove(appSettingKey);
                // Minimal save mode writes only what the configuration system sees as modified.
                // ForceSave makes the appSettings section be written even so, which keeps a
                // removal of a key from being dropped on save. Removing a key that is not present
                // leaves the section otherwise unchanged.
                appSettingsSection.SectionInformation.ForceSave = true;

                //Save the updated app settings and connection strings to the configuration settings file
                configurationSettings.Save(ConfigurationSaveMode.Minimal);
            }
            catch (Exception exception)
            {
                //Add this error to the logs
                LoggingManager.Instance.AddEntry(TraceEventType.Error, exception.ToString());

                //Rethrow the exception that occurred
                throw;
            }
        }

        /// <summary>
        /// Updates the specified key/value pair in the site's configuration settings file.
        /// </summary>
        /// <param name="virtualDirectoryPath">The virtual directory path for the configuration file.</param>
        /// <param name="appSettingKey">The specified key for the key/value configuration pair.</param>
        /// <param name="appSettingValue">The updated value for the specified key/value configuration pair.</param>
        /// <exception cref="System.ArgumentNullException">Thrown if required arguments are missing.</exception>
        public void UpdateAppSetting(string virtualDirectoryPath, string appSettingKey, string appSettingValue)
        {
            //Catch any exceptions that occur while attempting to update the configuration settings file
            try
            {
                //Ensure that a non-null and non-empty virtual directory path has been specified
                if (String.IsNullOrEmpty(virtualDirectoryPath))
                {
                    // Same rule as RemoveAppSetting: null or empty gives ArgumentNullException,
                    // and it is logged by the catch below.
                    throw new ArgumentNullException(@"virtualDirectoryPath", @"Virtual directory path must be non-null and non-empty");
                }

                //Ensure that a non-null and non-empty app setting key has been specified
                if (String.IsNullOrEmpty(appSettingKey))
                {
                    // The value is not validated. Only the path and key must be non-empty, so a
                    // null or empty value is stored as given.
                    throw new ArgumentNullException(@"appSettingKey", @"Application setting key must be non-null and non-empty");
                }

                //Retrieve the specified site's configuration settings
                Configuration configurationSettings = 
                    WebConfigurationManager.OpenWebConfiguration(virtualDirectoryPath);

                //Retrieve app setting information from the the configuration settings
                AppSettingsSection appSettingsSection = configurationSettings.AppSettings;

                //Update the specified app setting key/value pair in the site's configuration settings
                appSettingsSection.Settings.Remove(appSettingKey);
                // Removing any existing entry first makes this Add act as insert-or-replace. The
                // key then ends up with exactly the new value rather than being combined with an
                // old one.
                appSettingsSection.Settings.Add(appSettingKey, appSettingValue);
                // Forces the section to be written under Minimal save mode, even if the remove and
                // add leave it looking unchanged.
                appSettingsSection.SectionInformation.ForceSave = true;

                //Save the updated app settings and connection strings to the configuration settings file
                configurationSettings.Save(ConfigurationSaveMode.Minimal);
            }
            catch (Exception exception)
            {
                //Add this error to the logs
                LoggingManager.Instance.AddEntry(TraceEventType.Error, exception.ToString());

                //Rethrow the exception that occurred
                throw;
            }
        }

        /// <summary>
        /// Updates connection strings specified in the connection strings section of the 
        /// site's configuration settings file.
        /// </summary>
        /// <param name="virtualDirectoryPath">The virtual directory path for the configuration file.</param>
        /// <param name="connectionName">The connection name of the connection string to update.</param>
        /// <param name="connectionString">The new connection string to use.</param>
        /// <param name="connectionProviderName">The new connection provider name to use.</param>
        /// <exception cref="System.ArgumentNullException">Thrown if required arguments are missing.</exception>
        public void UpdateConnectionString(string virtualDirectoryPath, string connectionName, 
                                           string connectionString, string connectionProviderName)
        {
            //Catch any exceptions that occur while attempting to update the configuration settings file
            try
            {
                //Ensure that a non-null and non-empty virtual directory path has been specified
                if (String.IsNullOrEmpty(virtualDirectoryPath))
                {
                    // The connection string and provider name are never checked. Only the path and
                    // name must be non-empty.
                    throw new ArgumentNullException(@"virtualDirectoryPath", @"Virtual directory path must be non-null and non-empty");
                }

                //Ensure that a non-null and non-empty connection string name has been specified
                if (String.IsNullOrEmpty(connectionName))
                {
                    // The name is the key the entry is replaced under, so it must be present
                    // before anything is built or removed.
                    throw new ArgumentNullException(@"connectionName", @"Connection name must be non-null and non-empty");
                }

                //Retrieve the specified site's configuration settings
                Configuration configurationSettings = 
                    WebConfigurationManager.OpenWebConfiguration(virtualDirectoryPath);

                //Retrieve connection strings information from the the configuration settings
                ConnectionStringsSection connectionStrings = configurationSettings.ConnectionStrings;

                //Construct a new connection string for this configuration
                ConnectionStringSettings connectionStringSettings = new ConnectionStringSettings();
                // The entry is built in full before the old one is removed. A failure here
                // therefore leaves the loaded section untouched, and nothing has been saved yet.
                connectionStringSettings.Name = connectionName;
                // This is stored verbatim, and null or empty is accepted.
                connectionStringSettings.ConnectionString = connectionString;
                // The provider name is stored verbatim, and null or empty is accepted.
                connectionStringSettings.ProviderName = connectionProviderName;

                //Remove the specified connection name/string from the site's configuration settings
                connectionStrings.ConnectionStrings.Remove(connectionName);

                //Add the new connection string to the connection strings section
                connectionStrings.ConnectionStrings.Add(connectionStringSettings);
                // The section is saved even if the configuration system does not see it as
                // modified. The Remove above runs first, so an existing name is replaced rather
                // than added twice.
                connectionStrings.SectionInformation.ForceSave = true;

                //Save the updated app settings and connection strings to the configuration settings file
                configurationSettings.Save(ConfigurationSaveMode.Minimal);
            }
            catch (Exception exception)
            {
                //Add this error to the logs
                LoggingManager.Instance.AddEntry(TraceEventType.Error, exception.ToString());

                //Rethrow the exception that occurred
                throw;
            }
        }

        /// <summary>
        /// Removes the specified key/value pair from the specified application's configuration settings file.
        /// </summary>
        /// <param name="applicationExePath">The full disk path to the specified application.</param>
        /// <param name="appSettingKey">The specified key for the key/value configuration pair.</param>
        /// <exception cref="System.ArgumentNullException">Thrown if required arguments are missing.</exception>
        public void RemoveApplicationAppSetting(string applicationExePath, string appSettingKey)
        {
            //Catch any exceptions that occur while attempting to update the configuration settings file
            try
            {
                //Ensure that a non-null and non-empty application executable path was specified
                if (String.IsNullOrEmpty(applicationExePath))
                {
                    // This is checked first, because File.Exists and Path.GetExtension below need
                    // a path to work on.
                    throw new ArgumentNullException(@"applicationExePath", 
                        @"Application executable path must be non-null and non-empty");
                }
                
                //Ensure that an existing application executable path was specified
                if (!File.Exists(applicationExePath) || 
                    !Path.GetExtension((applicationExePath)).ToLower().Equals(@".exe"))
                {
                    // The file must exist and its extension must be ".exe", compared in lower
                    // case, so "Tool.EXE" passes. This throws ArgumentException, not
                    // ArgumentNullException, and the catch below logs it.
                    throw new ArgumentException(@"Application executable path must be a valid file", @"applicationExePath");
                }

                //Ensure that a non-null and non-empty app setting key has been specified
                if (String.IsNullOrEmpty(appSettingKey))
                {
                    // The key is checked only after the file checks, so a missing executable is
                    // reported even when the key is also empty.
                    throw new ArgumentNullException(@"appSettingKey", @"Application setting key must be non-null and non-empty");
                }

                //Retrieve the specified application's configuration settings
                Configuration configurationSettings = 
                    ConfigurationManager.OpenExeConfiguration(applicationExePath);

                //Retrieve appsetting information from the the configuration settings
                AppSettingsSection appSettingsSection = configurationSettings.AppSettings;

                //Remove the specified app setting key/value pair from the application's configuration settings
                appSettingsSection.Settings.Remove(appSettingKey);
                // This forces the appSettings section to be written under Minimal save mode.
                // OpenExeConfiguration works on the configuration file tied to the executable, not
                // on the executable itself.
                appSettingsSection.SectionInformation.ForceSave = true;

                //Save the updated app settings and connection strings to the configuration settings file
                configurationSettings.Save(ConfigurationSaveMode.Minimal);
            }
            catch (Exception exception)
            {
                //Add this error to the logs
                LoggingManager.Instance.AddEntry(TraceEventType.Error, exception.ToString());

                //Rethrow the exception that occurred
                throw;
            }
        }

        /// <summary>
        /// Updates the specified key/value pair in the specified application's configuration settings file.
        /// </summary>
        /// <param name="applicationExePath">The full disk path to the specified application.</param>
        /// <param name="appSettingKey">The specified key for the key/value configuration pair.</param>
        /// <param name="appSettingValue">The updated value for the specified key/value configuration pair.</param>
        /// <exception cref="System.ArgumentNullException">Thrown if required arguments are missing.</exception>
        public void UpdateApplicationAppSetting(string applicationExePath, string appSettingKey,
                                                string appSettingValue)
        {
            //Catch any exceptions that occur while attempting to update the configuration settings file
            try
            {
                //Ensure that a non-null and non-empty application executable path was specified
                if (String.IsNullOrEmpty(applicationExePath))
                {
                    // Null or empty gives ArgumentNullException. The existence and extension
                    // checks follow.
                    throw new ArgumentNullException(@"applicationExePath", @"Application executable path must be non-null and non-empty");
                }
                
                //Ensure that an existing application executable path was specified
                if (!File.Exists(applicationExePath) || 
                    !Path.GetExtension((applicationExePath)).ToLower().Equals(@".exe"))
                {
                    // Only an existing file ending in ".exe" in any letter case is accepted.
                    // Anything else gives ArgumentException, which is logged and rethrown.
                    throw new ArgumentException(@"Application executable path must be a valid file", @"applicationExePath");
                }

                //Ensure that a non-null and non-empty app setting key has been specified
                if (String.IsNullOrEmpty(appSettingKey))
                {
                    // The value is not checked. Only the path and key are required.
                    throw new ArgumentNullException(@"appSettingKey", @"Application setting key must be non-null and non-empty");
                }

                //Retrieve the specified application's configuration settings
                Configuration configurationSettings = 
                    ConfigurationManager.OpenExeConfiguration(applicationExePath);

                //Retrieve app setting information from the the configuration settings
                AppSettingsSection appSettingsSection = configurationSettings.AppSettings;

                //Update the specified app setting key/value pair in the application's configuration settings
                appSettingsSection.Settings.Remove(appSettingKey);
                // This follows the Remove above, so the key holds exactly this value afterwards,
                // whether or not it existed before.
                appSettingsSection.Settings.Add(appSettingKey, appSettingValue);
                // The section is saved even if it appears unmodified under Minimal save mode.
                appSettingsSection.SectionInformation.ForceSave = true;

                //Save the updated app settings and connection strings to the configuration settings file
                configurationSettings.Save(ConfigurationSaveMode.Minimal);
            }
            catch (Exception exception)
            {
                //Add this error to the logs
                LoggingManager.Instance.AddEntry(TraceEventType.Error, exception.ToString());

                //Rethrow the exception that occurred
                throw;
            }
        }

        /// <summary>
        /// Updates connection strings specified in the specified application's connection strings section 
        /// within its associated configuration settings file.
        /// </summary>
        /// <param name="applicationExePath">The full disk path to the specified application.</param>
        /// <param name="connectionName">The connection name of the connection string to update.</param>
        /// <param name="connectionString">The new connection string to use.</param>
        /// <param name="connectionProviderName">The new connection provider name to use.</param>
        /// <exception cref="System.ArgumentNullException">Thrown if required arguments are missing.</exception>
        public void UpdateApplicationConnectionString(string applicationExePath, string connectionName,
                                                      string connectionString, string connectionProviderName)
        {
            //Catch any exceptions that occur while attempting to update the configuration settings file
            try
            {
                //Ensure that a non-null and non-empty application executable path was specified
                if (String.IsNullOrEmpty(applicationExePath))
                {
                    // This has the same precondition as the other exe-based methods. Null or empty
                    // gives ArgumentNullException.
                    throw new ArgumentNullException(@"applicationExePath", @"Application executable path must be non-null and non-empty");
                }
                
                //Ensure that an existing application executable path was specified
                if (!File.Exists(applicationExePath) || 
                    !Path.GetExtension((applicationExePath)).ToLower().Equals(@".exe"))
                {
                    // The file must exist and end in ".exe" in any letter case, or
                    // ArgumentException is thrown.
                    throw new ArgumentException(@"Application executable path must be a valid file", @"applicationExePath");
                }

                //Ensure that a non-null and non-empty connection string name has been specified
                if (String.IsNullOrEmpty(connectionName))
                {
                    // Only the name is required. The connection string and provider are not
                    // validated.
                    throw new ArgumentNullException(@"connectionName", @"Connection name must be non-null and non-empty");
                }

                //Retrieve the specified application's configuration settings
                Configuration configurationSettings = 
                    ConfigurationManager.OpenExeConfiguration(applicationExePath);

                //Retrieve connection strings information from the the configuration settings
                ConnectionStringsSection connectionStrings = configurationSettings.ConnectionStrings;

                //Construct a new connection string for this configuration
                ConnectionStringSettings connectionStringSettings = new ConnectionStringSettings();
                // The replacement entry is fully built before the old one is removed.
                connectionStringSettings.Name = connectionName;
                // This is stored as given, with no parsing or checking.
                connectionStringSettings.ConnectionString = connectionString;
                // This is stored as given, and null is accepted.
                connectionStringSettings.ProviderName = connectionProviderName;

                //Remove the specified connection name/string from the application's configuration settings
                connectionStrings.ConnectionStrings.Remove(connectionName);

                //Add the new connection string to the connection strings section
                connectionStrings.ConnectionStrings.Add(connectionStringSettings);
                // This forces the connectionStrings section to be written under Minimal save mode.
                // Remove then Add gives replace semantics for an existing name.
                connectionStrings.SectionInformation.ForceSave = true;

                //Save the updated app settings and connection strings to the configuration settings file
                configurationSettings.Save(ConfigurationSaveMode.Minimal);
            }
            catch (Exception exception)
            {
                //Add this error to the logs
                LoggingManager.Instance.AddEntry(TraceEventType.Error, exception.ToString());

                //Rethrow the exception that occurred
                throw;
            }
        }

        /// <summary>
        /// Gets the specified setting of key/value pair from the site's configuration settings file.
        /// </summary>
        /// <param name="virtualDirectoryPath">The virtual directory path for the configuration file.</param>
        /// <param name="appSettingKey">The specified key for the key/value configuration pair.</param>
        /// <returns>The specified key/value pair from the site's configuration settings file.</returns>
        /// <exception cref="System.ArgumentNullException">Thrown if required arguments are missing.</exception>
        public string GetAppSetting(string virtualDirectoryPath, string appSettingKey)
        {
            //Catch any exceptions that occur while attempting to read the configuration settings file
            try
            {
                //Ensure that a non-null and non-empty virtual directory path has been specified
                if (String.IsNullOrEmpty(virtualDirectoryPath))
                {
                    // Null or empty gives ArgumentNullException, which the catch below logs before
                    // rethrowing.
                    throw new ArgumentNullException(@"virtualDirectoryPath", @"Virtual directory path must be non-null and non-empty");
                }

                //Ensure that a non-null and non-empty app setting key has been specified
                if (String.IsNullOrEmpty(appSettingKey))
                {
                    // The key must be non-empty. A key that is non-empty but absent is not caught
                    // here.
                    throw new ArgumentNullException(@"appSettingKey", @"Application setting key must be non-null and non-empty");
                }

                //Retrieve the specified site's configuration settings
                Configuration configurationSettings = 
                    WebConfigurationManager.OpenWebConfiguration(virtualDirectoryPath);

                //Retrieve app setting information from the the configuration settings
                AppSettingsSection appSettingsSection = configurationSettings.AppSettings;

                //Return the specified key/value pair from the site's configuration settings file
                string appSetting = appSettingsSection.Settings[appSettingKey].Value;
                // The indexer returns null for an absent key, so reading Value above throws
                // NullReferenceException, which is logged and rethrown. An empty string here means
                // the key exists with an empty value.
                return appSetting;
            }
            catch (Exception exception)
            {
                //Add this error to the logs
                LoggingManager.Instance.AddEntry(TraceEventType.Error, exception.ToString());

                //Rethrow the exception that occurred
                throw;
            }
        }

        /// <summary>
        /// Gets the specified setting of key/value pair from the specified application's configuration settings file.
        /// </summary>
        /// <param name="applicationExePath">The full disk path to the specified application.</param>
        /// <param name="appSettingKey">The specified key for the key/value configuration pair.</param>
        /// <returns>The specified key/value pair from the specified application's configuration settings file.</returns>
        /// <exception cref="System.ArgumentNullException">Thrown if required arguments are missing.</exception>
        public string GetApplicationAppSetting(string applicationExePath, string appSettingKey)
        {
            //Catch any exceptions that occur while attempting to read the configuration settings file
            try
            {
                //Ensure that a non-null and non-empty application executable path was specified
                if (String.IsNullOrEmpty(applicationExePath))
                {
                    // Null or empty gives ArgumentNullException. It is checked before the file
                    // tests, which need a path.
                    throw new ArgumentNullException(@"applicationExePath", 
                        @"Application executable path must be non-null and non-empty");
                }
                
                //Ensure that an existing application executable path was specified
                if (!File.Exists(applicationExePath) || 
                    !Path.GetExtension((applicationExePath)).ToLower().Equals(@".exe"))
                {
                    // An existing file with a ".exe" extension in any letter case is required, or
                    // ArgumentException is thrown.
                    throw new ArgumentException(@"Application executable path must be a valid file", @"applicationExePath");
                }

                //Ensure that a non-null and non-empty app setting key has been specified
                if (String.IsNullOrEmpty(appSettingKey))
                {
                    // A non-empty key that is absent from the file is not detected here.
                    throw new ArgumentNullException(@"appSettingKey", @"Application setting key must be non-null and non-empty");
                }

                //Retrieve the specified application's configuration settings
                Configuration configurationSettings = 
                    ConfigurationManager.OpenExeConfiguration(applicationExePath);

                //Retrieve app setting information from the the configuration settings
                AppSettingsSection appSettingsSection = configurationSettings.AppSettings;

                //Return the specified key/value pair from the application's configuration settings file
                string appSetting = appSettingsSection.Settings[appSettingKey].Value;
                // As with GetAppSetting, an absent key makes Value throw NullReferenceException
                // instead of returning null. The exception is logged by the catch below.
                return appSetting;
            }
            catch (Exception exception)
            {
                //Add this error to the logs
                LoggingManager.Instance.AddEntry(TraceEventType.Error, exception.ToString());

                //Rethrow the exception that occurred
                throw;
            }
        }

        /// <summary>
        /// Gets the instance portion of the specified connection string from the specified application's 
        /// connection strings section within its associated configuration settings file.
        /// </summary>
        /// <param name="applicationExePath">The full disk path to the specified application.</param>
        /// <param name="connectionName">The connection name of the connection string to query for the instance.</param>
        /// <returns>The instance portion of the requested connection string.</returns>
        /// <exception cref="System.ArgumentNullException">Thrown if required arguments are missing.</exception>
        public string GetApplicationConnectionStringInstance(string applicationExePath, string connectionName)
        {
            //Catch any exceptions that occur while attempting to read the configuration settings file
            try
            {
                //Ensure that a non-null and non-empty application executable path was specified
                if (String.IsNullOrEmpty(applicationExePath))
                {
                    // Null or empty gives ArgumentNullException.
                    throw new ArgumentNullException(@"applicationExePath", @"Application executable path must be non-null and non-empty");
                }
                
                //Ensure that an existing application executable path was specified
                if (!File.Exists(applicationExePath) || 
                    !Path.GetExtension((applicationExePath)).ToLower().Equals(@".exe"))
                {
                    // The file must exist and end in ".exe" in any letter case, or
                    // ArgumentException is thrown.
                    throw new ArgumentException(@"Application executable path must be a valid file", @"applicationExePath");
                }

                //Ensure that a non-null and non-empty connection string name has been specified
                if (String.IsNullOrEmpty(connectionName))
                {
                    // A non-empty name that is absent makes the indexer below return null, and
                    // reading ConnectionString then throws NullReferenceException.
                    throw new ArgumentNullException(@"connectionName", @"Connection name must be non-null and non-empty");
                }

                //Retrieve the specified application's configuration settings
                Configuration configurationSettings = 
                    ConfigurationManager.OpenExeConfiguration(applicationExePath);

                //Retrieve connection strings information from the the configuration settings
                ConnectionStringsSection connectionStrings = configurationSettings.ConnectionStrings;

                //Get the connection string and see if it is for a sql server database
                string connectionString = connectionStrings.ConnectionStrings[connectionName].ConnectionString.ToUpper();
                // The whole connection string was upper-cased above, both so the "DATA SOURCE="
                // search ignores letter case and so the returned instance is always upper case.
                // For example, "Data Source=srv01\sqlexpress;Initial Catalog=Calls" yields
                // "SRV01\SQLEXPRESS".
                string instance;
                // The match is exact after upper-casing. "Data Source = x" with spaces around "=",
                // or a "Server=" keyword, is not found, and the result is then empty.
                int index = connectionString.IndexOf(m_dataSourceToken);
                // The text after the token starts at index plus the token length, which is 12. An
                // index of -1 means the token is absent.
                if (-1 != index)
                {
                    //Get the instance portion of the connection string
                    string tempConnectionString = connectionString.Substring(index + m_dataSourceToken.Length);

                    //Get the index of the next connection string segment
                    index = tempConnectionString.IndexOf(@";");

                    //Get the instance from this connection string substring
                    if (-1 != index)
                    {
                        //Pull out the substring that contains the instance
                        instance = tempConnectionString.Substring(0, index);
                    }
                    else
                    {
                        //Use the remainder of the connection string as the instance
                        instance = tempConnectionString; 
                    }
                }
                else
                {
                    // An empty string, not null, is returned when no data source token is present,
                    // so callers can test with String.IsNullOrEmpty.
                    instance = String.Empty;
                }

                // The value is returned untrimmed, so any spaces between "=" and ";" in the
                // original string stay in the result.
                return instance;
            }
            catch (Exception exception)
            {
                //Add this error to the logs
                LoggingManager.Instance.AddEntry(TraceEventType.Error, exception.ToString());

                //Rethrow the exception that occurred
                throw;
            }
        }

        /// <summary>
        /// Updates connection strings specified in the specified application's connection strings section 
        /// within its associated configuration settings file.
        /// </summary>
        /// <param name="applicationExePath">The full disk path to the specified application.</param>
        /// <param name="connectionName">The connection name of the connection string to update.</param>
        /// <param name="connectionString">The new connection string to use.</param>
        /// <param name="connectionProviderName">The new connection provider name to use.</param>
        /// <exception cref="System.ArgumentNullException">Thrown if required arguments are missing.</exception>
        public static void UpdateApplicationConfigConnectionString(string applicationExePath, string connectionName,
                                                                   string connectionString, string connectionProviderName)
        {
            //Create an instance of the configuration manager
            ConfigurationUtility configurationManager = new ConfigurationUtility();

            //Update the configuration setting
            configurationManager.UpdateApplicationConnectionString(applicationExePath, connectionName,
                connectionString, connectionProviderName);
        }

        /// <summary>
        /// Updates the specified key/value pair in the specified application's configuration settings file.
        /// </summary>
        /// <param name="applicationExePath">The full disk path to the specified application.</param>
        /// <param name="appSettingKey">The specified key for the key/value configuration pair.</param>
        /// <param name="appSettingValue">The updated value for the specified key/value configuration pair.</param>
        /// <exception cref="System.ArgumentNullException">Thrown if required arguments are missing.</exception>
        public static void UpdateApplicationConfigAppSetting(string applicationExePath, string appSettingKey, string appSettingValue)
        {
            //Create an instance of the configuration manager
            ConfigurationUtility configurationManager = new ConfigurationUtility();

            //Update the configuration setting
            configurationManager.UpdateApplicationAppSetting(applicationExePath, appSettingKey, appSettingValue);
        }

        /// <summary>
        /// Removes the specified key/value pair in the specified application's configuration settings file.
        /// </summary>
        /// <param name="applicationExePath">The full disk path to the specified application.</param>
        /// <param name="appSettingKey">The key of the key/value configuration pair to remove.</param>
        /// <exception cref="System.ArgumentNullException">Thrown if required arguments are missing.</exception>
        public static void RemoveApplicationConfigAppSetting(string applicationExePath, string appSettingKey)
        {
            //Create an instance of the configuration manager
            ConfigurationUtility configurationManager = new ConfigurationUtility();

            //Remove the configuration setting
            configurationManager.RemoveApplicationAppSetting(applicationExePath, appSettingKey);
        }        

        /// <summary>
        /// Updates connection strings specified in the connection strings section of the 
        /// site's configuration settings file.
        /// </summary>
        /// <param name="virtualDirectoryPath">The virtual directory path for the configuration file.</param>
        /// <param name="connectionName">The connection name of the connection string to update.</param>
        /// <param name="connectionString">The new connection string to use.</param>
        /// <param name="connectionProviderName">The new connection provider name to use.</param>
        /// <exception cref="System.ArgumentNullException">Thrown if required arguments are missing.</exception>
        public static void UpdateConfigConnectionString(string virtualDirectoryPath, string connectionName,
                                                        string connectionString, string connectionProviderName)
        {
            //Create an instance of the configuration manager
            ConfigurationUtility configurationManager = new ConfigurationUtility();

            //Update the configuration setting
            configurationManager.UpdateConnectionString(virtualDirectoryPath, connectionName,
                connectionString, connectionProviderName);
        }

        /// <summary>
        /// Updates the specified key/value pair in the site's configuration settings file.
        /// </summary>
        /// <param name="virtualDirectoryPath">The virtual directory path for the configuration file.</param>
        /// <param name="appSettingKey">The specified key for the key/value configuration pair.</param>
        /// <param name="appSettingValue">The updated value for the specified key/value configuration pair.</param>
        /// <exception cref="System.ArgumentNullException">Thrown if required arguments are missing.</exception>
        public static void UpdateConfigAppSetting(string virtualDirectoryPath, string appSettingKey, string appSettingValue)
        {
            //Create an instance of the configuration manager
            ConfigurationUtility configurationManager = new ConfigurationUtility();

            //Update the configuration setting
            configurationManager.UpdateAppSetting(virtualDirectoryPath, appSettingKey, appSettingValue);
        }

        /// <summary>
        /// Removes the specified key/value pair in the site's configuration settings file.
        /// </summary>
        /// <param name="virtualDirectoryPath">The virtual directory path for the configuration file.</param>
        /// <param name="appSettingKey">The key of the key/value configuration pair to remove.</param>
        /// <exception cref="System.ArgumentNullException">Thrown if required arguments are missing.</exception>
        public static void RemoveConfigAppSetting(string virtualDirectoryPath, string appSettingKey)
        {
            //Create an instance of the configuration manager
            ConfigurationUtility configurationManager = new ConfigurationUtility();

            //Remove the configuration setting
            configurationManager.RemoveAppSetting(virtualDirectoryPath, appSettingKey);
        }

        /// <summary>
        /// Gets the specified setting of key/value pair from the site's configuration settings file.
        /// </summary>
        /// <param name="virtualDirectoryPath">The virtual directory path for the configuration file.</param>
        /// <param name="appSettingKey">The specified key for the key/value configuration pair.</param>
        /// <returns>The specified key/value pair from the site's configuration settings file.</returns>
        /// <exception cref="System.ArgumentNullException">Thrown if required arguments are missing.</exception>
        public static string GetConfigAppSetting(string virtualDirectoryPath, string appSettingKey)
        {
            //Create an instance of the configuration manager
            ConfigurationUtility configurationManager = new ConfigurationUtility();

            //Retrieve the configuration setting
            string appSetting = configurationManager.GetAppSetting(virtualDirectoryPath, appSettingKey);
            // The wrapper adds no handling of its own. Validation errors and lookup failures are
            // logged inside GetAppSetting and reach the caller unchanged. The class holds no
            // instance state, so a fresh instance per call behaves like any other.
            return appSetting;
        }

        /// <summary>
        /// Gets the specified setting of key/value pair from the specified application's configuration settings file.
        /// </summary>
        /// <param name="applicationExePath">The full disk path to the specified application.</param>
        /// <param name="appSettingKey">The specified key for the key/value configuration pair.</param>
        /// <returns>The specified key/value pair from the specified application's configuration settings file.</returns>
        /// <exception cref="System.ArgumentNullException">Thrown if required arguments are missing.</exception>
        public static string GetConfigApplicationAppSetting(string applicationExePath, string appSettingKey)
        {
            //Create an instance of the configuration manager
            ConfigurationUtility configurationManager = new ConfigurationUtility();

            //Retrieve the configuration setting
            string appSetting = configurationManager.GetApplicationAppSetting(applicationExePath, appSettingKey);
            // The instance method logs and rethrows, so a missing file or key surfaces here as the
            // same exception.
            return appSetting;
        }

        /// <summary>
        /// Gets the instance portion of the specified connection string from the specified application's 
        /// connection strings section within its associated configuration settings file.
        /// </summary>
        /// <param name="applicationExePath">The full disk path to the specified application.</param>
        /// <param name="connectionName">The connection name of the connection string to query for the instance.</param>
        /// <returns>The instance portion of the requested connection string.</returns>
        /// <exception cref="System.ArgumentNullException">Thrown if required arguments are missing.</exception>
        public static string GetConfigApplicationConnectionStringInstance(string applicationExePath, string connectionName)
        {
            //Create an instance of the configuration manager
            ConfigurationUtility configurationManager = new ConfigurationUtility();

            //Retrieve the connection string instance
            string instance = 
                configurationManager.GetApplicationConnectionStringInstance(applicationExePath, connectionName);
            // The result is upper case and is empty when the connection string has no "DATA
            // SOURCE=" token. Any exception has already been logged by the instance method.
            return instance;
        }
    }
}
