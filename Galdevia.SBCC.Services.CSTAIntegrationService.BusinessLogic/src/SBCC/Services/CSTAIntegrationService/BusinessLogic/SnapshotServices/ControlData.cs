/*
 * Holds a gender and a language as two child elements.
 */
using System.Xml.Serialization;
namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
	[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
	[global::System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.3082")]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	public class ControlData
	{
		
		/// <summary>
		/// Has no Specified switch, so gender is always written, using the enum's default value
		/// when unset.
		/// </summary>
		private genderEnum genderField;
		
		/// <summary>
		/// Plain string with no validation; null omits the language element.
		/// </summary>
		private string languageField;
		
		/// <remarks/>
		public genderEnum gender {
			get {
				return this.genderField;
			}
			set {
				this.genderField = value;
			}
		}
		
		/// <remarks/>
		public string language {
			get {
				return this.languageField;
			}
			set {
				this.languageField = value;
			}
		}
	}
}
