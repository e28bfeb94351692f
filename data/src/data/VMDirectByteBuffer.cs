/*
 * Reads, writes and moves bytes in unmanaged memory from Marshal.AllocHGlobal, with each address
 * held in a Pointer struct that wraps an IntPtr. Callers pass a base Pointer plus a byte offset.
 * The bulk methods move Java-style sbyte arrays through a temporary byte array with
 * Buffer.BlockCopy and Marshal.Copy. JSharpUtil converts between floating-point values and their
 * raw bit patterns.
 */
using data.basictypes;
using data.enums;
using System;
using System.Runtime.InteropServices;
using Galdevia.Sbcc;
using Galdevia.Sbcc.EventLogging;
using java.util;
using java.text;
using java.rmi.server;
using java.net;
using java.rmi.registry;
using java.rmi;
using com.ms.vjsharp.util;
using java.lang;
using java.io;
using com.ms.vjsharp.lang;
namespace data
{
	internal static class JSharpUtil
	{
		public static long  doubleToRawLongBits(double v)
		{
			return System.BitConverter.DoubleToInt64Bits(v);
		}
		
		public static double  longBitsToDouble(long v)
		{
			return System.BitConverter.Int64BitsToDouble(v);
		}
		
		public static int floatToRawIntBits(float v)
		{
			// GetBytes and ToInt32 use the same machine byte order, so the result is the float's
			// IEEE bit pattern.
			return System.BitConverter.ToInt32(System.BitConverter.GetBytes(v), 0);
		}
	}
	
	public struct Pointer
	{
		public Pointer(System.IntPtr data)
		{
            this = new Pointer();
			this.data = data;
		}
		public System.IntPtr data;
	}
	
	public sealed class VMDirectByteBuffer
	{
		public static Pointer  adjustAddress(Pointer address, int offset)
		{
			// Adds the offset to the address as a 64-bit integer; a negative offset moves the
			// address backwards.
			return new Pointer(new System.IntPtr(address.data.ToInt64() + offset));
		}
		public static Pointer  allocate(int capacity)
		{
			// The returned memory must be released with free, and its contents are not
			// initialised.
			return new Pointer(System.Runtime.InteropServices.Marshal.AllocHGlobal(capacity));
		}
		public static void  free(Pointer address)
		{
			System.Runtime.InteropServices.Marshal.FreeHGlobal(address.data);
		}
		public static sbyte  get(Pointer address, int index)
		{
			return (sbyte) System.Runtime.InteropServices.Marshal.ReadByte(address.data, index);
		}
		public static void  get(Pointer address, int index, sbyte[] dst, int offset, int length)
		{
			int todo = length;
			// A negative length throws before any allocation. The temporary byte array is needed
			// because Marshal.Copy has no sbyte[] overload; Buffer.BlockCopy then moves the raw
			// bytes into dst.
			if (todo < 0)
				throw new NegativeArraySizeException();
			byte[] data = new byte[todo];
			Marshal.Copy(new IntPtr(address.data.ToInt64() + index), data, 0, length);
			Buffer.BlockCopy(data, 0, dst, offset, length);
		}
		public static void  put(Pointer address, int index, sbyte  value)
		{
			System.Runtime.InteropServices.Marshal.WriteByte(address.data, index, (byte) value);
		}
		public static void  put(Pointer address, int index, sbyte[] src, int offset, int length)
		{
			int todo = length;
			if (todo < 0)
				throw new NegativeArraySizeException();
			byte[] data = new byte[todo];
			Buffer.BlockCopy(src, offset, data, 0, length);
			Marshal.Copy(data, 0, new IntPtr(address.data.ToInt64() + index), length);
		}
		public static void  shiftDown(Pointer address, int dst_offset, int src_offset, int count)
		{
			int todo = count;
			if (todo < 0)
				throw new NegativeArraySizeException();
			// The whole source range is copied out before anything is written, so an overlapping
			// destination still receives the original bytes.
			byte[] data = new byte[todo];
			Marshal.Copy(new IntPtr(address.data.ToInt64() + src_offset), data, 0, count);
			Marshal.Copy(data, 0, new IntPtr(address.data.ToInt64() + dst_offset), count);
		}

		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
