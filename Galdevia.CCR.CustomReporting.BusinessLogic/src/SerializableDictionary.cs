/*
 * Stores key/value pairs in a Dictionary that can also round-trip through XmlSerializer as a
 * series of Item elements. Each Item holds a Key element and a value element, and each is tagged
 * with the assembly-qualified runtime type of its content. WriteXml writes that layout. ReadXml
 * walks it back, resolving each type attribute with Type.GetType and running a separate
 * XmlSerializer per key and value, so entries keep their concrete runtime type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;


namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    /// <summary>
    /// Provides a serializable dictionary object suitable for
    /// cross-thread data transfer
    /// </summary>
    [Serializable, 
    System.Xml.Serialization.XmlRoot("Dictionary")]
    public class SerializableDictionary<KT,VT> : 
        Dictionary<KT,VT>, 
        System.Xml.Serialization.IXmlSerializable
    {
        /// <summary>
        /// Deserialization constructor passed on to Dictionary so the [Serializable] subclass can
        /// be rebuilt by the runtime serialization formatters.
        /// </summary>
        public SerializableDictionary(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }


        public SerializableDictionary()
        {
        }


        #region IXmlSerializable Members

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            // IsEmptyElement must be read before Read moves past the wrapper; an empty wrapper
            // such as <Dictionary/> has no end tag to consume, so the method returns with no
            // entries added.
            bool wasEmpty = reader.IsEmptyElement;
            reader.Read();

            if (wasEmpty)
                return;

            while (reader.NodeType != System.Xml.XmlNodeType.EndElement)
            {
                // Only Item elements produce entries; any other node at this level is skipped
                // whole.
                if (reader.Name == "Item")
                {
                    reader.Read();

                    // The reader now sits on the Key element, whose type attribute names the key's
                    // runtime type.
                    string keyTypeStr = reader.GetAttribute("type");
                    if (null != keyTypeStr)
                    {
                        Type keyType = Type.GetType(keyTypeStr);
                        if (keyType != null)
                        {
                            reader.Read();
                            KT key = (KT)(new System.Xml.Serialization.XmlSerializer(keyType).Deserialize(reader));
                            reader.ReadEndElement();

                            string valueTypeStr = reader.GetAttribute("type");
                            if (null != valueTypeStr)
                            {
                                // A value element whose type does not resolve yields default(VT),
                                // and the element is skipped.
                                Type valueType = (reader.HasAttributes ? Type.GetType(valueTypeStr) : null);
                                if (valueType == null)
                                {
                                    this.Add(key, default(VT));
                                    reader.Skip();
                                }
                                else
                                {
                                    reader.Read();
                                    this.Add(key, 
                                        (VT)(new System.Xml.Serialization.XmlSerializer(valueType).Deserialize(reader))
                                    );
                                    reader.ReadEndElement();
                                }
                            }
                            else
                            {
                                this.Add(key, default(VT));
                                reader.Skip();
                            }
                        }
                    }

                    // Consumes the closing Item tag, then MoveToContent steps over whitespace so
                    // the loop test sees the next Item or the wrapper's end tag.
                    reader.ReadEndElement();
                    reader.MoveToContent();
                }
                else
                {
                    reader.Skip();
                }
            }
            
            reader.ReadEndElement();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            for(int i=0;i<this.Keys.Count;i++)
            {
                // Key and value are picked by the same index because a Dictionary's Keys
                // collection enumerates in the same order as its pairs.
                KT key = this.Keys.ElementAt(i);
                VT value = this.ElementAt(i).Value;

                writer.WriteStartElement("Item");

                // KEY
                writer.WriteStartElement("Key");
                writer.WriteAttributeString(
                    string.Empty,
                    "type",
                    string.Empty,
                    key.GetType().AssemblyQualifiedName
                );
                new System.Xml.Serialization.XmlSerializer(key.GetType()).Serialize(writer,key);
                writer.WriteEndElement();
                
                // VALUE
                writer.WriteStartElement("value");
                // For VT = int, a value of 0 is written as an empty value element with no type
                // attribute, which ReadXml turns back into 0 through default(VT).
                if (!EqualityComparer<VT>.Default.Equals(value, default(VT)))
                {
                    writer.WriteAttributeString(
                        string.Empty,
                        "type",
                        string.Empty,
                        value.GetType().AssemblyQualifiedName
                    );
                    new System.Xml.Serialization.XmlSerializer(value.GetType()).Serialize(writer, value);
                }
                writer.WriteEndElement();

                writer.WriteEndElement();
            }
        }

        #endregion
    }
}
