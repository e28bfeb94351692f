/*
 * Checks that SerializableDictionary keeps every key and value through an XmlSerializer round
 * trip, for both int values and values of a class defined in this test assembly. A third test
 * checks that DictionaryApplicationData.Save throws an IOException when the folder it saves into
 * does not exist.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Xunit;

namespace Build.Tests
{
    public class SerializableDictionaryTests
    {
        [Fact]
        public void XmlRoundTripKeepsEveryEntry()
        {
            var original = new SerializableDictionary<string, int> { { "queue", 3 }, { "agents", 12 } };
            var serializer = new XmlSerializer(typeof(SerializableDictionary<string, int>));
            var text = new StringWriter();
            serializer.Serialize(text, original);

            var read = (SerializableDictionary<string, int>)serializer.Deserialize(new StringReader(text.ToString()));

            Assert.Equal(2, read.Count);
            Assert.Equal(3, read["queue"]);
            Assert.Equal(12, read["agents"]);
        }

        /// <summary>
        /// Public, with a public field, so XmlSerializer can write and read it.
        /// </summary>
        public class Queue { public int Agents; }

        [Fact]
        public void XmlRoundTripKeepsValuesOfATypeFromAnotherAssembly()
        {
            var original = new SerializableDictionary<string, Queue> { { "sales", new Queue { Agents = 2 } } };
            var serializer = new XmlSerializer(typeof(SerializableDictionary<string, Queue>));
            var text = new StringWriter();
            serializer.Serialize(text, original);

            var read = (SerializableDictionary<string, Queue>)serializer.Deserialize(new StringReader(text.ToString()));

            Assert.Equal(2, read["sales"].Agents);
        }

        [Fact]
        public void SavingIntoAFolderThatIsNotThereFails()
        {
            // The path passes through a folder named by a new GUID that is never created.
            var store = new DictionaryApplicationData<string, int>(Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString("N"), "store"));
            store.Add("queue", 3);

            // ThrowsAny also passes for subclasses of IOException, such as
            // DirectoryNotFoundException.
            Assert.ThrowsAny<IOException>(() => store.Save());
        }
    }
}
