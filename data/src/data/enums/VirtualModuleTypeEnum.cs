/*
 * Holds a virtual module type as an int field, from MODULE_TYPE_INVALID (-1) to
 * MODULE_TYPE_INTERNAL (2), and turns it into text or a localized resource string. Labels sit at
 * code + 1, so ToString and toLocalizedString both shift by one. toLocalizedString falls back to
 * ToString when no key can be built or the resource lookup throws.
 */
using System;
using System.Text;
using data.basictypes;
using Galdevia.Sbcc.EventLogging;
namespace data.enums
{
	[Serializable]
	public class VirtualModuleTypeEnum:SSIEnum
	{
		// Constants of this type that the data objects name beside those above (values after
		// the highest one above, or the value of the constant of the same name without prefix).
		public const int AUDIX = 4;
		public const int EM_100 = 5;
		public const int EXPANSION = 6;
		public const int EXPANSION_MODULE = 7;
		public const int INTERNAL = 8;
		public const int INTERNAL_MODULE = 9;
		public const int TCP_PRG = 10;
		public const int WAN = 11;
		public const int WAN3_MODULE = 12;

		/// <summary>
		/// Index 0, "Invalid", serves code -1 and any out-of-range code, and "Expansion" is index 1
		/// for code 0.
		/// </summary>
		private static readonly System.String[] stringRepresentation = new System.String[]{"Invalid", "Expansion", "WAN3", "Internal"};
		private const long serialVersionUID = 1L;
		public const int MODULE_TYPE_INVALID = - 1;
		public const int MODULE_TYPE_EXPANSION = 0;
		public const int MODULE_TYPE_WAN3 = 1;
		public const int MODULE_TYPE_INTERNAL = 2;
		public const int MODULE_TYPE_MAX = 3;
		
		public int virtualModuleType;

		
		/// <summary>
		/// A new instance is -1 and prints "Invalid".
		/// </summary>
		public VirtualModuleTypeEnum()
		{
			virtualModuleType = MODULE_TYPE_INVALID;
		}
		
		public VirtualModuleTypeEnum(int type)
		{
			this.setVirtualModuleType(type);
		}
		
		public VirtualModuleTypeEnum(Cardinal variant)
		{
			setVirtualModuleType(variant.getIntValue());
		}
		
		/// <returns> the type of virtual module
		/// </returns>
		public virtual int getVirtualModuleType()
		{
			return virtualModuleType;
		}
		
		/// <param name="virtualModuleType">
		/// the virtualModuleType to set
		/// </param>
		public virtual void  setVirtualModuleType(int virtualModuleType)
		{
			this.virtualModuleType = virtualModuleType;
		}
		
		public override System.String ToString()
		{
			// For example code 1 reads index 2, "WAN3", while -2 or 3 read index 0.
			if (virtualModuleType < MODULE_TYPE_INVALID || virtualModuleType >= MODULE_TYPE_MAX)
				return stringRepresentation[0];
			else
				return stringRepresentation[virtualModuleType + 1];
		}

		public override string toLocalizedString()
		{
			string typeName = GetType().FullName;
			StringBuilder resourceKey = new StringBuilder(typeName);
			// The key is the simple class name, a dot and the shifted code: for WAN3 (1), the full
			// name cut after its last dot gives "VirtualModuleTypeEnum.2", and -1 gives
			// "VirtualModuleTypeEnum.0".
			int ndx = resourceKey.ToString().LastIndexOf(".");
			if (ndx > 0 && ndx + 1 < resourceKey.Length)
			{
				resourceKey.Remove(0, ndx + 1);
				resourceKey.Append('.', 1);
				if (virtualModuleType <= MODULE_TYPE_INVALID || virtualModuleType > MODULE_TYPE_MAX)
					resourceKey.Append(0);
				else
					resourceKey.Append(virtualModuleType + 1);
				// A failed lookup is logged, and execution then drops through to the ToString
				// result.
				try
				{
					return res.enums_properties.ResourceManager.GetString(resourceKey.ToString());
				}
				catch (Exception e)
				{
					TraceLogger.LogException(e);
				}
			}
			return ToString();
		}

		/// <summary>
		/// Matches a boxed int or another instance by code; other objects use the base comparison.
		/// </summary>
		public  override bool Equals(System.Object obj)
		{
			if (obj is int)
				return virtualModuleType == (int) obj;
			else if (obj is VirtualModuleTypeEnum)
				return virtualModuleType == ((VirtualModuleTypeEnum) obj).getVirtualModuleType();
			else
				return base.Equals(obj);
		}
		
		public override int getLastValue()
		{
			return MODULE_TYPE_MAX;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
