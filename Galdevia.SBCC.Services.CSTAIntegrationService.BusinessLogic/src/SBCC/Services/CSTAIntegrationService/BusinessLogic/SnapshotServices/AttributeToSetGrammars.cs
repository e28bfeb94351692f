/*
 * Holds a grammars element whose name and src attributes are bound to properties. Any other child
 * elements and attributes are kept as raw XML, so they round-trip without a typed model.
 */
using System.Xml.Serialization;
namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
	[XmlType(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
	[global::System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.3082")]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	public class AttributeToSetGrammars
	{
		
		/// <summary>
		/// Receives every child element that the serializer does not otherwise map; null writes no
		/// children.
		/// </summary>
		private System.Xml.XmlElement[] anyField;
		
		private string nameField;
		
		/// <summary>
		/// Marked anyURI for the schema but stored as plain text with no parsing.
		/// </summary>
		private string srcField;
		
		/// <summary>
		/// Collects every attribute other than name and src.
		/// </summary>
		private System.Xml.XmlAttribute[] anyAttrField;
		
		/// <remarks/>
		[XmlAnyElement()]
		public System.Xml.XmlElement[] Any {
			get {
				return this.anyField;
			}
			set {
				this.anyField = value;
			}
		}
		
		/// <remarks/>
		[XmlAttribute()]
		public string name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}
		
		/// <remarks/>
		[XmlAttribute(DataType="anyURI")]
		public string src {
			get {
				return this.srcField;
			}
			set {
				this.srcField = value;
			}
		}
		
		/// <remarks/>
		[XmlAnyAttribute()]
		public System.Xml.XmlAttribute[] AnyAttr {
			get {
				return this.anyAttrField;
			}
			set {
				this.anyAttrField = value;
			}
		}
	}
}
