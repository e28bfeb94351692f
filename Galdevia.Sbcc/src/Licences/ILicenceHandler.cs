using System;
using Galdevia.Sbcc.Database;

namespace Galdevia.Sbcc.Licences
{
    /// <summary>
    /// Licence type that will determine the operation being performed by the enginer.
    /// </summary>
    [Flags]
    public enum LicenceType
    {
        /// <summary>
        /// Flags values, so one licence value can combine several types, for example Agent |
        /// Supervisor = 3.
        /// </summary>
        None = 0,
        Agent = 1,
        Supervisor = 2,
        Administrator = 4,
        Wallboard = 8,
        /// <summary>
        /// Designer and Upgrade skip the values 16 to 512, so those bits are unused here.
        /// </summary>
        Designer = 1024,
        Upgrade = 2048,		// RTCE 9.2
        Aggregation = 16,
        RealTime = 32,
        CallFile = 64,
        CallMerging = 128,
    }

    /// <summary>
    ///   Enumeration that defines the licencing actions that can be performed
    ///   by devices requiring a licence.
    /// </summary>
    public enum LicenceActionEnumeration
    {
        /// <summary>
        /// Value zero, the default when no action has been set.
        /// </summary>
        Unknown,
        /// <summary>
        /// The first three actions query licence counts; the last three acquire or release
        /// licences.
        /// </summary>
        LicenceCount,
        UsedLicences,
        AvailableLicences,
        AcquireLicence,
        ReleaseLicence,
        ReleaseAllLicences,
        /// <summary>
        /// The remote licence pool actions that a connector passes to its switch.
        /// </summary>
        ClearLicences,
        IncreaseLicences,
        DecreaseLicences,
        AttemptToAcquire = AcquireLicence,
        ActiveCheckOutLicence = AcquireLicence,
        ManualRelease = ReleaseLicence,
        ActiveCheckInLicence = ReleaseLicence,
        SystemRelease = ReleaseAllLicences,
        RequestCheckInLicense = ReleaseAllLicences,
        QueryLicenceCountTotal = LicenceCount,
        RetrieveLicenceCount = LicenceCount,
        QueryLicenceCountAvailable = AvailableLicences,
        ActiveCheckInLicenceCount = AvailableLicences,
        ActiveCheckOutLicenceCount = UsedLicences,
        /// <summary>
        /// Names the data analyser's callers use for the actions above: a licence is checked out
        /// when it is acquired and checked in when it is released.
        /// </summary>
    }

    /// <summary>
    /// Licence handler exposing its data pump and bulk release of supervisor licences.
    /// </summary>
    public interface ILicenceHandler
    {
        IBaseDataPump DataPump { get; }
        /// <summary>
        /// Releases supervisor licences only; licences of other types are left as they are.
        /// </summary>
        bool ReleaseAllSupervisorLicences();
    }
}
