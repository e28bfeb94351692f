/*
 * Holds either a review length or a start-of-message element.
 */
using System.Xml.Serialization;
namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
	[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
	[global::System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.3082")]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	public class PeriodToReview
	{
		
		/// <summary>
		/// A boxed long writes lengthOfReview and an Empty instance writes startOfMessage.
		/// Assigning an int instead of a long makes serialization fail.
		/// </summary>
		private object itemField;
		
		/// <remarks/>
		[XmlElement("lengthOfReview", typeof(long))]
		[XmlElement("startOfMessage", typeof(Empty))]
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
