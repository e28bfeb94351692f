using System;
using System.IO;
using System.Xml.Serialization;
using Telerik.Windows.Controls.Map;

namespace Galdevia.SBCC.CallMapping.BusinessLogic
{
    public class CallMappingDefinitionManager
    {
        /// <summary>
        /// Serialize the call mapping definition into an XML string.
        /// </summary>
        /// <param name="definition">The call mapping definition to serialize</param>
        /// <returns>The call mapping definition in serialized form.</returns>
        public static string Serialize(CallMappingDefinition definition)
        {
            if (definition == null)
            {
                throw new ArgumentNullException("definition", "Call mapping definition entity was null");
            }

            using (System.IO.StringWriter sw = new System.IO.StringWriter())
            {
                // Need to ignore the MapControl property on the location rect class (to avoid a circular reference)
                System.Xml.Serialization.XmlAttributeOverrides xRootOverrides = new System.Xml.Serialization.XmlAttributeOverrides();
                System.Xml.Serialization.XmlAttributes xIngoreAttr = new System.Xml.Serialization.XmlAttributes();
                xIngoreAttr.XmlIgnore = true;
                // Without this override, serializing LocationRect would follow its MapControl back
                // into the map, and serialization would fail.
                xRootOverrides.Add(typeof(LocationRect), "MapControl", xIngoreAttr);

                System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(CallMappingDefinition), xRootOverrides);
                xs.Serialize(sw, definition);
                return sw.ToString();
            }
        }

        /// <summary>
        /// Deserializes a string of call mapping definition XML into a call mapping definition object.
        /// </summary>
        /// <param name="definition">The Call mapping definition XML in string form</param>
        /// <returns>A deserialized Call mapping definition object.</returns>
        public static CallMappingDefinition Deserialize(string definition)
        {

            if (string.IsNullOrEmpty(definition))
            {
                throw new ArgumentNullException("definition", "Call mapping definition was null or empty");
            }

            using (System.IO.StringReader sr = new System.IO.StringReader(definition))
            {
                // Need to ignore the MapControl property on the location rect class (to avoid a circular reference)
                System.Xml.Serialization.XmlAttributeOverrides xRootOverrides = new System.Xml.Serialization.XmlAttributeOverrides();
                System.Xml.Serialization.XmlAttributes xIngoreAttr = new System.Xml.Serialization.XmlAttributes();
                xIngoreAttr.XmlIgnore = true;
                xRootOverrides.Add(typeof(LocationRect), "MapControl", xIngoreAttr);

                System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(CallMappingDefinition), xRootOverrides);
                return (CallMappingDefinition)xs.Deserialize(sr);
            }
        }
    }
}
