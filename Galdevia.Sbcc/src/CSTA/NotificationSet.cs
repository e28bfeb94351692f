/*
 * Holds the devices and per-end flags for the two ends of a call, lets one set copy another, and
 * lets one set be compared with another. There is an initiating device, a receiving device, their
 * previous versions and an original called device, plus mobile, telecommuter and active-call flags
 * for each end. Assign copies a whole set from another one. Differences compares this set's
 * current devices with another set's. It records which end changed in a CSTAIdentifierDifferences
 * object and also keeps clones of the other set's devices as this set's previous devices. The
 * Changed flag is only ever set or read from outside the class.
 */
using System;

using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.Notification;

namespace Galdevia.Sbcc.CSTA
{
    [CLSCompliant(false)]
    public class NotificationSet : IIdentifierSet
    {
        #region Fields

        /// <summary>
        /// Set by the constructor or CurrentDeviceHandler. Assign copies the reference itself
        /// rather than a clone.
        /// </summary>
        private IDeviceHandler _deviceHandler = null;
        /// <summary>
        /// The two previous-device fields have no setter. Only Assign and Differences write them,
        /// and both store clones, never the caller's instances.
        /// </summary>
        private IBaseNotification _previousInitiatingDevice = null;
        private IBaseNotification _previousReceivingDevice = null;
        private IBaseNotification _initiatingDevice = null;
        private IBaseNotification _receivingDevice = null;
        /// <summary>
        /// Set only through OriginalCalledDevice. Assign does not copy it, so it keeps its own
        /// value when another set is assigned.
        /// </summary>
        private IBaseNotification _originalCalledDevice = null;

        private bool _initiatingEndIsMobile;
        /// <summary>
        /// True - mobile, false - an agent, user or ACD which is Local desk phone.
        /// </summary>
        public bool InitiatingEndIsMobile
        {
            get { return _initiatingEndIsMobile; }
            set { _initiatingEndIsMobile = value; }
        }

        private bool _receivingEndIsMobile;
        /// <summary>
        /// True - mobile, false - an agent, user or ACD which is Local desk phone.
        /// </summary>
        public bool ReceivingEndIsMobile
        {
            get { return _receivingEndIsMobile; }
            set { _receivingEndIsMobile = value; }
        }

        private bool _initiatingEndIsTelecommuter;
        /// <summary>
        /// True - SoftPhone, false - an agent, user or ACD which is Local desk phone.
        /// </summary>
        public bool InitiatingEndIsTelecommuter
        {
            get { return _initiatingEndIsTelecommuter; }
            set { _initiatingEndIsTelecommuter = value; }
        }

        private bool _receivingEndIsTelecommuter;
        /// <summary>
        /// True - SoftPhone, false - an agent, user or ACD which is Local desk phone.
        /// </summary>
        public bool ReceivingEndIsTelecommuter
        {
            get { return _receivingEndIsTelecommuter; }
            set { _receivingEndIsTelecommuter = value; }
        }

        private bool _initiatingEndIsActiveCall;
        public bool InitiatingEndIsActiveCall
        {
            get { return _initiatingEndIsActiveCall; }
            set { _initiatingEndIsActiveCall = value; }
        }

        private bool _receivingEndIsActiveCall;
        public bool ReceivingEndIsActiveCall
        {
            get { return _receivingEndIsActiveCall; }
            set { _receivingEndIsActiveCall = value; }
        }

        #endregion
        #region Properties

        /// <summary>
        /// Neither Assign nor Differences reads or writes this flag, so it reflects only what
        /// callers store in it.
        /// </summary>
        private bool _changed;
        public bool Changed
        {
            get
            {
                return _changed;
            }

            set
            {
                _changed = value;
            }
        }

        public IDeviceHandler CurrentDeviceHandler
        {
            get { return _deviceHandler; }
            set { _deviceHandler = value; }
        }

        public IBaseNotification PreviousInitiatingDevice
        {
            get { return _previousInitiatingDevice; }
        }

        public IBaseNotification PreviousReceivingDevice
        {
            get { return _previousReceivingDevice; }
        }

        public IBaseNotification CurrentInitiatingDevice
        {
            get { return _initiatingDevice; }
            set
            {
                // Both branches store the incoming value, so assigning null clears the initiating
                // device. InitiatingDevice reads this same field.
                if (value != null)
                {
                    _initiatingDevice = value;
                }
                else
                {
                    _initiatingDevice = null;
                }
            }
        }

        /// <summary>
        /// Read-only view of the same field that CurrentInitiatingDevice sets.
        /// </summary>
        public IBaseNotification InitiatingDevice
        {
            get { return _initiatingDevice; }
        }

        public IBaseNotification OriginalCalledDevice
        {
            get { return _originalCalledDevice; }
            set
            {
                if (value != null)
                {
                    _originalCalledDevice = value;
                }
                else
                {
                    _originalCalledDevice = null;
                }
            }
        }

