/*
 * Defines a command that carries an array of Cardinal parameters on top of the enabled flag,
 * result and instance tag it inherits from Command. Callers build it with zero or one parameter
 * through the constructors, or replace the whole array with setParameters. encodeFields writes the
 * parameter array into the outgoing bit stream. decodeFields accepts only field 0 and stores
 * nothing. ToString extends the base text with one entry per parameter.
 */
using System;
using System.Text;
using Galdevia.Sbcc.EventLogging;
using comm;
using data;
using data.basictypes;
using data.enums;

namespace data.objects
{

    public class CardinalCommand : Command
    {


        /*<field name="ID_PARAMETERS">
        Identifier for the command parameters.
        </field>*/

        /*<field name="serialVersionUID">
        Serialized-object version number
        </field>*/
        private const long serialVersionUID = 1L;

        /// <summary>
        /// Codes for system-wide operations. The CARD_ group below reuses the values 1 to 5, so a
        /// number only has meaning once it is known which group it belongs to.
        /// </summary>
        public const int SYSTEM_SHUTDOWN_CMD = 1;
        public const int SYSTEM_BACKUP_CMD = 2;
        public const int SYSTEM_RESTORE_CMD = 3;
        public const int SYSTEM_UPGRADE_BIN_CMD = 4;
        public const int SYSTEM_UPGRADE_CFG_CMD = 5;
        public const int CARD_SHUTDOWN_CMD = 1;
        public const int CARD_RESTART_CMD = 2;
        public const int CARD_COPY_CMD = 3;
        public const int CARD_FORMAT_CMD = 4;
        public const int CARD_SHUTDOWN_VMAIL_CMD = 5;
        public const int CARD_RESTART_VMAIL_CMD = 6;
        /// <summary>
        /// This is the only field number decodeFields accepts. encodeFields also writes this value
        /// when the parameter list is empty.
        /// </summary>
        public const int ID_PARAMETERS = 0;
        /** Array of cardinal command parameters. */
        private Cardinal[] _params;

        public CardinalCommand()
        {
            // A null array is treated as "no parameters" by both encodeFields and ToString.
            _params = null;
        }

        public CardinalCommand(Cardinal card)
        {
            _params = new Cardinal[] { card };
        }

        public CardinalCommand(int index, bool enabled, CommandResultEnum result, Cardinal instanceTag, Cardinal card)
            : base(index, enabled, result, instanceTag)
        {

            this.enabled = enabled;
            this.result = result;
            this.instanceTag = instanceTag;
            _params = new Cardinal[] { card };
        }

        public virtual Cardinal[] getParameters()
        {
            return _params;
        }

        /// <summary>
        /// Stores the caller's array reference as is. A null or empty array makes encodeFields
        /// write no parameters.
        /// </summary>
        public virtual void setParameters(Cardinal[] card)
        {
            _params = card;
        }

        public override System.String ToString()
        {

            System.Text.StringBuilder result = new System.Text.StringBuilder();
            result.Append("Index: ");
            result.Append(getIndex());
            result.Append(", Enabled: ");
            result.Append(this.enabled);
            if (this.result != null)
            {
                result.Append(", Result: ");
                result.Append(this.result.ToString());
            }
            if (this.instanceTag != null)
            {
                result.Append(", Instance tag: ");
                result.Append(this.instanceTag.ToString());
            }
            if (_params != null)
            {
                for (int i = 0; i < _params.Length; i++)
                {
                    result.Append(", Parameter");
                    result.Append(i);
                    result.Append(": ");
                    result.Append(_params[i].ToString());
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// Any field other than ID_PARAMETERS, or a MessageFormatException raised while switching
        /// on the field number, ends in an SSACommException with SSACOMM_DATA_ERROR. For field 0
        /// nothing is read from data and null is returned.
        /// </summary>
        public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
        {

            try
            {
                switch (field.getIntValue())
                {
                    case ID_PARAMETERS:
                        break;

                    default:
                        throw new SSACommException(SSACommException.SSACOMM_DATA_ERROR);
                }
            }
            catch (MessageFormatException)
            {
                throw new SSACommException(SSACommException.SSACOMM_DATA_ERROR);
            }

            return null;
        }

        public override void encodeFields(BitArray data)
        {

            // An absent or empty array is written as the single Cardinal 0 and nothing else.
            if (_params == null || _params.Length == 0)
            {
                Cardinal fieldNumber = new Cardinal(ID_PARAMETERS);
                fieldNumber.encode(data);
            }
            else
            {
                // Layout is the element count, then for each element its position as a one-part
                // Identifier, a Cardinal 0, and the parameter itself. For two parameters this
                // writes 2, [0], 0, p0, [1], 0, p1.
                Cardinal fieldNumber = new Cardinal(_params.Length);
                fieldNumber.encode(data);

                for (int i = 0; i < _params.Length; i++)
                {
                    Identifier position;
                    Cardinal zeroField;
                    position = new Identifier(new int[] { i });
                    position.encode(data);
                    zeroField = new Cardinal(0);
                    zeroField.encode(data);
                    _params[i].encode(data);
                }
            }
        }
    }

}
