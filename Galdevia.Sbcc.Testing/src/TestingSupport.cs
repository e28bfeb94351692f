/*
 * Checks an XML string against expected element-name/text pairs by walking consecutive elements
 * from the first content node, asserting each listed name's text, then asserting the match count
 * equals the dictionary size.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Galdevia.Sbcc.Testing
{
    public class TestingSupport
    {
        public static void XMLCheck(string actual, Dictionary<string, string> items)
        {
            XmlParserContext context = new XmlParserContext(null, null, "", XmlSpace.Default);
            XmlTextReader textReader = new XmlTextReader(actual, XmlNodeType.Document, context);
            // A null resolver stops the reader from fetching external DTDs or entities.
            textReader.XmlResolver = null;
            XmlReader reader = textReader;
            int count = 0;

            reader.MoveToContent();

            while (reader.NodeType == XmlNodeType.Element)
            {
                string name = reader.Name;
                string value = string.Empty;

                try
                {
                    if (!reader.IsEmptyElement)
                    {
                        // Leaves the reader after the end tag; an element holding child elements
                        // throws here, and the catch keeps value empty.
                        value = reader.ReadElementString();
                        // Skipping whitespace or a comment lets the loop condition reach the next
                        // sibling element instead of ending the walk.
                        if ((reader.NodeType == XmlNodeType.Whitespace) || (reader.NodeType == XmlNodeType.Comment))
                        {
                            reader.MoveToContent();
                        }
                    }
                    else reader.Read();
                }
                catch
                { }

                if (items.ContainsKey(name))
                {
                    string expected = string.Empty;

                    items.TryGetValue(name, out expected);
                    Assert.AreEqual(value, expected, string.Format("{0} does not equal {1} {2}", name, value, expected));
                    count++;
                }
            }

            // A missing element or a repeated listed name makes the totals differ.
            Assert.AreEqual(items.Count, count, string.Format("Invalid check count"));
        }
    }
}
