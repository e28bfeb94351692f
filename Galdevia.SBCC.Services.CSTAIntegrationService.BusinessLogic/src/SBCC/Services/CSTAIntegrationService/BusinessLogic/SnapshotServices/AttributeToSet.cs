/*
 * Carries a sequence of settings as a list of typed values, each written as one named XML element.
 * Several element names share a CLR type (bool, float, string), so the name of each value is held
 * in a parallel array instead of being inferred from the value's type.
 */
using System.Xml.Serialization;
namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
	[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
	[global::System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.3082")]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	public class AttributeToSet
	{
		
		/// <summary>
		/// Values in document order. Each one must be boxed as the type its element declares, for
		/// example a float for maxTimeout or a Volume for currentVolume.
		/// </summary>
		private object[] itemsField;
		
		/// <summary>
		/// Element names matched to Items index for index, so ItemsElementName[2] names Items[2].
		/// Both arrays need the same length and must be reordered together.
		/// </summary>
		private ItemsChoiceType1[] itemsElementNameField;
		
		/// <remarks/>
		[XmlElement("autoInterruptible", typeof(bool))]
		[XmlElement("babbleTimeout", typeof(float))]
		[XmlElement("currentGain", typeof(string), DataType="integer")]
		[XmlElement("currentSpeed", typeof(long))]
		[XmlElement("currentVolume", typeof(Volume))]
		[XmlElement("endSilence", typeof(float))]
		[XmlElement("grammars", typeof(AttributeToSetGrammars))]
		[XmlElement("innerXml", typeof(System.Xml.XmlElement))]
		[XmlElement("interdigitTimeout", typeof(float))]
		[XmlElement("language", typeof(string), DataType="language")]
		[XmlElement("maxTimeout", typeof(float))]
		[XmlElement("mode", typeof(modeEnum))]
		[XmlElement("preflush", typeof(bool))]
		[XmlElement("rejectionThreshold", typeof(float))]
		[XmlElement("retainAudio", typeof(bool))]
		[XmlElement("silenceTimeout", typeof(float))]
		[XmlChoiceIdentifier("ItemsElementName")]
		public object[] Items {
			get {
				return this.itemsField;
			}
			set {
				this.itemsField = value;
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute("ItemsElementName")]
		[XmlIgnore()]
		public ItemsChoiceType1[] ItemsElementName {
			get {
				return this.itemsElementNameField;
			}
			set {
				this.itemsElementNameField = value;
			}
		}
	}
}
