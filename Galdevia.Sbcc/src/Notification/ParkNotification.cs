/*
 * Represents a park notification that carries a name and an extension on top of the base
 * notification. It always reports NotificationType.park. On first request it turns the base
 * identifier string into a cached integer. CopySelf builds a new instance on the same device
 * handler and switch identifier, then fills it through the interface Assign overload, which copies
 * base state before the name and extension.
 */
using System;
using System.Text;

namespace Galdevia.Sbcc.Notification
{
    public class ParkNotification : BaseNotification, IParkNotification
    {
        #region variables
        
        private string _name = String.Empty;

        private string _extension = String.Empty;

        /// <summary>
        /// Cache for the parsed identifier, where -1 means not parsed yet. A failed parse leaves 0
        /// here, because TryParse writes 0 on failure.
        /// </summary>
        private int _localIdentifier = -1;
        #endregion

        #region Properties

        public override string Name
        {
            get 
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public override string Extension
        {
            get 
            {
                return _extension;
            }
            set
            {
                _extension = value;
            }
        }

        public override NotificationType Type { get { return NotificationType.park; }}

        #endregion

        #region methods

        /// <summary>
        /// Parses the identifier once and then serves the cache, the same way GetIdentifier does.
        /// For identifier string "42" the first call stores and returns 42. For "abc" it stores 0
        /// and returns 0, and later calls return 0 from the cache without parsing again.
        /// </summary>
        public override int GetAgentIdentifier()
        {
            if (_localIdentifier == -1)
            {
                if (Int32.TryParse(GetIdentifierString(), out _localIdentifier))
                {
                    return _localIdentifier;
                }
            }
            else
            {
                return _localIdentifier;
            }

            return 0;
        }

        public override int GetIdentifier()
        {
            if (_localIdentifier == -1)
            {
                if (Int32.TryParse(GetIdentifierString(), out _localIdentifier))
                {
                    return _localIdentifier;
                }
            }
            else
            {
                return _localIdentifier;
            }

            return 0;
        }

        /// <summary>
        /// Passes no device handler and -1 as the switch identifier to the base.
        /// </summary>
        public ParkNotification()
            : base(null, -1)
        { }

        public ParkNotification(Galdevia.Sbcc.Devices.IDeviceHandler deviceHandler)
            : base(deviceHandler, -1)
        { }

        public ParkNotification(Galdevia.Sbcc.Devices.IDeviceHandler deviceHandler, int switchIdentifier)
            : base(deviceHandler, switchIdentifier)
        { }

        public ParkNotification(Galdevia.Sbcc.Devices.IDeviceHandler deviceHandler,
            int switchIdentifier, string parkName)
            : base(deviceHandler, switchIdentifier)
        {
            _name = parkName;
        }


        public override IBaseNotification CopySelf()
        {
            var newNotif = new ParkNotification(CurrentDeviceHandler, SwitchIdentifier);
            newNotif.Assign(this as IBaseNotification);

            return newNotif;
        }

        public override void Assign(object value)
        {
            base.Assign(value);
            // value must be a ParkNotification, or the cast throws InvalidCastException after
            // base.Assign has already run.
            _name = ((ParkNotification)value)._name;

            _extension = ((ParkNotification)value)._extension;
        }

        public override void Assign(IBaseNotification value)
        {
            base.Assign(value);
            // For a notification that is not a park notification, only the base fields are copied
            // and the name and extension stay as they were.
            if (value is IParkNotification)
            {
                _name = ((IParkNotification)value).Name;
                _extension = ((IParkNotification)value).Extension;
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("ParkNotification: {0}, {1}",_name, _extension);
            return sb.ToString();
        }
        #endregion
    }
}
