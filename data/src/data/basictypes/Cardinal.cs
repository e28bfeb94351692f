using System;

namespace data.basictypes
{
	/// <summary>
	/// An unsigned number of the SSI protocol, also carrying the special markers of identifiers
	/// (end, all, escape) and of error replies (no such field, conflicting monitor, invalid HMAC).
	/// Encoding, most significant bit first:
	///   0 + 7 bits            values 0 .. 127                         (8 bits)
	///   10 + 14 bits          values 128 .. 16511 (stored less 128)   (16 bits)
	///   110 + 29 bits         values 16512 .. 16512 + 2^29 - 1        (32 bits)
	///   1110 + 4 bits         marker: 0 end, 1 all, 2 escape, 3 no such field,
	///                         4 conflicting monitor, 5 invalid HMAC   (8 bits)
	/// </summary>
	[Serializable]
	public class Cardinal : ICloneable, IComparable
	{
		private const long TWO_BYTE_BASE = 128L;
		private const long FOUR_BYTE_BASE = 16512L;
		private const long MAX_VALUE = FOUR_BYTE_BASE + (1L << 29) - 1;

		private const int MARK_NONE = -1, MARK_END = 0, MARK_ALL = 1, MARK_ESCAPE = 2, MARK_NO_SUCH_FIELD = 3,
			MARK_CONFLICTING_MONITOR = 4, MARK_INVALID_HMAC = 5;

		public long value;
		private int marker = MARK_NONE;

		public Cardinal()
		{
		}

		public Cardinal(long value)
		{
			this.value = value;
		}

		public Cardinal(int value)
		{
			this.value = value;
		}

		/// <summary>From its decimal text.</summary>
		public Cardinal(string text)
		{
			value = long.Parse(text.Trim(), System.Globalization.CultureInfo.InvariantCulture);
		}

		public Cardinal(Cardinal other)
		{
			value = other.value;
			marker = other.marker;
		}

		public Cardinal(BitArray bits)
		{
			decode(bits);
		}

		public virtual object Clone()
		{
			return MemberwiseClone();
		}

		public virtual int CompareTo(object o)
		{
			Cardinal other = o as Cardinal;
			if (other == null)
			{
				return 1;
			}
			return getValue().CompareTo(other.getValue());
		}

		public override bool Equals(object obj)
		{
			Cardinal other = obj as Cardinal;
			return other != null && other.value == value && other.marker == marker;
		}

		public override int GetHashCode()
		{
			return (int)value ^ marker;
		}

		/// <summary>The value; -1 for the "all" marker, 0 for the other markers.</summary>
		public virtual long getValue()
		{
			return marker == MARK_ALL ? -1L : (marker == MARK_NONE ? value : 0L);
		}

		public virtual int getIntValue()
		{
			return (int)getValue();
		}

		public virtual void setValue(long value)
		{
			this.value = value;
			marker = MARK_NONE;
		}

		public virtual void setValue(int value)
		{
			setValue((long)value);
		}

		private void setMarker(int mark, bool on)
		{
			if (on)
			{
				marker = mark;
				value = 0;
			}
			else if (marker == mark)
			{
				marker = MARK_NONE;
			}
		}

		public virtual bool isEnd() { return marker == MARK_END; }

		public virtual bool isAll() { return marker == MARK_ALL; }

		public virtual bool isEscape() { return marker == MARK_ESCAPE; }

		public virtual bool isNoSuchField() { return marker == MARK_NO_SUCH_FIELD; }

		public virtual bool isConflictingMonitor() { return marker == MARK_CONFLICTING_MONITOR; }

		public virtual bool isInvalidHMAC() { return marker == MARK_INVALID_HMAC; }

		public virtual void setEnd(bool on) { setMarker(MARK_END, on); }

		public virtual void setAll(bool on) { setMarker(MARK_ALL, on); }

		public virtual void setEscape(bool on) { setMarker(MARK_ESCAPE, on); }

		public virtual void setNoSuchField(bool on) { setMarker(MARK_NO_SUCH_FIELD, on); }

		public virtual void setConflictingMonitor(bool on) { setMarker(MARK_CONFLICTING_MONITOR, on); }

		public virtual void setInvalidHMAC(bool on) { setMarker(MARK_INVALID_HMAC, on); }

		/// <summary>Appends the encoding; returns the number of bits written.</summary>
		public virtual int encode(BitArray bits)
		{
			if (marker != MARK_NONE)
			{
				bits.addIntValueToEnd(0xE0 | marker, 8);
				return 8;
			}
			if (value < 0 || value > MAX_VALUE)
			{
				throw new MessageFormatException("Cardinal out of range: " + value);
			}
			if (value < TWO_BYTE_BASE)
			{
				bits.addIntValueToEnd((int)value, 8);
				return 8;
			}
			if (value < FOUR_BYTE_BASE)
			{
				bits.addIntValueToEnd(2, 2);
				bits.addLongValueToEnd(value - TWO_BYTE_BASE, 14);
				return 16;
			}
			bits.addIntValueToEnd(6, 3);
			bits.addLongValueToEnd(value - FOUR_BYTE_BASE, 29);
			return 32;
		}

		/// <summary>Reads a Cardinal from the front of the bits and deletes it; returns the bits read.</summary>
		public virtual int decode(BitArray bits)
		{
			int length = test(bits, 0);
			bits.deleteFirstBits(length);
			return length;
		}

		/// <summary>Reads a Cardinal at the front without deleting it; returns its length in bits.</summary>
		public virtual int test(BitArray bits)
		{
			return test(bits, 0);
		}

		/// <summary>Reads a Cardinal that starts offset bits in, without deleting; returns its length in bits.</summary>
		public virtual int test(BitArray bits, int offset)
		{
			marker = MARK_NONE;
			value = 0;
			if (!bits.getBit(offset))
			{
				value = bits.getLongValue(offset + 1, offset + 7);
				return 8;
			}
			if (!bits.getBit(offset + 1))
			{
				value = bits.getLongValue(offset + 2, offset + 15) + TWO_BYTE_BASE;
				return 16;
			}
			if (!bits.getBit(offset + 2))
			{
				value = bits.getLongValue(offset + 3, offset + 31) + FOUR_BYTE_BASE;
				return 32;
			}
			if (!bits.getBit(offset + 3))
			{
				int mark = bits.getIntValue(offset + 4, offset + 7);
				if (mark > MARK_INVALID_HMAC)
				{
					throw new MessageFormatException("Unknown Cardinal marker " + mark);
				}
				marker = mark;
				return 8;
			}
			throw new MessageFormatException("Invalid Cardinal prefix");
		}

		/// <summary>The value in hexadecimal, e.g. "1a2b".</summary>
		public virtual string toHexString()
		{
			return getValue().ToString("x");
		}

		public override string ToString()
		{
			switch (marker)
			{
				case MARK_END: return "end";
				case MARK_ALL: return "all";
				case MARK_ESCAPE: return "escape";
				case MARK_NO_SUCH_FIELD: return "noSuchField";
				case MARK_CONFLICTING_MONITOR: return "conflictingMonitor";
				case MARK_INVALID_HMAC: return "invalidHMAC";
				default: return value.ToString();
			}
		}
	}
}
