using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;


namespace Galdevia.SBCC.Foundation
{
    /// <summary>
    /// The SerializableDictionary class provides the ability to serialize and deserialize dictionaries.
    /// </summary>
    /// <typeparam name="TKey">Class type for keys.</typeparam>
    /// <typeparam name="TValue">Class type for values.</typeparam>
    /// <remarks>
    /// Silverlight apparently doesn't support serialization of dictionaries. This class allows that.
    /// http://www.codeproject.com/Articles/36216/Silverlight-Generic-XML-Serializable-StringDiction.aspx
    /// </remarks>
    [XmlRoot("dictionary")]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        /// <summary>
        /// These overrides are shared by all dictionaries of the same closed generic type, so an
        /// option added once applies to every later read and write of that type.
        /// </summary>
        private static readonly XmlAttributeOverrides m_xmlAttributes = new XmlAttributeOverrides();   // XML attributes



        /// <summary>
        /// Adds an attribute to an XML overrides instance.
        /// </summary>
        /// <param name="type">Class type.</param>
        /// <param name="member">Member name.</param>
        /// <param name="attributes">XML attributes.</param>
        public static void AddXMLSerializationOption(Type type, string member, XmlAttributes attributes)
        {
            // Add options before the first read or write, because each serializer is built from
            // the overrides as they stand at that moment.
            m_xmlAttributes.Add(type, member, attributes);
        }



        /// <summary>
        /// This method is reserved and should not be used. When implementing the IXmlSerializable interface, you
        /// should return null from this method, and instead, if specifying a custom schema is required, apply the
        /// XmlSchemaProviderAttribute to the class.
        /// </summary>
        /// <returns>An instance of System.Xml.Schema.XmlSchema that describes the XML representation of the 
        /// object that is produced by the System.Xml.Serialization.IXmlSerializable.WriteXml(System.Xml.XmlWriter) 
        /// method and consumed by the System.Xml.Serialization.IXmlSerializable.ReadXml(System.Xml.XmlReader) method.</returns>
        public XmlSchema GetSchema()
        {
            return null;
        }



        /// <summary>
        /// Generates an object from its XML representation.
        /// </summary>
        /// <param name="reader">The System.Xml.XmlReader stream from which the object is deserialized.</param>
        public void ReadXml(XmlReader reader)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey), m_xmlAttributes);
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue), m_xmlAttributes);

            // An empty <dictionary/> element has no children and no end tag, so only its start
            // tag is read.
            bool wasEmpty = reader.IsEmptyElement;
            if (!wasEmpty)
            {
                // Steps past the wrapper element's start tag onto <items>; the wrapper's own end
                // tag is read after the items.
                reader.Read();
                // The layout must match WriteXml exactly: items, then item, then key and value,
                // each value wrapped in its own element.
                reader.MoveToContent();
                bool itemsEmpty = reader.IsEmptyElement;
                reader.ReadStartElement("items");
                reader.MoveToContent();
                while (reader.NodeType != XmlNodeType.EndElement)
                {
                    reader.ReadStartElement("item");

                    reader.ReadStartElement("key");
                    TKey key = (TKey)keySerializer.Deserialize(reader);
                    reader.ReadEndElement();

                    reader.ReadStartElement("value");
                    TValue value = (TValue)valueSerializer.Deserialize(reader);
                    reader.ReadEndElement();

                    // A duplicate key in the XML makes Add throw ArgumentException, and entries
                    // read before it stay in the dictionary.
                    Add(key, value);

                    reader.ReadEndElement();
                    // Skips whitespace so the loop test sees the next item or the closing </items>
                    // tag.
                    reader.MoveToContent();
                }

                if (!itemsEmpty)
                {
                    reader.ReadEndElement();
                }
                reader.ReadEndElement();
            }
            else
            {
                reader.Read();
            }
        }



        /// <summary>
        /// Converts an object into its XML representation.
        /// </summary>
        /// <param name="writer">The System.Xml.XmlWriter stream to which the object is serialized.</param>
        public void WriteXml(XmlWriter writer)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey), m_xmlAttributes);
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue), m_xmlAttributes);

            writer.WriteStartElement("items");
            // The order of items in the output follows the dictionary's enumeration order, which
            // is not guaranteed to be stable.
            foreach (TKey key in Keys)
            {
                writer.WriteStartElement("item");

                writer.WriteStartElement("key");
                keySerializer.Serialize(writer, key);
                writer.WriteEndElement();

                writer.WriteStartElement("value");
                TValue value = this[key];
                valueSerializer.Serialize(writer, value);
                writer.WriteEndElement();

                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }
    }
}
