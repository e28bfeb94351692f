/*
 * Holds text that its constructors and setValue keep from being null, and moves it to and from a
 * BitArray as a Cardinal byte count followed by the UTF-8 bytes, 8 bits each. text, getText and
 * getValue all return the same string.
 */
using System;
using System.Text;

namespace data.basictypes
{
	/// <summary>
	/// A text of the SSI protocol: its length in bytes as a Cardinal, then its UTF-8 bytes.
	/// </summary>
	[Serializable]
	public class SSIString : ICloneable, IComparable
	{
		private static readonly Encoding utf8 = new UTF8Encoding(false);

		public string value;

		public SSIString()
		{
			value = "";
		}

		public SSIString(string value)
		{
			this.value = value ?? "";
		}

		public SSIString(BitArray bits)
		{
			decode(bits);
		}

		public virtual object Clone() { return MemberwiseClone(); }

		public virtual int CompareTo(object o)
		{
			SSIString other = o as SSIString;
			return other == null ? 1 : string.CompareOrdinal(value, other.value);
		}

		public override bool Equals(object obj)
		{
			SSIString other = obj as SSIString;
			return other != null && other.value == value;
		}

		public override int GetHashCode() { return value.GetHashCode(); }

		public string text { get { return value; } }

		public virtual string getValue() { return value; }

		public virtual void setValue(string value) { this.value = value ?? ""; }

		public virtual string getText() { return value; }

		public virtual int encode(BitArray bits)
		{
			// The count is of UTF-8 bytes, not characters: "é" is one character but two bytes, so
			// the Cardinal carries 2 and 16 bits follow.
			byte[] bytes = utf8.GetBytes(value);
			int length = new Cardinal(bytes.Length).encode(bits);
			foreach (byte b in bytes)
			{
				bits.addIntValueToEnd(b, 8);
			}
			return length + bytes.Length * 8;
		}

		public virtual int decode(BitArray bits)
		{
			Cardinal count = new Cardinal();
			int length = count.decode(bits);
			byte[] bytes = new byte[count.getIntValue()];
			for (int i = 0; i < bytes.Length; i++)
			{
				bytes[i] = (byte)bits.getIntValue(0, 7);
				bits.deleteFirstBits(8);
			}
			// Byte sequences that are not valid UTF-8 decode to replacement characters instead of
			// throwing.
			value = utf8.GetString(bytes);
			return length + bytes.Length * 8;
		}

		public override string ToString() { return value; }
	}
}
