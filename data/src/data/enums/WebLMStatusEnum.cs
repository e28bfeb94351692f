/*
 * Names the WebLM link statuses from 0 to 6. SSIEnum indexes stringRepresentation by the held
 * value and falls back to "Invalid" outside 1 to 6.
 */
using System;
using com.ms.vjsharp.lang;
using data.basictypes;
namespace data.enums
{
	
	/// <summary> Abstraction of the possible statuses of links between Communication System and
	/// WebLM Servers
	/// </summary>
	public class WebLMStatusEnum:SSIEnum
	{
		public WebLMStatusEnum():base()
		{
		}
		
		public WebLMStatusEnum(Cardinal value):base(value)
		{
		}
		
		public override int getLastValue()
		{
			// Equal to 6, the last index of the seven-entry array.
			return CONFIG_ERROR;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}
		
		/// <summary> Undefined value</summary>
		public const int INVALID_MODE = 0;
		public const int IPO_NORMAL = 1;
		public const int WEBLM_NORMAL = 2;
		public const int WEBLM_ERROR = 3;
		public const int WEBLM_RESTRICTED = 4;
		public const int SERVER_ERROR = 5;
		public const int CONFIG_ERROR = 6;
		
		/// <summary>
		/// The order must match the constants; for example, value 5 (SERVER_ERROR) reads "License
		/// Server Error".
		/// </summary>
		private static readonly System.String[] stringRepresentation = new System.String[]{"Invalid", "License Normal", "WebLM Normal", "WebLM Error", "WebLM Restricted", "License Server Error", "License Configuration Error"};
		
		private const long serialVersionUID = 1L;
	}
}
