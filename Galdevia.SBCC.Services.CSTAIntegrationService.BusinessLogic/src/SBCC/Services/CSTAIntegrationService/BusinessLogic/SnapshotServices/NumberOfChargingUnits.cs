/*
 * Wraps a list of charging unit records.
 */
using System.Xml.Serialization;
namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
	[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
	[global::System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.3082")]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	public class NumberOfChargingUnits
	{
		
		/// <summary>
		/// XmlElement on the array writes each record as a repeated chargingUnitsRecord element
		/// directly inside this element, with no wrapper. Null or an empty array writes none.
		/// </summary>
		private ChargingUnitsRecord[] chargingUnitsRecordField;
		
		/// <remarks/>
		[XmlElement("chargingUnitsRecord")]
		public ChargingUnitsRecord[] chargingUnitsRecord {
			get {
				return this.chargingUnitsRecordField;
			}
			set {
				this.chargingUnitsRecordField = value;
			}
		}
	}
}
