/*
 * Finds, caches and builds call encoders by connector type through reflection, and holds the
 * collaborators each encoder works with. GenerateCallEncoder asks GetCallEncoderType for a type,
 * which checks a static cache and otherwise searches an "Encoders" folder beside the executing
 * assembly. It uses Encoders.xml to pick one library and class, or scans every dll.
 * ObtainEncoderTypeFromLibrary chooses a type by name or as a BaseEncoder subclass and caches it,
 * and constructCallEncoderFromType then calls its five-parameter constructor. Subclasses reach
 * their collaborators through the protected properties.
 */
using System;
using System.IO;
using System.Data;
using System.Reflection;
using System.Collections.Generic;
using System.Text;

using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.Calls;
using Galdevia.Sbcc.Sessions;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.Configuration;
using Galdevia.Sbcc.EventLogging;

namespace Galdevia.Sbcc.Encoders
{
    public abstract class BaseEncoder
    {
        /// <summary>
        /// Cache from uppercased connector type to encoder type, filled by
        /// ObtainEncoderTypeFromLibrary and GetCallEncoderType; being static, one map serves every
        /// encoder and every lookup.
        /// </summary>
        private static Dictionary<string, Type> encoderDictionary = new Dictionary<string, Type>();

        private IBaseDataPump _currentDataPump;
        private IConfigurationSettings _currentConfiguration;
        private IDeviceHandler _currentDeviceHandler;
        private IDataConnectorManager _dataConnectionManager;
        private IUserCallInformationHandler _userCallInformationHandler;
        private string _hostIp;

        /// <summary>
        /// Read-only views for subclasses; the backing fields change only through the constructor
        /// and the Initialise methods.
        /// </summary>
        protected IBaseDataPump CurrentDataPump
        {
            get
            {
                return _currentDataPump;
            }
        }
        protected IConfigurationSettings CurrentConfiguration
        {
            get
            {
                return _currentConfiguration;
            }
        }
        protected IDeviceHandler CurrentDeviceHandler
        {
            get
            {
                return _currentDeviceHandler;
            }
        }
        protected IDataConnectorManager CurrentDataConnectorManager
        {
            get
            {
                return _dataConnectionManager;
            }
        }
        protected IUserCallInformationHandler CurrentUserCallInformationHandler
        {
            get
            {
                return _userCallInformationHandler;
            }
        }


        /// <summary>
        /// Three of the Initialise calls are virtual, so an overriding subclass method runs here,
        /// before the subclass constructor body has run.
        /// </summary>
        public BaseEncoder(IDataConnectorManager mgr,
            string            hostIp,
            IBaseDataPump     dataPump,
            IConfigurationSettings configuration,
            IDeviceHandler         deviceHandler,
            IUserCallInformationHandler userCallInformationHandler)
        {
            _dataConnectionManager = mgr;
            _hostIp = hostIp;
            InitialiseDataPump(dataPump);
            InitialiseConfiguration(configuration);
            InitialiseDeviceHandler(deviceHandler);
            InitialiseUserCallInformationHandler(userCallInformationHandler);
        }

        public virtual void InitialiseDataPump(
            IBaseDataPump dataPump)
        {
            _currentDataPump = dataPump;
        }

        public virtual void InitialiseConfiguration(
            IConfigurationSettings configuration)
        {
            _currentConfiguration = configuration;
        }

        public virtual void InitialiseDeviceHandler(
            IDeviceHandler deviceHandler)
        {
            _currentDeviceHandler = deviceHandler;
        }

        public virtual void Reset()
        {}

        /// <summary>
        /// Unlike the other three Initialise methods this one is private and not virtual, so
        /// subclasses cannot intercept it.
        /// </summary>
        private void InitialiseUserCallInformationHandler(
            IUserCallInformationHandler userCallInformationHandler)
        {
            _userCallInformationHandler = userCallInformationHandler;
        }

        /// <summary>
        /// Attempt to obtain an encoder for the connector type specified
        /// NOTE: Connector types become uppercased
        /// </summary>
        public static ICallEncoder GenerateCallEncoder(string connectorType,
                 IDataConnectorManager mgr,
                 string hostIp,
                 IBaseDataPump dataPump)
        {
            // Yields null when no type is found, because constructCallEncoderFromType returns null
            // for a null type; a null connectorType throws at the uppercasing step.
            Type atype = GetCallEncoderType(connectorType);
            return constructCallEncoderFromType(atype, mgr, hostIp, dataPump);
        }

