using System;
using Galdevia.Sbcc.Configuration;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.State;

using System.Text;

namespace Galdevia.Sbcc.Notification
{
    /// <summary>
    /// Used by conference calls.
    /// </summary>
    public class CallItemNotification : BaseNotification
    {
        #region IUserNotification Members
        public override string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public override string Extension
        {
            get { return _extension; }
            set { _extension = value; }
        }

        public override NotificationType Type
        {
            // Conference items report the conference type whatever their content.
            get { return NotificationType.conference; }
        }

        private string _name = string.Empty;
        private string _extension = string.Empty;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a CallItemNotification with the specified device handler.
        /// </summary>
        /// <param name="deviceHandler"></param>
        public CallItemNotification(IDeviceHandler deviceHandler)
            : base(deviceHandler, -1)
        {
        }

        /// <summary>
        /// Creates a CallItemNotification with the given device handler and switch identifier.
        /// </summary>
        public CallItemNotification(IDeviceHandler deviceHandler, int switchIdentifier)
            : base(deviceHandler, switchIdentifier)
        {
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Returns an exact copy of the CallItemNotification.
        /// </summary>
        /// <returns></returns>
        public override IBaseNotification CopySelf()
        {
            // The new item starts with the same device handler and switch id before the remaining
            // fields are assigned.
            CallItemNotification u = new CallItemNotification(this.CurrentDeviceHandler, SwitchIdentifier);
            u.Assign(this);
            
            return u;
        }
        #endregion

        #region IUserNotification Members
        /// <summary>
        /// Assigns the contents of a notification object from a CallItemNotification object.
        /// </summary>
        /// <param name="value">The CallItemNotification object to assign to this instance.</param>
        public override void Assign(object value)
        {
            // Null is ignored.
            if (value != null)
            {
                base.Assign(value);
                // Base fields are taken from any BaseNotification. Name and extension are taken
                // only from another CallItemNotification.
                CallItemNotification callItemNotification = value as CallItemNotification;
                if (callItemNotification != null)
                {
                    _name = callItemNotification._name;
                    _extension = callItemNotification._extension;
                }
            }
        }
        #endregion

        #region ToString()
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();

            result.AppendFormat("CallItemNotification: {0} {1}", _name, _extension);

            return result.ToString();
        }
        #endregion
    }
}
