/*
 * Holds exactly one of two charge representations.
 */
using System.Xml.Serialization;
namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
	[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
	[global::System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.3082")]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	public class NumberUnits
	{
		
		/// <summary>
		/// The runtime type picks the element: a NumberOfChargingUnits instance is written as
		/// numberOfChargeUnits and a NumberOfCurrencyUnits instance as numberOfCurrencyUnits. Null
		/// writes neither.
		/// </summary>
		private object itemField;
		
		/// <remarks/>
		[XmlElement("numberOfChargeUnits", typeof(NumberOfChargingUnits))]
		[XmlElement("numberOfCurrencyUnits", typeof(NumberOfCurrencyUnits))]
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