        /// <summary>
        /// Obtain the .net encoder type information for the connector type specified.
        /// NOTE: all connector types become uppercased.
        /// </summary>
        private static Type GetCallEncoderType(string connectorType)
        {
            // Uppercasing makes "abc" and "ABC" share one cache key.
            connectorType = connectorType.ToUpperInvariant();
            Type retType = null;
            // A key present with a null value skips the disk search entirely and ends in the final
            // return null.
            if (encoderDictionary.ContainsKey(connectorType))
            {
                encoderDictionary.TryGetValue(connectorType, out retType);
                if (retType != null)
                {
                    return retType;
                }
            }
            else
            {
                // otherwise attempt to locate the relevant dll
                Assembly callingAssembly = Assembly.GetExecutingAssembly();
                string location = callingAssembly.Location;
                string path = Path.GetDirectoryName(location);
                string orgpath = path;
                // if we have an encoders folder then look in there
                path = Path.Combine(path, "Encoders");
                if (!Directory.Exists(path))
                {
                    path = orgpath;
                }
                    // look up the library in Encoders.xml, otherwise try every dll
                if (Directory.Exists(path))
                {
                    string encoderFile = Path.Combine(path, "Encoders.xml");
                    string[] libraries = null;
                    string classname = string.Empty;
                    // With Encoders.xml only the one library it names is tried, together with the
                    // class it names; without it every dll in the folder is tried with an empty
                    // class name, which makes the search go by type names.
                    if (File.Exists(encoderFile))
                    {
                        string filedata = File.ReadAllText(encoderFile);
                        DataSet ds = DBHelper.DataSetFromString(filedata);
                        // The arguments select the Encoder entry whose Name equals the uppercased
                        // connector type and read its Library field; Class is read the same way
                        // below.
                        string filename = DBHelper.retrieveSpecificField(ds, "Encoder", "Name", connectorType, "Library");
                        string loc = Path.Combine(path, filename);
                        classname = DBHelper.retrieveSpecificField(ds, "Encoder", "Name", connectorType, "Class");
                        libraries = new string[] { loc };
                    }
                    else
                    {
                        libraries = Directory.GetFiles(path, "*.dll");
                    }

                    Type subclassType = null;
                    foreach (string aLibrary in libraries)
                    {
                        Assembly anAssembly = null;
                        try
                        {
                            // A file that fails to load is logged and skipped, and the loop moves
                            // on to the next library.
                            anAssembly = Assembly.LoadFile(aLibrary);
                        }
                        catch (Exception exc)
                        {
                            TraceLogger.LogException(exc);
                        }
                        if (anAssembly != null)
                        {
                            retType = ObtainEncoderTypeFromLibrary(connectorType, classname, anAssembly);
                            // Of several dlls, one whose encoder is only a BaseEncoder subclass (not
                            // named for this connector type) is kept back until no later dll holds a
                            // named one.
                            if (retType != null && libraries.Length > 1 && !retType.Name.Equals(connectorType + "DataEncoder", StringComparison.InvariantCultureIgnoreCase)
                                && !retType.Name.Equals(connectorType + "Encoder", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Only the first such fallback is kept. Its cache entry, added
                                // inside ObtainEncoderTypeFromLibrary, is removed, because
                                // otherwise the next library's lookup would return it from the
                                // cache without scanning. Example: if a.dll holds only a
                                // BaseEncoder subclass and b.dll holds ABCEncoder, a.dll's type is
                                // set aside, b.dll is scanned, and ABCEncoder is returned.
                                if (subclassType == null) subclassType = retType;
                                encoderDictionary.Remove(connectorType);
                                continue;
                            }
                            if (retType != null)
                            {
                                return retType;
                            }
                        }
                    }
                    // No library held a type named for the connector, so the first subclass found
                    // is cached and returned.
                    if (subclassType != null)
                    {
                        encoderDictionary.Add(connectorType, subclassType);
                        return subclassType;
                    }
                }
            }
            // Reached when nothing matched, when no folder exists, or through the cached-null
            // case.
            return null;
        }

        /// <summary>
        /// construct a call encoder from the associated type, supplying the parameters for the constructor
        /// </summary>
        private static ICallEncoder constructCallEncoderFromType(
            Type atype,
            IDataConnectorManager mgr,
            string     hostIp,
            IBaseDataPump dataPump)
        {
            if (atype != null)
            {
                // A type is usable only if it has a public constructor taking exactly these five
                // types in this order; otherwise GetConstructor returns null and so does this
                // method.
                Type[] constructorParams = new Type[] { typeof(IDataConnectorManager), typeof(string), typeof(IBaseDataPump), 
                    typeof(IConfigurationSettings), typeof(IDeviceHandler) };
                ConstructorInfo cInfo = atype.GetConstructor(constructorParams);
                if (cInfo != null)
                {
                    // Configuration and device handler go in as null, so the encoder starts with
                    // them unset unless its constructor or a later InitialiseConfiguration or
                    // InitialiseDeviceHandler call supplies them.
                    object[] parameters = new object[] { mgr, hostIp, dataPump, null, null };
                    object newedObject = null;
                    // An exception from the constructor surfaces wrapped in a
                    // TargetInvocationException, and the cast throws if the type does not
                    // implement ICallEncoder.
                    newedObject = cInfo.Invoke(parameters);
                    return (ICallEncoder)newedObject;
                }
            }
            return null;
        }

        /// <summary>
        /// Obtains the relevant encoder, .net type information from the specified connector type and specified library
        /// NOTE: all connector types become uppercased
        /// </summary>
        private static Type ObtainEncoderTypeFromLibrary(string connectorType, Assembly anAssembly)
        {
            connectorType = connectorType.ToUpperInvariant();
            // An empty class name sends the lookup straight to the name and subclass scan.
            return ObtainEncoderTypeFromLibrary(connectorType, "", anAssembly);
        }
        private static Type ObtainEncoderTypeFromLibrary(string connectorType, string classname, Assembly anAssembly)
        {
            connectorType = connectorType.ToUpperInvariant();
            Type retType = null;

            // if we already know the location avoid unnecssary reflection
            if (encoderDictionary.ContainsKey(connectorType))
            {
                encoderDictionary.TryGetValue(connectorType, out retType);
                if (retType != null)
                {
                    return retType;
                }
                else
                {
                    encoderDictionary.Remove(connectorType);
                }
            }

            Type[] types = null;
            if (!string.IsNullOrEmpty(classname))
            {
                try
                {
                    // GetType here throws on a missing class and ignores case. The Add cannot
                    // collide, because any existing key was either returned or removed above. A
                    // named class that is missing falls back to the full scan.
                    types = new Type[] { anAssembly.GetType(classname, true, true) };
                    encoderDictionary.Add(connectorType, types[0]);
                    return types[0];
                }
                catch(Exception exc)
                {
                    TraceLogger.LogException(exc);
                    // GetTypes can itself throw if the library has types that cannot be loaded.
                    // The types that did load are still scanned.
                    types = GetLoadableTypes(anAssembly);
                }
            }
            else
            {
                types = GetLoadableTypes(anAssembly);
            }

            string encoderName;
            string strippedName;

            // For connector type "ABC" the preferred name is "ABCDataEncoder" and the second
            // choice is "ABCEncoder", both compared without regard to case.
            Type encoderType = typeof(BaseEncoder);
            encoderName = connectorType + "DataEncoder";
            strippedName = connectorType + "Encoder";
            foreach (Type aType in types)
            {
                // Null entries come from GetLoadableTypes when some types in the library failed to
                // load.
                if (aType != null)
                {
                    // does the type correspond to what we are looking for?
                    if (aType.Name.Equals(encoderName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        retType = aType;
                        if (retType != null)
                        {
                            if (!encoderDictionary.ContainsKey(connectorType))
                            {
                                encoderDictionary.Add(connectorType, retType);
                            }
                        }
                        return retType;
                    }
                    else if (aType.Name.Equals(strippedName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        // An Encoder name match replaces any subclass chosen earlier, but scanning
                        // continues in case a DataEncoder type appears later.
                        retType = aType;
                    }
                    else
                    {
                        // is the type a sub class of the base encoder
                        if (aType.IsSubclassOf(encoderType))
                        {
                            // Only the first BaseEncoder subclass is taken, and only while nothing
                            // better has been found; BaseEncoder itself never qualifies.
                            if (retType == null)
                            {
                                retType = aType;
                            }
                        }
                    }
                }
            }
            // The chosen type is cached only when the key is still absent, so an existing entry is
            // left as it is.
            if (retType != null)
            {
                if (!encoderDictionary.ContainsKey(connectorType))
                {
                    encoderDictionary.Add(connectorType, retType);
                }
            }
            return retType;
        }

        private static Type[] GetLoadableTypes(Assembly anAssembly)
        {
            try
            {
                return anAssembly.GetTypes();
            }
            catch (ReflectionTypeLoadException exc)
            {
                TraceLogger.LogException(exc);
                // Types holds the classes that did load, with null in place of each one that
                // failed.
                return exc.Types;
            }
        }

        /// <summary>
        /// Encode the specified call and related notification information
        /// </summary>
        public abstract string EncodeEvent(int EventType, string callId, ICallNotification notification, DateTime eventTime, StringBuilder astringBuilder);
    }
}
