/*
 * Converts objects to and from XML text with XmlSerializer, and stores autocomplete suggestions on
 * disk as a serialized string array. The load and save methods use Serialize and Deserialize, so a
 * file written by the save method reads back as the string[] that the load method expects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace PhotoResizer
{
    /// <summary>
    /// XML reading and writing of the settings and the e-mail suggestion lists.
    /// </summary>
    public class C_Serialization
    {
        public static string Serialize(object value)
        {
            // The serializer is built from the runtime type, so a null value throws here before
            // anything is written.
            XmlSerializer serializer = new XmlSerializer(value.GetType());
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, value);
                return writer.ToString();
            }
        }

        public static object Deserialize(string xml, Type type)
        {
            XmlSerializer serializer = new XmlSerializer(type);
            using (StringReader reader = new StringReader(xml))
            {
                return serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// The suggestions saved in the file; a missing or unreadable file gives none.
        /// </summary>
        public static AutoCompleteStringCollection LoadAutoCompletteStringCollection(string path)
        {
            AutoCompleteStringCollection collection = new AutoCompleteStringCollection();
            try
            {
                // The cast only succeeds for XML whose root is a string array; any other content
                // throws and is swallowed by the empty catch below.
                string[] values = (string[])Deserialize(File.ReadAllText(path), typeof(string[]));
                collection.AddRange(values);
            }
            catch { }
            return collection;
        }

        /// <summary>
        /// Saves the suggestions without blank entries, each one once.
        /// </summary>
        public static void SaveAutoCompletteStringCollection(AutoCompleteStringCollection collection, string path)
        {
            List<string> values = new List<string>();
            foreach (string value in collection)
            {
                // Whitespace-only entries are dropped, and the Contains check uses case-sensitive
                // string equality, so "A@b" and "a@b" are both kept, in first-seen order.
                if (!string.IsNullOrEmpty(value) && value.Trim().Length > 0 && !values.Contains(value))
                {
                    values.Add(value);
                }
            }
            // The parent folder is created before the write so that a first save into a new folder
            // does not fail.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // The whole file is replaced on every save.
            File.WriteAllText(path, Serialize(values.ToArray()));
        }
    }
}
