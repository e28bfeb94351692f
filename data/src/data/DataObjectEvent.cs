using System;
namespace data
{
	
	/// <summary> Class describes an event that occurs on a data item. 
	/// </summary>
	public class DataObjectEvent
	{
		/// <summary> Constant for serialization</summary>
		private const System.Int64 serialVersionUID = - 1599363353331192293L;
		
		/// <summary> The src.</summary>
		public System.Object source;

		/// <summary>  Constructor
		/// 
		/// </summary>
		/// <param name="newSource">the source of this event
		/// </param>
		
		public DataObjectEvent(System.Object newSource)
		{
			// The source is stored as given and may be null.
			source = newSource;
		}
	}
}
