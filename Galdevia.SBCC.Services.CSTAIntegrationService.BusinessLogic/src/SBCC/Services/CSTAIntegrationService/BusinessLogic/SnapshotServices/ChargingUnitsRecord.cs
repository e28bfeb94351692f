/*
 * Records a count of charging units together with a textual unit type.
 */
using System.Xml.Serialization;
namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
	[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
	[global::System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.3082")]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	public class ChargingUnitsRecord
	{
		
		/// <summary>
		/// Has no Specified switch, so it is always written, and a record that was never filled in
		/// writes 0.
		/// </summary>
		private long chargingUnitsField;
		
		/// <summary>
		/// Free text with no validation; null leaves the typeOfUnits element out.
		/// </summary>
		private string typeOfUnitsField;
		
		/// <remarks/>
		public long chargingUnits {
			get {
				return this.chargingUnitsField;
			}
			set {
				this.chargingUnitsField = value;
			}
		}
		
		/// <remarks/>
		public string typeOfUnits {
			get {
				return this.typeOfUnitsField;
			}
			set {
				this.typeOfUnitsField = value;
			}
		}
	}
}
