/*
 * Carries a volume either as an absolute short value or as a VolInc.
 */
using System.Xml.Serialization;
namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
	[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
	[global::System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.3082")]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	public class Volume
	{
		
		/// <summary>
		/// A boxed short writes volAbs and a VolInc writes volInc. The choice is made by exact
		/// type, so (short)5 works while a plain int 5 cannot be serialized.
		/// </summary>
		private object itemField;
		
		/// <remarks/>
		[XmlElement("volAbs", typeof(short))]
		[XmlElement("volInc", typeof(VolInc))]
		public object Item {
			get {
				return this.itemField;
			}
			set {
				this.itemField = value;
			}
		}
	}
}
