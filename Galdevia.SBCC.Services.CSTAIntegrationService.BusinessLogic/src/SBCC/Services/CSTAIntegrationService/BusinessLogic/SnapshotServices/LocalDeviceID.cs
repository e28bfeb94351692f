/*
 * Represents a device identifier as XML text content with optional attributes describing number
 * type, media and connection. Attributes that carry a DefaultValue are left out while they hold
 * that default. Numeric attributes are written only when their Specified switch is true.
 */
using System.Xml.Serialization;
namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
	[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
	[global::System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.3082")]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	public class LocalDeviceID
	{
		
		/// <summary>
		/// Starts as dialingNumber and carries the same DefaultValue, so a fresh instance omits
		/// typeOfNumber, and a document without it reads back as dialingNumber.
		/// </summary>
		private typeOfNumberEnum typeOfNumberField = typeOfNumberEnum.dialingNumber;
		
		/// <summary>
		/// Written as one attribute holding a space-separated list. This array has no DefaultValue,
		/// so a fresh instance writes notKnown; setting the array to null drops the attribute.
		/// </summary>
		private MediaClassComponents[] mediaClassField = new MediaClassComponents[] {
				MediaClassComponents.notKnown};
		
		/// <summary>
		/// Example: connectionRate = 64000 writes the connectionRate attribute only if
		/// connectionRateSpecified is also true; otherwise the attribute is absent.
		/// </summary>
		private long connectionRateField;
		
		private bool connectionRateFieldSpecified;
		
		/// <summary>
		/// Uses the same default scheme as typeOfNumber: constant is omitted on write and assumed
		/// when the attribute is missing.
		/// </summary>
		private bitRateEnum bitRateField = bitRateEnum.constant;
		
		private long delayToleranceField;
		
		private bool delayToleranceFieldSpecified;
		
		/// <summary>
		/// Has no initializer, so its Specified switch is what keeps an unset enum from being
		/// written.
		/// </summary>
		private switchingSubDomainCCIETypeEnum switchingSubDomainCCIETypeField;
		
		private bool switchingSubDomainCCIETypeFieldSpecified;
		
		/// <summary>
		/// Null omits this attribute; any other string is passed through unchanged.
		/// </summary>
		private string switchingSubDomainInformationElementsField;
		
		/// <summary>
		/// Bound with XmlText, so this is the text between the element's start and end tags, not an
		/// attribute.
		/// </summary>
		private string valueField;
		
		/// <remarks/>
		[global::System.ComponentModel.DefaultValueAttribute(typeOfNumberEnum.dialingNumber)]
		[XmlAttribute()]
		public typeOfNumberEnum typeOfNumber {
			get {
				return this.typeOfNumberField;
			}
			set {
				this.typeOfNumberField = value;
			}
		}
		
		/// <remarks/>
		[XmlAttribute()]
		public MediaClassComponents[] mediaClass {
			get {
				return this.mediaClassField;
			}
			set {
				this.mediaClassField = value;
			}
		}
		
		/// <remarks/>
		[XmlAttribute()]
		public long connectionRate {
			get {
				return this.connectionRateField;
			}
			set {
				this.connectionRateField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool connectionRateSpecified {
			get {
				return this.connectionRateFieldSpecified;
			}
			set {
				this.connectionRateFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[global::System.ComponentModel.DefaultValueAttribute(bitRateEnum.constant)]
		[XmlAttribute()]
		public bitRateEnum bitRate {
			get {
				return this.bitRateField;
			}
			set {
				this.bitRateField = value;
			}
		}
		
		/// <remarks/>
		[XmlAttribute()]
		public long delayTolerance {
			get {
				return this.delayToleranceField;
			}
			set {
				this.delayToleranceField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool delayToleranceSpecified {
			get {
				return this.delayToleranceFieldSpecified;
			}
			set {
				this.delayToleranceFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[XmlAttribute()]
		public switchingSubDomainCCIETypeEnum switchingSubDomainCCIEType {
			get {
				return this.switchingSubDomainCCIETypeField;
			}
			set {
				this.switchingSubDomainCCIETypeField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool switchingSubDomainCCIETypeSpecified {
			get {
				return this.switchingSubDomainCCIETypeFieldSpecified;
			}
			set {
				this.switchingSubDomainCCIETypeFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[XmlAttribute()]
		public string switchingSubDomainInformationElements {
			get {
				return this.switchingSubDomainInformationElementsField;
			}
			set {
				this.switchingSubDomainInformationElementsField = value;
			}
		}
		
		/// <remarks/>
		[XmlText()]
		public string Value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}
	}
}
