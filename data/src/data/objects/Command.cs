/*
 * Base type for commands exchanged as data objects. It holds an enabled flag, a result reported on
 * completion and an instance tag, and exposes them through getters and setters. Equals and
 * GetHashCode use only those three fields and ignore the index, so commands at different indexes
 * can be equal. encodeFields writes a bare zero for the base type, and CardinalCommand overrides
 * it to add its parameters. CreateClass maps a type name to a fresh, empty instance of one of the
 * known command types.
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

    public class Command : DataObject
    {
        private const long serialVersionUID = 1L;
        /*<field name="serialVersionUID">
        Serialized-object version number
        </field>*/

        /** Command either enabled or disabled. */
        public bool enabled;

        /** Result sent back by the system-server on a command completion. */
        public CommandResultEnum result;

        /** Tags instances of commands that have the exact same values. */
        public Cardinal instanceTag;

        /// <summary>
        /// The parameterless and bool constructors use the base constructor with no index argument.
        /// Only the four-argument form passes an index.
        /// </summary>
        public Command()
        {
            enabled = false;
            result = null;
            instanceTag = null;
        }

        public Command(bool enabled)
        {
            this.enabled = enabled;
            this.result = null;
            this.instanceTag = null;
        }

        public Command(int index, bool enabled, CommandResultEnum result, Cardinal instanceTag)
            : base(index)
        {

            this.enabled = enabled;
            this.result = result;
            this.instanceTag = instanceTag;
        }

        public virtual bool isEnabled()
        {
            return enabled;
        }

        public virtual Cardinal getInstanceTag()
        {
            return instanceTag;
        }

        public virtual CommandResultEnum getResult()
        {
            return result;
        }

        public virtual void setEnabled(bool enabled)
        {
            this.enabled = enabled;
        }

        public virtual void setInstanceTag(Cardinal instanceTag)
        {
            this.instanceTag = instanceTag;
        }

        public virtual void setResult(CommandResultEnum result)
        {
            this.result = result;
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

            return result.ToString();
        }

        /// <summary>
        /// Any object that is not a Command, including null, is unequal. A subclass instance is
        /// accepted, and subclass data such as CardinalCommand parameters is not compared.
        /// </summary>
        public override System.Boolean Equals(System.Object obj)
        {
            if (!(obj is Command))
            {
                return false;
            }

            Command command = (Command)obj;
            // Two null tags match, but a null on only one side does not.
            if (instanceTag == null)
            {
                if (command.instanceTag != null)
                    return false;
            }
            else if (!instanceTag.Equals(command.instanceTag))
            {
                return false;
            }

            if (result == null)
            {
                if (command.result != null)
                    return false;
            }
            else if (!result.Equals(command.result))
            {
                return false;
            }

            if (enabled != command.enabled)
                return false;

            return true;
        }

        /// <summary>
        /// Ignores data and field and returns null, so the base type decodes no fields.
        /// </summary>
        public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
        {
            return null;
        }

        /// <summary>
        /// Writes one Cardinal 0, the same output CardinalCommand produces for an empty parameter
        /// array.
        /// </summary>
        public virtual void encodeFields(BitArray data)
        {
            Cardinal fieldNumber = new Cardinal(0);
            fieldNumber.encode(data);
        }

        /// <summary>
        /// Hashes tag, result and enabled, the same fields Equals compares, so equal objects
        /// get equal hash codes.
        /// </summary>
        public override System.Int32 GetHashCode()
        {
            unchecked
            {
                // Starts from 0 or 1 for enabled, then folds in the tag and the result value with
                // a multiply-by-31 step. Unchecked lets the products wrap instead of throwing.
                int hash = enabled ? 1 : 0;
                hash = hash * 31 + (instanceTag == null ? 0 : instanceTag.GetHashCode());
                hash = hash * 31 + (result == null || result.getValue() == null ? 0 : result.getValue().GetHashCode());
                return hash;
            }
        }

        /// <summary>
        /// Returns a new empty instance for a known name, and null for an empty or unknown one. A
        /// null name throws at StartsWith before any match is tried.
        /// </summary>
        public static Command CreateClass(System.String name)
        {
            if (name.StartsWith("data.objects."))
            {
                name = name.Substring("data.objects.".Length);
            }
            // names of nested/inner classes use "+" or $ as seperators instead of "." when returned by java.lang.Class generic mechanism
            name = name.Replace("+", ".");
            name = name.Replace("$", ".");

            // After the prefix strip and separator replacement,
            // "data.objects.InterfaceTable$PingFromInterfaceCommand" becomes
            // "InterfaceTable.PingFromInterfaceCommand", the form these cases expect.
            switch (name)
            {
                case "Command":
                    return new Command();

                case "CardinalCommand":
                    return new CardinalCommand();

                case "StringCommand":
                    return new StringCommand();
                case "UpdateIntervalCommand":
                    return new UpdateIntervalCommand();

                case "InterfaceTable.PingFromInterfaceCommand":
                    return new InterfaceTable.PingFromInterfaceCommand();
                case "":
                    return null;

                default:
                    return null;
            }
        }
    }

}
