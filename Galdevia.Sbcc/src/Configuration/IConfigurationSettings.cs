using System;

using Galdevia.Sbcc.Support;

namespace Galdevia.Sbcc.Configuration
{
    /// <summary>
    /// This is the basic interface that is used to define a set of configuration parameters that SBCC requires.
    /// </summary>
    public interface IConfigurationSettings
    {
        /// <summary>
        /// This method returns true if the configuration is initialised correctly, false otherwise.
        /// It should always be the case that an SBCC runtime does not start on a false flag value from this
        /// accessor.
        /// </summary>
        bool Initialised { get; }

        /// <summary>
        /// This method returns the value of LicenceCallBack
        /// </summary>
        string LicenceCallBack { get; }

        /// <summary>
        /// This method returns the value of UnlimitedLicenceValue
        /// </summary>
        int UnlimitedLicenceValue { get; }

        /// <summary>
        /// This method returns the values of SwitchIP as an array
        /// </summary>
        IPAddressStringArrayProxy SwitchIP { get; }

        /// <summary>
        /// This method returns the values of CurrentPort as an array
        /// </summary>
        PortArrayProxy CurrentPort { get; }

        /// <summary>
        /// This method returns the values of CurrentUser as an array
        /// </summary>
        NameArrayProxy CurrentUser { get; }

        /// <summary>
        /// This method returns the value of DataSourceType
        /// </summary>
        string DataSourceType { get; }

        /// <summary>
        /// This method returns the value of DataSource
        /// </summary>
        string DataSource { get; }

        /// <summary>
        /// This method returns the value of Catalogue
        /// </summary>
        string Catalogue { get; }

        /// <summary>
        /// This method returns the value of IntegratedSecurity
        /// </summary>
        bool IntegratedSecurity { get; }

        /// <summary>
        /// This method returns the value of UserId
        /// </summary>
        string UserId { get; }

        /// <summary>
        /// This method returns the value of UserPassword
        /// </summary>
        string UserPassword { get; }

        /// <summary>
        /// This method returns the value of Asynchronous
        /// </summary>
        bool Asynchronous { get; }

        /// <summary>
        /// This method returns or sets the value of RetrievalType
        /// </summary>
        initialRetrievalType RetrievalType { get; set; }

        /// <summary>
        /// This method returns or sets the value of WebServicePort
        /// </summary>
        int WebServicePort { get; set; }

        /// <summary>
        /// This method returns or sets the value of WebServiceHost
        /// </summary>
        string WebServiceHost { get; set; }

        /// <summary>
        /// This method returns or sets the value of LicenceServicePort
        /// </summary>
        int LicenceServicePort { get; set; }

        /// <summary>
        /// This method returns or sets the value of ManagementServicePort
        /// </summary>
        int ManagementServicePort { get; set; }

        /// <summary>
        /// This method returns the value of SessionQueue
        /// </summary>
        bool SessionQueue { get; }

        /// <summary>
        /// This method returns or the value of HousekeepingPeriod
        /// </summary>
        int HousekeepingPeriod { get; }

        /// <summary>
        /// This method returns or the value of AllowPerformMerge
        /// </summary>
        bool AllowPerformMerge { get; }

        /// <summary>
        /// This method returns or the value of AllowWhoIs2
        /// </summary>
        bool AllowWhoIs2 { get; }

        /// <summary>
        /// This method returns or the value of VirtualDataPump
        /// </summary>
        bool VirtualDataPump { get; }

        /// <summary>
        /// This method returns or the value of AllowPhysicalConnection
        /// </summary>
        bool AllowPhysicalConnection { get; }

        /// <summary>
        /// This method returns or the value of AllowDataDumpReconnection
        /// </summary>
        bool AllowDataDumpReconnection { get; }

        /// <summary>
        /// This method returns or the value of LogToFile
        /// </summary>
        bool LogToFile { get; }

        /// <summary>
        /// This method returns or the value of BusinessRules
        /// </summary>
        IBusinessRuleSettings BusinessRules { get; }

        /// <summary>
        /// This method returns the value of ConnectionString
        /// </summary>
        string ConnectionString { get; }

        /// <summary>
        /// This method returns the value of MaximumInitialisationTime
        /// </summary>
        int MaximumInitialisationTime { get; }

        /// <summary>
        /// This method returns the value of PerformBitArrayLogicValidation
        /// </summary>
        bool PerformBitArrayLogicValidation { get; }

        /// <summary>
        /// This method returns the value of PerformBitArrayValidation
        /// </summary>
        bool PerformBitArrayValidation { get; }

        /// <summary>
        /// This method returns the value of PerformBitArrayOptimisation
        /// </summary>
        bool PerformBitArrayOptimisation { get; }

        /// <summary>
        /// This method returns and optionally sets the value of currentTime
        /// </summary>
        DateTime CurrentTime { get; set; }


        /// <summary>
        /// This method returns the value of AllowCoreServices
        /// </summary>
        bool AllowCoreServices { get; }

        /// <summary>
        /// This method the value of DefaultSwitch
        /// </summary>
        DefaultSwitch DefaultSwitchDetails { get; }

        /// <summary>
        /// This method returns the value of MinimumCompatibleVersion
        /// </summary>
        SwitchVersion MinimumCompatibleVersion { get; }

        /// <summary>
        /// This method returns the value of SwitchCapacity
        /// </summary>
        int SwitchCapacity { get; }
    }
}
