/*
 * Three fixed-width SSI values (an IPv4 address, an Ethernet address and a GUID) each move between
 * one field and a BitArray. encode appends the value's bits and returns how many it wrote. decode
 * reads the bits from the front, deletes them and returns the same count. Because decode consumes
 * its bits, a message's fields must be decoded in the order they were encoded, from the one
 * BitArray. Equality and hash codes follow the stored value alone.
 */
using System;

namespace data.basictypes
{
	/// <summary>
	/// An IPv4 address of the SSI protocol: its four bytes, 32 bits, in network order.
	/// </summary>
	[Serializable]
	public class IPAddress : ICloneable, IComparable
	{
		public long address;

		public IPAddress()
		{
		}

		/// <summary>From the dotted form "a.b.c.d", or a host name that resolves to IPv4.</summary>
		public IPAddress(string text)
		{
			System.Net.IPAddress parsed;
			// TryParse also accepts IPv6 text, and the family check below rejects it.
			if (!System.Net.IPAddress.TryParse(text, out parsed))
			{
				try
				{
					// Otherwise the text is taken as a host name; Array.Find gives null when no
					// IPv4 address comes back, and the check below rejects that.
					parsed = Array.Find(System.Net.Dns.GetHostAddresses(text), a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);
				}
				catch (Exception e)
				{
					throw new IPAddressFormatException(text + ": " + e.Message);
				}
			}
			if (parsed == null || parsed.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork)
			{
				throw new IPAddressFormatException("Not an IPv4 address: " + text);
			}
			byte[] b = parsed.GetAddressBytes();
			// Widening each byte to long before shifting keeps a first byte of 128 or more off the
			// sign bit of an int.
			address = ((long)b[0] << 24) | ((long)b[1] << 16) | ((long)b[2] << 8) | b[3];
		}

		public IPAddress(BitArray bits)
		{
			decode(bits);
		}

		public virtual object Clone() { return MemberwiseClone(); }

		public virtual int CompareTo(object o)
		{
			IPAddress other = o as IPAddress;
			// Anything that is not an IPAddress, null included, sorts before this one; numeric
			// order equals dotted order because the first byte is the most significant.
			return other == null ? 1 : address.CompareTo(other.address);
		}

		public override bool Equals(object obj)
		{
			IPAddress other = obj as IPAddress;
			return other != null && other.address == address;
		}

		public override int GetHashCode() { return address.GetHashCode(); }

		public virtual long getValue() { return address; }

		public virtual int encode(BitArray bits)
		{
			bits.addLongValueToEnd(address, 32);
			return 32;
		}

		public virtual int decode(BitArray bits)
		{
			address = bits.getLongValue(0, 31);
			bits.deleteFirstBits(32);
			return 32;
		}

		public override string ToString()
		{
			return ((address >> 24) & 0xFF) + "." + ((address >> 16) & 0xFF) + "." + ((address >> 8) & 0xFF) + "." + (address & 0xFF);
		}
	}

	/// <summary>An Ethernet address of the SSI protocol: its six bytes, 48 bits.</summary>
	[Serializable]
	public class MACAddress : ICloneable
	{
		public long address;

		public MACAddress()
		{
		}

		public MACAddress(BitArray bits)
		{
			decode(bits);
		}

		public virtual object Clone() { return MemberwiseClone(); }

		public override bool Equals(object obj)
		{
			MACAddress other = obj as MACAddress;
			return other != null && other.address == address;
		}

		public override int GetHashCode() { return address.GetHashCode(); }

		public virtual int encode(BitArray bits)
		{
			bits.addLongValueToEnd(address, 48);
			return 48;
		}

		public virtual int decode(BitArray bits)
		{
			address = bits.getLongValue(0, 47);
			bits.deleteFirstBits(48);
			return 48;
		}

		/// <summary>As "00:1B:4F:12:34:56".</summary>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			for (int i = 5; i >= 0; i--)
			{
				// Bytes go from the highest (i = 5) down, each as two upper-case hex digits.
				sb.Append(((address >> (i * 8)) & 0xFF).ToString("X2"));
				if (i > 0)
				{
					sb.Append(':');
				}
			}
			return sb.ToString();
		}
	}

	/// <summary>A globally unique identifier of the SSI protocol: its 16 bytes, 128 bits, in the order of Guid.ToByteArray.</summary>
	[Serializable]
	public class GUID : ICloneable
	{
		public Guid value;

		public GUID()
		{
		}

		public GUID(BitArray bits)
		{
			decode(bits);
		}

		public virtual object Clone() { return MemberwiseClone(); }

		public override bool Equals(object obj)
		{
			GUID other = obj as GUID;
			return other != null && other.value == value;
		}

		public override int GetHashCode() { return value.GetHashCode(); }

		public virtual int encode(BitArray bits)
		{
			// Bytes go out in ToByteArray order, and decode rebuilds them with new Guid(bytes),
			// its inverse, so a round trip gives the same Guid.
			foreach (byte b in value.ToByteArray())
			{
				bits.addIntValueToEnd(b, 8);
			}
			return 128;
		}

		public virtual int decode(BitArray bits)
		{
			byte[] bytes = new byte[16];
			for (int i = 0; i < 16; i++)
			{
				bytes[i] = (byte)bits.getIntValue(0, 7);
				bits.deleteFirstBits(8);
			}
			value = new Guid(bytes);
			return 128;
		}

		public override string ToString() { return value.ToString(); }
	}
}
