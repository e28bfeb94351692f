/*
 * Describes a call's media as child elements: a MediaClass flag set plus rate, delay and switching
 * sub-domain values. It mirrors the attributes of LocalDeviceID but writes them as elements. The
 * same Specified and DefaultValue rules decide what appears.
 */
using System.Xml.Serialization;
namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
	[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
	[global::System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.3082")]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	public class MediaCallCharacteristics
	{
		
		/// <summary>
		/// A null mediaClass omits the element; otherwise the MediaClass's own Specified flags
		/// decide which media kinds are written.
		/// </summary>
		private MediaClass mediaClassField;
		
		/// <summary>
		/// Written only while connectionRateSpecified is true; reading a document that contains
		/// connectionRate sets that switch.
		/// </summary>
		private long connectionRateField;
		
		private bool connectionRateFieldSpecified;
		
		/// <summary>
		/// Initialized to constant to match its DefaultValue, so constant is left out on write and
		/// restored when the element is missing. Changing one without the other breaks that round
		/// trip.
		/// </summary>
		private bitRateEnum bitRateField = bitRateEnum.constant;
		
		private long delayToleranceField;
		
		private bool delayToleranceFieldSpecified;
		
		/// <summary>
		/// Has no initializer; switchingSubDomainCCIETypeSpecified alone controls whether it is
		/// written.
		/// </summary>
		private switchingSubDomainCCIETypeEnum switchingSubDomainCCIETypeField;
		
		private bool switchingSubDomainCCIETypeFieldSpecified;
		
		/// <summary>
		/// Null omits the element.
		/// </summary>
		private string switchingSubDomainInformationElementsField;
		
		/// <remarks/>
		public MediaClass mediaClass {
			get {
				return this.mediaClassField;
			}
			set {
				this.mediaClassField = value;
			}
		}
		
		/// <remarks/>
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
		public bitRateEnum bitRate {
			get {
				return this.bitRateField;
			}
			set {
				this.bitRateField = value;
			}
		}
		
		/// <remarks/>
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
		public string switchingSubDomainInformationElements {
			get {
				return this.switchingSubDomainInformationElementsField;
			}
			set {
				this.switchingSubDomainInformationElementsField = value;
			}
		}
	}
}
