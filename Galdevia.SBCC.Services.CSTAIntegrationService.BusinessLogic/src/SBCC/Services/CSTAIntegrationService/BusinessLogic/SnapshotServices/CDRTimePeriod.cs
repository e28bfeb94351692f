/*
 * Holds the start and end of a period as two child elements.
 */
using System.Xml.Serialization;
namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
	[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
	[global::System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.3082")]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	public class CDRTimePeriod
	{
		
		/// <summary>
		/// Both bounds are kept as raw strings, so no date parsing or ordering check happens here.
		/// A null bound is left out of the XML.
		/// </summary>
		private string beginningOfCDRField;
		
		private string endOfCDRField;
		
		/// <remarks/>
		public string beginningOfCDR {
			get {
				return this.beginningOfCDRField;
			}
			set {
				this.beginningOfCDRField = value;
			}
		}
		
		/// <remarks/>
		public string endOfCDR {
			get {
				return this.endOfCDRField;
			}
			set {
				this.endOfCDRField = value;
			}
		}
	}
}