        public IBaseNotification CurrentReceivingDevice
        {
            get { return _receivingDevice; }
            set
            {
                // As with the initiating device, null is stored as given. ReceivingDevice reads
                // this same field.
                if (value != null)
                {
                    _receivingDevice = value;
                }
                else
                {
                    _receivingDevice = null;
                }
            }
        }

        public IBaseNotification ReceivingDevice
        {
            get { return _receivingDevice; }
        }
        #endregion


        #region Constructors

        public NotificationSet()
        { }

        public NotificationSet(IDeviceHandler deviceHandler)
        {
            _deviceHandler = deviceHandler;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Copies another set into this one, field by field. The source's initiating device must
        /// not be null, because it is cloned without a check. Its clone is cast to
        /// BaseNotification, so the clone must derive from that class.
        /// </summary>
        public void Assign(NotificationSet value)
        {
            _deviceHandler = value._deviceHandler;
            _initiatingDevice = (BaseNotification)value._initiatingDevice.Clone();

            // A null previous device in the source leaves this set's own previous device in place
            // rather than clearing it.
            if (value._previousInitiatingDevice != null)
            {
                _previousInitiatingDevice = (BaseNotification)value._previousInitiatingDevice.Clone();
            }

            if (value._previousReceivingDevice != null)
            {
                _previousReceivingDevice = (BaseNotification)value._previousReceivingDevice.Clone();
            }

            // The receiving device is copied into the existing object instead of being replaced,
            // so this set must already hold a receiving device, and references to it stay valid.
            _receivingDevice.Assign(value._receivingDevice);
            _initiatingEndIsMobile = value._initiatingEndIsMobile;
            _receivingEndIsMobile = value._receivingEndIsMobile;
            _initiatingEndIsTelecommuter = value._initiatingEndIsTelecommuter;
            _receivingEndIsTelecommuter = value._receivingEndIsTelecommuter;
            _initiatingEndIsActiveCall = value._initiatingEndIsActiveCall;
            _receivingEndIsActiveCall = value._receivingEndIsActiveCall;
        }

        /// <summary>
        /// Returns true if the receiving or initiating device differs from the one in the given
        /// set. The flags in differenceResult are only ever set to true and never cleared, so
        /// reusing one result object accumulates changes over several calls.
        /// </summary>
        public bool Differences(NotificationSet value, ref CSTAIdentifierDifferences differenceResult)
        {
            bool result = false;

            // differenceResult is passed by ref, so a caller passing null gets a new instance back
            // even when value is null and nothing is compared.
            if (null == differenceResult)
            {
                differenceResult = new CSTAIdentifierDifferences();
            }

            if (value != null)
            {
                // Only devices with a non-empty identifier are kept as previous devices. A blank
                // one leaves the earlier previous device unchanged.
                if (!string.IsNullOrEmpty(value.InitiatingDevice.Identifier))
                {
                    _previousInitiatingDevice = (BaseNotification)value.InitiatingDevice.Clone();
                }

                if (!string.IsNullOrEmpty(value.ReceivingDevice.Identifier))
                {
                    _previousReceivingDevice = (BaseNotification)value.ReceivingDevice.Clone();
                }

                // A change of identifier or of name marks the receiver as both changed and
                // state-changed. For example, identifiers that differ as "201" and "202" set
                // ReceiverChanged and ReceiverStateChanged.
                if (_receivingDevice.Identifier !=
                    value.CurrentReceivingDevice.Identifier)
                {
                    differenceResult.ReceiverChanged = true;
                    differenceResult.ReceiverStateChanged = true;
                    result = true;
                }
                if (!_receivingDevice.Name.Equals(value.CurrentReceivingDevice.Name))
                {
                    differenceResult.ReceiverChanged = true;
                    differenceResult.ReceiverStateChanged = true;
                    result = true;
                }
                // A state change alone, with the same identifier and name, sets only
                // ReceiverStateChanged and leaves ReceiverChanged false.
                if (!(_receivingDevice.State == value.CurrentReceivingDevice.State))
                {
                    differenceResult.ReceiverStateChanged = true;
                    result = true;
                }

                // The initiating side repeats the receiving side's rules: an identifier or name
                // change sets InitiatorChanged and InitiatorStateChanged, and a state change alone
                // sets only InitiatorStateChanged.
                if (_initiatingDevice.Identifier !=
                    value.CurrentInitiatingDevice.Identifier)
                {
                    differenceResult.InitiatorChanged = true;
                    differenceResult.InitiatorStateChanged = true;
                    result = true;
                }
                if (!_initiatingDevice.Name.Equals(value.CurrentInitiatingDevice.Name))
                {
                    differenceResult.InitiatorChanged = true;
                    differenceResult.InitiatorStateChanged = true;
                    result = true;
                }
                if (!(_initiatingDevice.State == value.CurrentInitiatingDevice.State))
                {
                    differenceResult.InitiatorStateChanged = true;
                    result = true;
                }
            }
            return result;
        }

        #endregion
    }
}
