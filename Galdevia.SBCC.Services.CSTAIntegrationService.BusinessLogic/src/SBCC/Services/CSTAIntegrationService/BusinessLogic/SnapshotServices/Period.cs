/*
 * Holds a position given either as an absolutePositionEnum value or as a relative number.
 */
using System.Xml.Serialization;
namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
	[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
	[global::System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.3082")]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	public class Period
	{
		
		/// <summary>
		/// The boxed type chooses the element: absolutePositionEnum gives absolutePosition and long
		/// gives relativePosition. A relative value must therefore be a long, 3L rather than an int
		/// 3, or it cannot be serialized.
		/// </summary>
		private object itemField;
		
		/// <remarks/>
		[XmlElement("absolutePosition", typeof(absolutePositionEnum))]
		[XmlElement("relativePosition", typeof(long))]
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
