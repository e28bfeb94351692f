/*
 * Notification object for a voicemail device. Constructors given a non-null device handler that
 * has a voicemail handler take the voicemail group identifier as this device's identifier. The
 * name comes only from the three-argument constructor or from Assign. CopySelf builds a new
 * instance with the same handler and switch and copies name and extension through Assign.
 * GetAgentIdentifier and GetIdentifier parse the identifier string into the same cached integer.
 */
using System;
using System.Text;

using Galdevia.Sbcc.State;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.Notification;

// Notification package contains information about 
// Galdevia CSTA device and what monitors should do if 
// notifications are received. These notifications are normally seen
// in the CSTA stream being received into Galdevia CSTA Assistant. 

namespace Galdevia.Sbcc.Notification
{
    public class VoicemailNotification : BaseNotification, IVoicemailNotification
    {
        private string _name = string.Empty;
        private string _extension = string.Empty;
        /// <summary>
        /// Cache shared by GetAgentIdentifier and GetIdentifier. -1 means not yet parsed.
        /// </summary>
        private int _localIdentifier = -1;


        /// <summary>
        /// Has no device handler and switch -1, so the identifier is left as the base sets it.
        /// </summary>
        public VoicemailNotification()
            : base(null, -1)
        { }


        /// <summary>
        /// The identifier is set only when both the handler and its voicemail handler exist.
        /// Otherwise it stays as the base set it.
        /// </summary>
        public VoicemailNotification(IDeviceHandler deviceHandler)
            : base(deviceHandler, -1)
        {
            if (deviceHandler != null)
            {
                if (deviceHandler.VoicemailHandler != null)
                {
                    Identifier = deviceHandler.VoicemailHandler.VoicemailGroupIdentifier;
                }
            }

        }

        public VoicemailNotification(IDeviceHandler deviceHandler, int switchIdentifier)
            : base(deviceHandler, switchIdentifier)
        {
            if (deviceHandler != null)
            {
                if (deviceHandler.VoicemailHandler != null)
                {
                    Identifier = deviceHandler.VoicemailHandler.VoicemailGroupIdentifier;
                }
            }
        }

        /// <summary>
        /// Only this constructor sets the name. The copy made by CopySelf gets its name from Assign
        /// instead.
        /// </summary>
        public VoicemailNotification
            (IDeviceHandler deviceHandler, int switchIdentifier, string voicemailName)
            : base(deviceHandler, switchIdentifier)
        {
            _name = voicemailName;

            if (deviceHandler != null)
            {
                if (deviceHandler.VoicemailHandler != null)
                {
                    Identifier = deviceHandler.VoicemailHandler.VoicemailGroupIdentifier;
                }
            }
        }


        public override IBaseNotification CopySelf()
        {
            VoicemailNotification result =
                new VoicemailNotification(CurrentDeviceHandler, SwitchIdentifier);
            result.Assign(this);
            return result;
        }

        /// <summary>
        /// value must be a VoicemailNotification, because the cast throws InvalidCastException for
        /// any other type.
        /// </summary>
        public override void Assign(object value)
        {
            base.Assign(value);
            _name = ((VoicemailNotification)value)._name;
            _extension = ((VoicemailNotification)value)._extension;
        }

        public override void Assign(IBaseNotification value)
        {
            base.Assign(value);

            // Name and extension are copied only from an IVoicemailNotification. Any other source
            // contributes only the base fields.
            if (value is IVoicemailNotification)
            {
                _name = ((IVoicemailNotification)value).Name;
                _extension = ((IVoicemailNotification)value).Extension;
            }
        }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            result.AppendFormat("VoicemailNotification: {0}, {1}", _name, _extension);
            return result.ToString();
        }


        public override string Name
        { get { return _name; } set { _name = value; } }

        public override string Extension
        { get { return _extension; } set { _extension = value; } }

        public override NotificationType Type
        { get { return NotificationType.voicemail; } }


        /// <summary>
        /// Unlike the hunt group and queue versions, there is no agent check and no default-id
        /// fallback. The parsed identifier or 0 is returned directly.
        /// </summary>
        public override int GetAgentIdentifier()
        {

            if (_localIdentifier == -1)
            {
                if (int.TryParse(GetIdentifierString(), out _localIdentifier))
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
        /// Return the identifier as an int.
        /// Galdevia will likely have an integer identifier, Cisco a string.
        /// </summary>
        public override int GetIdentifier()
        {
            // Same logic as GetAgentIdentifier and the same cache. An identifier string "500" is
            // parsed once to 500, and both methods then return 500 without parsing again.
            if (_localIdentifier == -1)
            {
                if (int.TryParse(GetIdentifierString(), out _localIdentifier))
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
    }
}
