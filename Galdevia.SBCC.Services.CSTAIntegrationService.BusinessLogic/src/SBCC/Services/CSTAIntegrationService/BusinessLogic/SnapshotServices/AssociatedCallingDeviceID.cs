/*
 * Defines an XML-serializable device-identifier type that adds no members of its own. All of its
 * content comes from ExtendedDeviceID, and only the type name it carries in the CSTA namespace
 * differs.
 */
using System.Xml.Serialization;
namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
	[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
	[global::System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.3082")]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	public class AssociatedCallingDeviceID : ExtendedDeviceID
	{
	}
}
