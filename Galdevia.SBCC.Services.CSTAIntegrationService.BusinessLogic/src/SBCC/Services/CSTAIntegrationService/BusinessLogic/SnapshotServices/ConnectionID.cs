/*
 * Identifies a connection by a list of parts, each either a call identifier or a device
 * identifier.
 */
using System.Xml.Serialization;
namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
	[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
	[global::System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.3082")]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	public class ConnectionID
	{
		
		/// <summary>
		/// Each entry's runtime type chooses its element: a string becomes callID and a
		/// LocalDeviceID becomes deviceID. Entries are written in array order, and an entry of any
		/// other type cannot be serialized.
		/// </summary>
		private object[] itemsField;
		
		/// <remarks/>
		[XmlElement("callID", typeof(string))]
		[XmlElement("deviceID", typeof(LocalDeviceID))]
		public object[] Items {
			get {
				return this.itemsField;
			}
			set {
				this.itemsField = value;
			}
		}
	}
}
