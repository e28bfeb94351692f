/*
 * Describes a call as a set of optional boolean flags, each paired with a Specified switch that
 * decides whether the flag is written. The serializer writes a flag element only when its
 * Specified property is true. On reading, it sets that property when the element is present, so an
 * explicit false can be told apart from an absent flag. Callers therefore have to set both members
 * of a pair.
 */
using System.Xml.Serialization;
namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
	[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
	[global::System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.3082")]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	public class CallCharacteristics
	{
		
		/// <summary>
		/// Example of the pairing: acdCall = true with acdCallSpecified left false writes no
		/// acdCall element at all. Setting acdCallSpecified = true as well writes it as true.
		/// </summary>
		private bool acdCallField;
		
		/// <summary>
		/// Defaults to false, so a new instance serializes with no flag elements.
		/// </summary>
		private bool acdCallFieldSpecified;
		
		/// <summary>
		/// Low, normal and high priority are three independent flags; nothing here stops more than
		/// one of them from being set at once.
		/// </summary>
		private bool lowPriorityCallField;
		
		private bool lowPriorityCallFieldSpecified;
		
		/// <summary>
		/// Elements are written in the order the properties are declared, so moving a property
		/// changes the element order in the output.
		/// </summary>
		private bool priorityCallField;
		
		private bool priorityCallFieldSpecified;
		
		private bool highPriorityCallField;
		
		private bool highPriorityCallFieldSpecified;
		
		/// <summary>
		/// The member is spelled maintainanceCall, and that spelling is also the XML element name,
		/// so renaming the property changes the wire format.
		/// </summary>
		private bool maintainanceCallField;
		
		private bool maintainanceCallFieldSpecified;
		
		private bool directAgentField;
		
		private bool directAgentFieldSpecified;
		
		private bool assistCallField;
		
		private bool assistCallFieldSpecified;
		
		private bool voiceUnitCallField;
		
		private bool voiceUnitCallFieldSpecified;
		
		private bool privateCallField;
		
		private bool privateCallFieldSpecified;
		
		private bool personalCallField;
		
		private bool personalCallFieldSpecified;
		
		private bool sensitiveCallField;
		
		private bool sensitiveCallFieldSpecified;
		
		private bool confidentialCallField;
		
		private bool confidentialCallFieldSpecified;
		
		private bool encryptedCallField;
		
		/// <summary>
		/// As with the other flags, reading an encryptedCall element containing false yields
		/// encryptedCall false with encryptedCallSpecified true. A missing element leaves both
		/// false.
		/// </summary>
		private bool encryptedCallFieldSpecified;
		
		/// <remarks/>
		public bool acdCall {
			// The accessors only store the value and never touch acdCallSpecified, so assigning
			// true here alone has no effect on the output.
			get {
				return this.acdCallField;
			}
			set {
				this.acdCallField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool acdCallSpecified {
			// XmlIgnore lets this property control whether acdCall appears without becoming an
			// element itself; every other Specified property below works the same way.
			get {
				return this.acdCallFieldSpecified;
			}
			set {
				this.acdCallFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool lowPriorityCall {
			get {
				return this.lowPriorityCallField;
			}
			set {
				this.lowPriorityCallField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool lowPriorityCallSpecified {
			get {
				return this.lowPriorityCallFieldSpecified;
			}
			set {
				this.lowPriorityCallFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool priorityCall {
			get {
				return this.priorityCallField;
			}
			set {
				this.priorityCallField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool priorityCallSpecified {
			get {
				return this.priorityCallFieldSpecified;
			}
			set {
				this.priorityCallFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool highPriorityCall {
			get {
				return this.highPriorityCallField;
			}
			set {
				this.highPriorityCallField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool highPriorityCallSpecified {
			get {
				return this.highPriorityCallFieldSpecified;
			}
			set {
				this.highPriorityCallFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool maintainanceCall {
			get {
				return this.maintainanceCallField;
			}
			set {
				this.maintainanceCallField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool maintainanceCallSpecified {
			get {
				return this.maintainanceCallFieldSpecified;
			}
			set {
				this.maintainanceCallFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool directAgent {
			get {
				return this.directAgentField;
			}
			set {
				this.directAgentField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool directAgentSpecified {
			get {
				return this.directAgentFieldSpecified;
			}
			set {
				this.directAgentFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool assistCall {
			get {
				return this.assistCallField;
			}
			set {
				this.assistCallField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool assistCallSpecified {
			// A Specified value of false suppresses the element even when the paired value is
			// true. A copied instance must therefore carry both fields to reproduce the same XML.
			get {
				return this.assistCallFieldSpecified;
			}
			set {
				this.assistCallFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool voiceUnitCall {
			get {
				return this.voiceUnitCallField;
			}
			set {
				this.voiceUnitCallField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool voiceUnitCallSpecified {
			get {
				return this.voiceUnitCallFieldSpecified;
			}
			set {
				this.voiceUnitCallFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool privateCall {
			// Like every flag in this type, privateCall is written as boolean text, true or false.
			get {
				return this.privateCallField;
			}
			set {
				this.privateCallField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool privateCallSpecified {
			get {
				return this.privateCallFieldSpecified;
			}
			set {
				this.privateCallFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool personalCall {
			get {
				return this.personalCallField;
			}
			set {
				this.personalCallField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool personalCallSpecified {
			get {
				return this.personalCallFieldSpecified;
			}
			set {
				this.personalCallFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool sensitiveCall {
			get {
				return this.sensitiveCallField;
			}
			set {
				this.sensitiveCallField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool sensitiveCallSpecified {
			get {
				return this.sensitiveCallFieldSpecified;
			}
			set {
				this.sensitiveCallFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool confidentialCall {
			get {
				return this.confidentialCallField;
			}
			set {
				this.confidentialCallField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool confidentialCallSpecified {
			get {
				return this.confidentialCallFieldSpecified;
			}
			set {
				this.confidentialCallFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool encryptedCall {
			get {
				return this.encryptedCallField;
			}
			set {
				this.encryptedCallField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool encryptedCallSpecified {
			get {
				return this.encryptedCallFieldSpecified;
			}
			set {
				this.encryptedCallFieldSpecified = value;
			}
		}
	}
}
