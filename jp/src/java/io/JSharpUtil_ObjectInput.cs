/*
 * Reads an object from an ObjectInput and, when its runtime type declares a parameterless
 * readResolve, returns that method's result in its place. A null read is returned as null. The
 * other members route cloning and string conversion through ObjectImpl.
 */
using System;
using System.IO;
using System.Reflection;
using java.lang;
using jp.sysavo.jsharp.io;
using com.ms.vjsharp.lang;

namespace java.io
{
	public abstract class JSharpUtil_ObjectInput
	{
		private JSharpUtil_ObjectInput()
		{
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;java/lang/ClassNotFoundException;")]
		public static Object readObject(ObjectInput in_Renamed)
		{
			Object obj = in_Renamed.readObject();
			// Checked first because calling GetType on null would throw.
			if (obj == null)
			{
				return null;
			}
			Type type = obj.GetType();
			// Looks up a parameterless instance readResolve, public or non-public. If it exists,
			// its result replaces the object read. Otherwise the object is returned unchanged.
			MethodInfo method_readResolve = type.GetMethod("readResolve", (BindingFlags.NonPublic | (BindingFlags.Public | BindingFlags.Instance)), null, Type.EmptyTypes, null);
			if (method_readResolve == null)
			{
				return obj;
			}
			else
			{
				// An exception thrown inside readResolve reaches the caller wrapped in a
				// TargetInvocationException.
				return method_readResolve.Invoke(obj, new Object[0]);
			}
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone((object)this);
			// The returned copy is the shallow one made by base.MemberwiseClone.
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override String ToString()
		{
			return ObjectImpl.jloToString((object)this);
		}
	} // class
}
