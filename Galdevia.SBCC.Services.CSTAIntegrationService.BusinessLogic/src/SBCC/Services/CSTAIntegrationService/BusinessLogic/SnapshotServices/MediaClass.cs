/*
 * Lists the kinds of media a call can carry as optional boolean flags, each with a Specified
 * switch. A flag element is written only when its switch is true, and reading sets the switch for
 * each element found. A document can therefore state true, state false, or say nothing for each
 * kind.
 */
using System.Xml.Serialization;
namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
	[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
	[global::System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.3082")]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	public class MediaClass
	{
		
		/// <summary>
		/// Example: voice = true with voiceSpecified = true, and data = false with dataSpecified =
		/// true, write a voice element containing true and a data element containing false, and no
		/// other elements.
		/// </summary>
		private bool voiceField;
		
		/// <summary>
		/// All switches start false, so a new MediaClass serializes as an empty element.
		/// </summary>
		private bool voiceFieldSpecified;
		
		private bool dataField;
		
		private bool dataFieldSpecified;
		
		private bool imageField;
		
		private bool imageFieldSpecified;
		
		private bool audioField;
		
		private bool audioFieldSpecified;
		
		private bool otherField;
		
		private bool otherFieldSpecified;
		
		/// <summary>
		/// notKnown is an independent flag like the others. Nothing clears the remaining flags when
		/// it is set, so it can coexist with voice or data.
		/// </summary>
		private bool notKnownField;
		
		private bool notKnownFieldSpecified;
		
		private bool chatField;
		
		private bool chatFieldSpecified;
		
		private bool emailField;
		
		private bool emailFieldSpecified;
		
		/// <summary>
		/// Elements are written in declaration order, voice first and mms last, so reordering these
		/// properties reorders the output.
		/// </summary>
		private bool messageField;
		
		private bool messageFieldSpecified;
		
		private bool imField;
		
		private bool imFieldSpecified;
		
		private bool smsField;
		
		private bool smsFieldSpecified;
		
		/// <summary>
		/// Like the rest, mms round-trips this way: an absent element gives mms false and
		/// mmsSpecified false, while an mms element containing true sets both to true.
		/// </summary>
		private bool mmsField;
		
		private bool mmsFieldSpecified;
		
		/// <remarks/>
		public bool voice {
			get {
				return this.voiceField;
			}
			set {
				this.voiceField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool voiceSpecified {
			// XmlIgnore keeps voiceSpecified out of the XML, so it only gates voice; every other
			// Specified property here works the same way.
			get {
				return this.voiceFieldSpecified;
			}
			set {
				this.voiceFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool data {
			get {
				return this.dataField;
			}
			set {
				this.dataField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool dataSpecified {
			get {
				return this.dataFieldSpecified;
			}
			set {
				this.dataFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool image {
			get {
				return this.imageField;
			}
			set {
				this.imageField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool imageSpecified {
			get {
				return this.imageFieldSpecified;
			}
			set {
				this.imageFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool audio {
			get {
				return this.audioField;
			}
			set {
				this.audioField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool audioSpecified {
			get {
				return this.audioFieldSpecified;
			}
			set {
				this.audioFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool other {
			get {
				return this.otherField;
			}
			set {
				this.otherField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool otherSpecified {
			get {
				return this.otherFieldSpecified;
			}
			set {
				this.otherFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool notKnown {
			// The setters only store values; they neither set the matching switch nor check the
			// other flags.
			get {
				return this.notKnownField;
			}
			set {
				this.notKnownField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool notKnownSpecified {
			get {
				return this.notKnownFieldSpecified;
			}
			set {
				this.notKnownFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool chat {
			// Copy each value and switch pair together when cloning, or values that were
			// explicitly written as false become absent elements.
			get {
				return this.chatField;
			}
			set {
				this.chatField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool chatSpecified {
			get {
				return this.chatFieldSpecified;
			}
			set {
				this.chatFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool email {
			get {
				return this.emailField;
			}
			set {
				this.emailField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool emailSpecified {
			get {
				return this.emailFieldSpecified;
			}
			set {
				this.emailFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool message {
			get {
				return this.messageField;
			}
			set {
				this.messageField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool messageSpecified {
			get {
				return this.messageFieldSpecified;
			}
			set {
				this.messageFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool im {
			get {
				return this.imField;
			}
			set {
				this.imField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool imSpecified {
			get {
				return this.imFieldSpecified;
			}
			set {
				this.imFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool sms {
			get {
				return this.smsField;
			}
			set {
				this.smsField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool smsSpecified {
			get {
				return this.smsFieldSpecified;
			}
			set {
				this.smsFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool mms {
			get {
				return this.mmsField;
			}
			set {
				this.mmsField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool mmsSpecified {
			get {
				return this.mmsFieldSpecified;
			}
			set {
				this.mmsFieldSpecified = value;
			}
		}
	}
}
