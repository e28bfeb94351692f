/*
 * Wraps one Windows service, pairing a ServiceController for run-state control (start, stop,
 * pause, continue, status) with a WMI Win32_Service ManagementObject for reading and changing its
 * configuration. retrieveManagementObject builds the WMI object lazily from the controller's
 * service name and caches it in _ManagementObj. Assigning Controller or calling Refresh clears
 * that cache, so the next access binds again. The WMI-backed getters fall back to an empty string,
 * false or Disabled when the controller, the WMI object or the property is missing, or when any
 * step throws. Most setters discard exceptions, but the StartupState setter and Delete let them
 * reach the caller.
 */
using Galdevia.Sbcc.DataAnalyser;
using System;
using System.Management;
using System.ServiceProcess;

namespace Galdevia.Sbcc.DataAnalyser
{  
    /// <summary>
    /// Management object assistant for a service used to assist with configuration of the Window's service
    /// </summary>
    public class ManagementObjectAssistant
    {
        /// <summary>
        /// Controller for the service; when it is null the start, pause, continue and stop methods
        /// do nothing and Status reports Stopped.
        /// </summary>
        private ServiceController _ServiceController = null;
        /// <summary>
        /// Name given at construction or taken from an assigned controller; the WMI path is built
        /// from the controller's ServiceName, not from this field.
        /// </summary>
        private string _serviceName = string.Empty;
        /// <summary>
        /// Last WMI object path built by retrieveManagementObject; it is written only there.
        /// </summary>
        private string _path = string.Empty;
        /// <summary>
        /// Cached WMI object; null means it is rebuilt on next use, and it stays null while there
        /// is no controller or when building it failed.
        /// </summary>
        private ManagementObject _ManagementObj = null;

        /// <summary>
        /// Constructor for the management object
        /// </summary>
        /// <param name="serviceName">The name of the object's encapsulated service</param>
        public ManagementObjectAssistant(string serviceName)
        {
            _serviceName = serviceName;
            // The controller is created from the name alone; the WMI object is not built until a
            // configuration member first needs it.
            _ServiceController = new ServiceController(_serviceName);
        }

        /// <summary>
        /// Gets and sets the service controller for the management object
        /// </summary>
        public ServiceController Controller
        {
            get { return _ServiceController; }
            set
            {
                // Clear the cached WMI object first so later configuration reads and changes bind
                // to the new controller's service rather than the old one.
                _ManagementObj = null;
                _ServiceController = value;
                _serviceName = value.ServiceName;
            }
        }

        //Get the management object for this service
        private ManagementObject retrieveManagementObject()
        {
            try
            {
                // Build only once; later calls reuse the cached object until Controller is
                // assigned or Refresh is called.
                if (_ManagementObj == null)
                {
                    if (_ServiceController != null)
                    {
                        // Refresh the controller's cached properties before its ServiceName is
                        // read into the path.
                        _ServiceController.Refresh();
                        // The name goes between single quotes in a WMI key path, e.g. a service
                        // named Spooler gives Win32_Service.Name='Spooler'.
                        _path = "Win32_Service.Name='" + _ServiceController.ServiceName + "'";
                        ManagementPath p = new ManagementPath(_path);
                        // Constructing from a path does not fetch data yet; WMI is queried on
                        // first property access, so a service that does not exist shows up as an
                        // exception in the calling getter, which then returns its default.
                        _ManagementObj = new ManagementObject(p);
                    }
                }
                return _ManagementObj;
            }
            catch
            {
                // Any failure yields null, which every caller treats as nothing to read or change.
                return null;
            }

        }

