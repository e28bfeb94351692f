/*
 * A command holding one text pattern used for matching against an alerts list. decodeFields reads
 * only the text field, while the enabled flag, result and instance tag come from Command and are
 * set through the constructors. encodeFields writes the text in a tagged form that starts with a
 * presence flag, so an unset text encodes as a single zero.
 */
using System;
using System.Text;

namespace data.objects
{

    /// <summary> String command containing pattern for matching against alerts list</summary>
    public class StringCommand:Command
    {
        private const long serialVersionUID = 1L;

        /// <summary> Identifier of the element under list in which String containing pattern for matching against alerts list is located </summary>
        public const int ID_TEXT = 0;
        
        /// <summary> String containing pattern for matching against alerts list </summary>
        protected data.basictypes.SSIString text;
        /// <summary> Constructor </summary>
        public StringCommand()
        {
            // Text stays null until it is set or decoded, and a null text makes encodeFields write
            // only the 0 flag.
            this.text = null;
        }

        /// <summary> Constructor with text </summary>
        public StringCommand(data.basictypes.SSIString text)
        {
            // Only the text is set here; the inherited fields are left as Command's parameterless
            // constructor initialises them.
            this.text = text;
        }

        /// <summary> Constructor with index and text </summary>
        public StringCommand(int index, bool enabled, data.enums.CommandResultEnum result, data.basictypes.Cardinal instanceTag, data.basictypes.SSIString text):base(index, enabled, result, instanceTag)
        {
            // After being passed to the base constructor, the inherited enabled, result and
            // instanceTag fields are also assigned here directly.
            this.enabled = enabled;
            this.result = result;
            this.instanceTag = instanceTag;
            this.text = text;
        }

        /// <summary> Gets string containing pattern for matching against alerts list </summary>
        public virtual data.basictypes.SSIString getText()
        {
            return text;
        }

        /// <summary> Sets string containing pattern for matching against alerts list </summary>
        /// <param name="text">String containing pattern for matching against alerts list
        /// </param>
        public virtual void setText(data.basictypes.SSIString text)
        {
            this.text = text;
        }

        /// <summary> Returns a String representation of this object </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("Index: ");
            sb.Append(getIndex());
            // Enabled is always printed, while the result, instance tag and text appear only when
            // non-null.
            sb.Append(", Enabled: ");
            sb.Append(enabled);
            if (result != null)
            {
                sb.Append(", Result: ");
                sb.Append(result.ToString());
            }
            if (instanceTag != null)
            {
                sb.Append(", Instance tag: ");
                sb.Append(instanceTag.ToString());
            }
            if (text != null)
            {
                sb.Append(", Text: ");
                sb.Append(text.ToString());
            }

            return sb.ToString();
        }


        /// <summary> Decodes field from the binary representation </summary>
        public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
        {
            try
            {
                switch (field.getIntValue())
                {

                    // ID_TEXT is the only field this command decodes.
                    case (ID_TEXT):
                        text = decodeSSIStringField(field, data, message);
                        break;

                    default:
                        // Any other ID throws a DECODING_ERROR.
                        throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
                }
            }
            catch (global::data.basictypes.MessageFormatException)
            {
                throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
            }

            return null;
        }


        /// <summary> Encodes data object </summary>
        public override void encodeFields(BitArray data)
        {

            //Claim that Text was not set
            if (text == null)
            {
                // A zero Cardinal marks the text as absent, and nothing else is written after it.
                new global::data.basictypes.Cardinal(0).encode(data);
            }

            //Claim that Text was set
            else
            {
                // Flag 1 is followed by a tag, a size and then the text's own encoding, in that
                // order.
                new global::data.basictypes.Cardinal(1).encode(data);

                // The tag Identifier holds 0, the same value as the ID_TEXT that decodeFields
                // switches on.
                new Identifier(new int[]{0}).encode(data); //tag
                // The constant 8 is written as a fixed value in the position the trailing comment
                // labels as size.
                new global::data.basictypes.Cardinal(8).encode(data); //size

                text.encode(data); //value
            }
        }
    }
}
