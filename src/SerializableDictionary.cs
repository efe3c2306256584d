/*
 * Lets XmlSerializer round-trip a dictionary: WriteXml emits one item element per entry with key
 * and value children, each filled by a fresh serializer for TKey or TValue, and ReadXml walks that
 * shape back into the dictionary. Both methods depend on the same three element-name constants.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace EmissionCalculator
{
    /// <summary>
    /// A Dictionary that XmlSerializer can write and read, as item elements each holding a key
    /// and a value element.
    /// </summary>
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        private const string ItemName = "item";
        private const string KeyName = "key";
        private const string ValueName = "value";

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Reads the items that WriteXml wrote; an empty element gives an empty dictionary.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            var keySerializer = new XmlSerializer(typeof(TKey));
            var valueSerializer = new XmlSerializer(typeof(TValue));
            // IsEmptyElement must be read before Read moves past the start tag; a self-closing
            // element has no end tag, so returning early also skips the closing ReadEndElement.
            var wasEmpty = reader.IsEmptyElement;
            reader.Read();
            if (wasEmpty) return;
            reader.MoveToContent();
            // The loop stops on the wrapper's end tag, and stray child elements are skipped whole.
            while (reader.NodeType == XmlNodeType.Element)
            {
                if (reader.Name != ItemName)
                {
                    reader.Skip();
                    reader.MoveToContent();
                    continue;
                }
                reader.ReadStartElement(ItemName);
                reader.ReadStartElement(KeyName);
                // The key element must hold exactly one serialized TKey root element, as the
                // serializer reads that element and the next call expects the key's end tag.
                var key = (TKey)keySerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadStartElement(ValueName);
                var value = (TValue)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadEndElement();
                reader.MoveToContent();
                // Indexer assignment rather than Add, so a repeated key keeps the last value
                // instead of throwing.
                this[key] = value;
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            var keySerializer = new XmlSerializer(typeof(TKey));
            var valueSerializer = new XmlSerializer(typeof(TValue));
            // Only items are written here; XmlSerializer writes the surrounding element itself.
            foreach (var pair in this)
            {
                writer.WriteStartElement(ItemName);
                writer.WriteStartElement(KeyName);
                WriteEntitized(writer, keySerializer, pair.Key);
                writer.WriteEndElement();
                writer.WriteStartElement(ValueName);
                WriteEntitized(writer, valueSerializer, pair.Value);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Line breaks are written as character references, so "\r\n" in a text is not read back
        /// as "\n".
        /// </summary>
        private static void WriteEntitized(XmlWriter writer, XmlSerializer serializer, object value)
        {
            var text = new StringBuilder();
            var settings = new XmlWriterSettings { OmitXmlDeclaration = true, NewLineHandling = NewLineHandling.Entitize };
            using (var fragment = XmlWriter.Create(text, settings))
            {
                serializer.Serialize(fragment, value);
            }
            // WriteRaw copies the fragment unescaped, so the outer writer does not escape its
            // markup again.
            writer.WriteRaw(text.ToString());
        }
    }
}
