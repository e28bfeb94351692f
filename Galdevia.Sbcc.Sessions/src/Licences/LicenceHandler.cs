using System;
using System.Collections.Generic;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.Sessions;

namespace Galdevia.Sbcc.Licences
{
    /// <summary>
    /// Acquires and releases role licences on the switches of a connection manager and keeps the
    /// list of licences held. The switch decides: a licence is held only when the switch grants it.
    /// </summary>
    public class LicenceHandler : ILicenceHandler
    {
        private readonly IDataConnectorManager _manager;
        private readonly IBaseDataPump _datapump;
        private readonly List<LicenceData> _licences = new List<LicenceData>();

        public LicenceHandler(IDataConnectorManager manager, IBaseDataPump dataPump)
        {
            _manager = manager;
            _datapump = dataPump;
        }

        public IBaseDataPump DataPump { get { return _datapump; } }

        /// <summary>
        /// A copy of the licences held now.
        /// </summary>
        public List<LicenceData> LicenceList
        {
            get { lock (_licences) { return new List<LicenceData>(_licences); } }
        }

        /// <summary>
        /// Asks the switches for a licence of the role; on success the holder's entry is added or
        /// its count raised.
        /// </summary>
        public bool AcquireLicence(int switchIdentifier, LicenceType type, string sessionIdentifier, string name, ref int licenceIndex)
        {
            object result = _manager.PerformLicenceAction(sessionIdentifier, name, LicenceActionEnumeration.AttemptToAcquire, type, ref licenceIndex);
            if (!(result is bool) || !(bool)result)
            {
                return false;
            }
            lock (_licences)
            {
                LicenceData held = Find(type, sessionIdentifier, name);
                if (held == null)
                {
                    held = new LicenceData();
                    held.Identifier = sessionIdentifier ?? string.Empty;
                    held.Name = name ?? string.Empty;
                    held.SwitchIdentifier = switchIdentifier;
                    held.Type = type;
                    held.Index = licenceIndex;
                    held.Acquired = DateTime.Now;
                    _licences.Add(held);
                }
                held.AcquiredCount++;
            }
            return true;
        }

        /// <summary>
        /// Gives a held licence back to the switches. A licence that is not held is released only
        /// when forced.
        /// </summary>
        public bool ReleaseLicence(LicenceType type, string sessionIdentifier, string name, bool forceRelease, int licenceIndex)
        {
            LicenceData held;
            lock (_licences)
            {
                held = Find(type, sessionIdentifier, name);
            }
            if (held == null && !forceRelease)
            {
                return false;
            }
            object result = _manager.PerformLicenceAction(sessionIdentifier, name, LicenceActionEnumeration.ManualRelease, type, ref licenceIndex);
            bool released = (result is bool) && (bool)result;
            if ((released || forceRelease) && held != null)
            {
                lock (_licences)
                {
                    if (--held.AcquiredCount <= 0 || forceRelease)
                    {
                        _licences.Remove(held);
                    }
                }
            }
            return released;
        }

        /// <summary>
        /// Passes a licence query or pool action to the switches and returns their answer.
        /// </summary>
        public object PerformLicenceAction(LicenceActionEnumeration action, LicenceType type, ref int licenceIndex)
        {
            return _manager.PerformLicenceAction(action, type, ref licenceIndex);
        }

        public bool ReleaseAllSupervisorLicences()
        {
            bool all = true;
            foreach (LicenceData held in LicenceList)
            {
                if ((held.Type & LicenceType.Supervisor) == LicenceType.Supervisor)
                {
                    all &= ReleaseLicence(held.Type, held.Identifier, held.Name, true, held.Index);
                }
            }
            TraceLogger.LicenceTrace(string.Format("Supervisor licences released: {0}", all));
            return all;
        }

        private LicenceData Find(LicenceType type, string sessionIdentifier, string name)
        {
            foreach (LicenceData held in _licences)
            {
                if (held.Type == type && held.Identifier == (sessionIdentifier ?? string.Empty) && held.Name == (name ?? string.Empty))
                {
                    return held;
                }
            }
            return null;
        }
    }
}
