/*
 * Expresses a charge as a currency type, an integer amount and a multiplier, written as three
 * child elements.
 */
using System.Xml.Serialization;
namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
	[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
	[global::System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.3082")]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	public class NumberOfCurrencyUnits
	{
		
		/// <summary>
		/// Free text that is not checked against any currency list; null omits the element.
		/// </summary>
		private string currencyTypeField;
		
		/// <summary>
		/// A long with no Specified switch, so it is always written, as 0 when unset.
		/// </summary>
		private long currencyAmountField;
		
		/// <summary>
		/// Also always written; an unset instance writes the enum's default value.
		/// </summary>
		private currencyMultiplierEnum currencyMultiplierField;
		
		/// <remarks/>
		public string currencyType {
			get {
				return this.currencyTypeField;
			}
			set {
				this.currencyTypeField = value;
			}
		}
		
		/// <remarks/>
		public long currencyAmount {
			get {
				return this.currencyAmountField;
			}
			set {
				this.currencyAmountField = value;
			}
		}
		
		/// <remarks/>
		public currencyMultiplierEnum currencyMultiplier {
			get {
				return this.currencyMultiplierField;
			}
			set {
				this.currencyMultiplierField = value;
			}
		}
	}
}
