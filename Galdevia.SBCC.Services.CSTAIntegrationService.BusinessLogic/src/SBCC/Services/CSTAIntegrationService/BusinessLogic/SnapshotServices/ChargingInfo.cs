/*
 * Pairs an amount of charge with the kind of charging information it represents.
 */
using System.Xml.Serialization;
namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
	[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
	[global::System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.3082")]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	public class ChargingInfo
	{
		
		/// <summary>
		/// A null numberUnits omits the element. Its content is either charge units or currency
		/// units, as chosen in NumberUnits.
		/// </summary>
		private NumberUnits numberUnitsField;
		
		/// <summary>
		/// Has no Specified switch, so this enum is always written; an unset instance writes the
		/// enum's default value.
		/// </summary>
		private typeOfChargingInfoEnum typeOfChargingInfoField;
		
		/// <remarks/>
		public NumberUnits numberUnits {
			get {
				return this.numberUnitsField;
			}
			set {
				this.numberUnitsField = value;
			}
		}
		
		/// <remarks/>
		public typeOfChargingInfoEnum typeOfChargingInfo {
			get {
				return this.typeOfChargingInfoField;
			}
			set {
				this.typeOfChargingInfoField = value;
			}
		}
	}
}
