/*
 * Holds a dialled key sequence as a string limited to the characters of KEYS, and moves it to and
 * from a BitArray as a Cardinal count of keys followed by each key's position in KEYS as 4 bits.
 * setValue checks the characters; decode checks the codes instead.
 */
using System;
using System.Text;

namespace data.basictypes
{
	/// <summary>
	/// Digits dialled on a keypad: the count of keys as a Cardinal, then 4 bits a key:
	/// 0-9 for the digits, 10 for '*', 11 for '#', 12 for '+', 13 for ',' (pause).
	/// </summary>
	[Serializable]
	public class KeypadSequence : ICloneable, IComparable
	{
		/// <summary>
		/// A key's index here is its wire code, so this order must not change: "12#" goes out as
		/// codes 1, 2 and 11.
		/// </summary>
		private const string KEYS = "0123456789*#+,";

		public string value;

		public KeypadSequence()
		{
			value = "";
		}

		public KeypadSequence(string value)
		{
			setValue(value);
		}

		public KeypadSequence(BitArray bits)
		{
			decode(bits);
		}

		public virtual object Clone() { return MemberwiseClone(); }

		public virtual int CompareTo(object o)
		{
			KeypadSequence other = o as KeypadSequence;
			return other == null ? 1 : string.CompareOrdinal(value, other.value);
		}

		public override bool Equals(object obj)
		{
			KeypadSequence other = obj as KeypadSequence;
			return other != null && other.value == value;
		}

		public override int GetHashCode() { return value.GetHashCode(); }

		public string keys { get { return value; } }

		public virtual string getValue() { return value; }

		public virtual void setValue(string value)
		{
			// The parameter hides the field, so this line normalises only the argument; the field
			// is set last, after every character has passed the check.
			value = value ?? "";
			foreach (char c in value)
			{
				if (KEYS.IndexOf(c) < 0)
				{
					throw new MessageFormatException("Not a keypad key: " + c);
				}
			}
			this.value = value;
		}

		public virtual int encode(BitArray bits)
		{
			int length = new Cardinal(value.Length).encode(bits);
			foreach (char c in value)
			{
				bits.addIntValueToEnd(KEYS.IndexOf(c), 4);
			}
			return length + value.Length * 4;
		}

		public virtual int decode(BitArray bits)
		{
			Cardinal count = new Cardinal();
			int length = count.decode(bits);
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < count.getIntValue(); i++)
			{
				int key = bits.getIntValue(0, 3);
				bits.deleteFirstBits(4);
				// Four bits can also hold 14 and 15, which name no key; when this throws, the bits
				// read so far are already deleted.
				if (key >= KEYS.Length)
				{
					throw new MessageFormatException("Unknown keypad key " + key);
				}
				sb.Append(KEYS[key]);
			}
			value = sb.ToString();
			return length + count.getIntValue() * 4;
		}

		public override string ToString() { return value; }
	}
}