        /// <summary>
        /// The description associated with this service
        /// </summary>
        public string Description
        {
            get
            {
                try
                {
                    if (_ServiceController != null)
                    {
                        if (_ServiceController.ServiceName != null)
                        {
                            ManagementObject serviceConfigMO = retrieveManagementObject();
                            if (serviceConfigMO != null)
                            {
                                // A property that WMI reports as null (not set) falls through to
                                // the empty-string result.
                                if (serviceConfigMO["Description"] != null)
                                {
                                    return serviceConfigMO["Description"].ToString();
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
                // Reached when the controller, its name, the WMI object or the property is
                // missing, or when any step threw.
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the full path and exe name and options associated with this service
        /// </summary>
        public string PathName
        {
            get
            {
                try
                {
                    if (_ServiceController != null)
                    {
                        if (_ServiceController.ServiceName != null)
                        {
                            ManagementObject serviceConfigMO = retrieveManagementObject();
                            if (serviceConfigMO != null)
                            {
                                if (serviceConfigMO["PathName"] != null)
                                {
                                    return serviceConfigMO["PathName"].ToString();
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
                return string.Empty;
            }
            set
            {
                try
                {
                    ManagementObject serviceConfigMO = retrieveManagementObject();
                    if (serviceConfigMO != null)
                    {
                        // Change takes eleven positional arguments; only the second, PathName, is
                        // set, and the null entries leave the other settings as they are.
                        serviceConfigMO.InvokeMethod("Change", new Object[] { null, value, null, null, null, null, null, null, null, null, null });
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The account under which to run
        /// </summary>
        public string StartName
        {
            get
            {
                try
                {
                    if (_ServiceController != null)
                    {
                        if (_ServiceController.ServiceName != null)
                        {
                            ManagementObject serviceConfigMO = retrieveManagementObject();
                            if (serviceConfigMO != null)
                            {
                                if (serviceConfigMO["StartName"] != null)
                                {
                                    return serviceConfigMO["StartName"].ToString();
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets and sets the interation state of the service 
        /// </summary>
        public bool InteractionState
        {
            get
            {
                try
                {
                    if (_ServiceController != null)
                    {
                        if (_ServiceController.ServiceName != null)
                        {
                            ManagementObject serviceConfigMO = retrieveManagementObject();
                            if (serviceConfigMO != null)
                            {
                                if (serviceConfigMO["DesktopInteract"] != null)
                                {
                                    // DesktopInteract is a WMI boolean; its text is compared to
                                    // "True" ignoring case, so any other text, including "False",
                                    // gives false.
                                    string retrievedValue = serviceConfigMO["DesktopInteract"].ToString();
                                    bool returnvalue = false;
                                    try
                                    {
                                        if (retrievedValue.Equals("True", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            returnvalue = true;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    return returnvalue;
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
                return false;
            }
            set
            {
                try
                {
                    ManagementObject serviceConfigMO = retrieveManagementObject();
                    // The sixth Change argument is DesktopInteract; the bool is passed as-is and
                    // each null leaves the other settings unchanged.
                    if (serviceConfigMO != null)
                    {
                        //DisplayName, PathName, ServiceType, ErrorControl, StartMode, DesktopInteract, StartName, StartPassword, LoadOrderGroup, LoadOrderGroupDependencies and ServiceDependencies.
                        serviceConfigMO.InvokeMethod("Change", new Object[] { null, null, null, null, null, value, null, null, null, null, null });
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Gets and sets the startup state of the service 
        /// </summary>
        public ServiceStartMode StartupState
        {
            get
            {
                try
                {
                    if (_ServiceController != null)
                    {
                        if (_ServiceController.ServiceName != null)
                        {
                            ManagementObject serviceConfigMO = retrieveManagementObject();
                            // Inside this block a null StartMode makes its ToString call throw,
                            // and the outer catch turns that into Disabled.
                            if (serviceConfigMO != null)
                            {
                                //Boot - 0 
                                //System - 1 
                                //Automatic - 2 
                                //Manual - 3 
                                //Disabled - 4 
                                string startMode = serviceConfigMO["StartMode"].ToString();
                                //Obtain install date as an indicator of whether the service exists
                                object installDate = serviceConfigMO["InstallDate"];
                                string installDateValue = string.Empty;
                                if (installDate != null)
                                {
                                    installDateValue = installDate.ToString();
                                }

                                //WMI reports automatic start as "Auto"
                                //Any start mode that cannot be parsed is treated as Disabled
                                if (startMode.Equals("Auto", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    // Renaming lets Enum.Parse match ServiceStartMode.Automatic,
                                    // e.g. "Auto" becomes "Automatic", while "Manual" and
                                    // "Disabled" already match member names.
                                    startMode = "Automatic";
                                }
                                try
                                {

                                    // Enum.Parse is case-sensitive here, so a value whose case
                                    // differs from the member name fails and takes the catch
                                    // below.
                                    return (ServiceStartMode)Enum.Parse(typeof(ServiceStartMode), startMode);
                                }
                                catch
                                {
                                    return ServiceStartMode.Disabled;
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
                // Same result as a parse failure when there is no controller, name or WMI object,
                // or when a read throws.
                return ServiceStartMode.Disabled;
            }
            set
            {
                ManagementObject serviceConfigMO = retrieveManagementObject();
                if (serviceConfigMO != null)
                {
                    // ChangeStartMode receives the enum member's name, e.g.
                    // ServiceStartMode.Manual sends "Manual"; unlike most setters, a WMI exception
                    // here reaches the caller.
                    serviceConfigMO.InvokeMethod("ChangeStartMode", new Object[] { value.ToString() });
                }
            }
        }

        /// <summary>
        /// Delete the service
        /// </summary>
        public void Delete()
        {
            ManagementObject serviceConfigMO = retrieveManagementObject();
            if (serviceConfigMO != null)
            {
                // Delete takes no arguments; exceptions from the call are not caught here.
                serviceConfigMO.InvokeMethod("Delete", new Object[] { });
            }
        }

        /// <summary>
        /// Refresh the service entry
        /// </summary>
        public void Refresh()
        {
            // Dropping the cache makes the next configuration access rebuild the WMI object and so
            // re-read the service's settings.
            _ManagementObj = null;
            if (_ServiceController != null)
            {
                _ServiceController.Refresh();
            }
        }

        /// <summary>
        /// Start the service
        /// </summary>
        public void Start()
        {
            // Control calls go straight to the controller; without one they do nothing, and
            // exceptions from the controller reach the caller.
            if (_ServiceController != null)
            {
                _ServiceController.Start();
            }
        }

        /// <summary>
        /// Start the service
        /// </summary>
        public void Start(string[] args)
        {
            if (_ServiceController != null)
            {
                _ServiceController.Start(args);
            }
        }

        /// <summary>
        /// Pause the service
        /// </summary>
        public void Pause()
        {
            if (_ServiceController != null)
            {
                _ServiceController.Pause();
            }
        }

        /// <summary>
        /// Continue the service
        /// </summary>
        public void Continue()
        {
            if (_ServiceController != null)
            {
                _ServiceController.Continue();
            }
        }

        /// <summary>
        /// Stop the service
        /// </summary>
        public void Stop()
        {
            if (_ServiceController != null)
            {
                _ServiceController.Stop();
            }
        }

        /// <summary>
        /// Gets the status for the service
        /// </summary>
        public ServiceControllerStatus Status
        {
            get
            {
                if (_ServiceController != null)
                {
                    return _ServiceController.Status;
                }
                else
                {
                    // Stopped is reported when there is no controller at all.
                    return ServiceControllerStatus.Stopped;
                }
            }
        }

        /// <summary>
        /// Gets the name of the service
        /// </summary>
        public string Name
        {
            get
            {               
                // Read from the controller directly, not through WMI.
                return _ServiceController.ServiceName;
            }
        }

        /// <summary>
        /// Gets and sets the display name for the service
        /// </summary>
        public string DisplayName
        {
            get
            {                
                // Read from the controller but set through WMI, so a change may only show here
                // after Refresh re-reads the controller.
                return _ServiceController.DisplayName;
            }
            set
            {
                try
                {
                    ManagementObject serviceConfigMO = retrieveManagementObject();
                    // DisplayName is the first Change argument; the null entries leave the rest
                    // unchanged.
                    if (serviceConfigMO != null)
                    {
                        //DisplayName, PathName, ServiceType, ErrorControl, StartMode, DesktopInteract, StartName, StartPassword, 
                        //LoadOrderGroup, LoadOrderGroupDependencies and ServiceDependencies.
                        serviceConfigMO.InvokeMethod("Change", new Object[] { value, null, null, null, null, null, null, null, null, null, null });
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sets the service's error control
        /// </summary>
        public int ServiceErrorControl
        {

            set
            {
                try
                {
                    ManagementObject serviceConfigMO = retrieveManagementObject();
                    // The value goes as the fourth Change argument, ErrorControl, as a raw integer
                    // with no range check here.
                    if (serviceConfigMO != null)
                    {
                        //DisplayName, PathName, ServiceType, ErrorControl, StartMode, DesktopInteract, StartName, StartPassword, 
                        //LoadOrderGroup, LoadOrderGroupDependencies and ServiceDependencies.
                        serviceConfigMO.InvokeMethod("Change", new Object[] { null, null, null, value, null, null, null, null, null, null, null });
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sets the start mode for the service
        /// </summary>
        public string StartMode
        {
            set
            {
                try
                {
                    ManagementObject serviceConfigMO = retrieveManagementObject();
                    // The string goes unconverted to the fifth Change argument, StartMode; the
                    // StartupState setter changes the same setting through ChangeStartMode
                    // instead.
                    if (serviceConfigMO != null)
                    {
                        //DisplayName, PathName, ServiceType, ErrorControl, StartMode, DesktopInteract, StartName, StartPassword, 
                        //LoadOrderGroup, LoadOrderGroupDependencies and ServiceDependencies.
                        serviceConfigMO.InvokeMethod("Change", new Object[] { null, null, null, null, value, null, null, null, null, null, null });
                    }
                }
                catch
                {
                }
            }
        }

    }
}
