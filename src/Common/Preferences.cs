/*
 * Load and Save both walk the members that GetPreferenceMembers finds by reflection: every static
 * field or property of the assembly marked FTPreference. Each member is addressed by its
 * attribute's section and its key, or by the member's name when the key is null. Save turns each
 * value into an invariant string with the type's TypeConverter and writes Section and Pref
 * elements, and Load finds those elements with an XPath query of the same shape and converts them
 * back. A member with no saved element, or whose text no longer converts, keeps the value it
 * already had, so Load has to run before the preferences are read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;

namespace ValneTix.Common
{
    /// <summary>
    /// The user's preferences: every static field or property marked with FTPreference, kept in
    /// one XML file under the user's application data and restored at the next start.
    /// </summary>
    public static class Preferences
    {
        /// <summary>
        /// NonPublic lets private static fields and properties be preferences too.
        /// </summary>
        private const BindingFlags kStaticMembers = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        private static string s_fileName = Path.Combine(
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ValneTix"), "Preferences.xml");

        /// <summary>
        /// The preferences file.
        /// </summary>
        public static string FileName
        {
            get { return s_fileName; }
            // Changing this path sends both Load and Save to the new file.
            set { s_fileName = value; }
        }

        /// <summary>
        /// Restores every marked member from the file. Returns false when no preferences were
        /// saved yet (a first run), leaving the members at their defaults.
        /// </summary>
        public static bool Load()
        {
            if (!File.Exists(s_fileName))
                return false;

            XmlDocument doc = new XmlDocument();
            doc.Load(s_fileName);

            foreach (MemberInfo member in GetPreferenceMembers())
            {
                FTPreferenceAttribute pref = member.GetCustomAttribute<FTPreferenceAttribute>();
                XmlElement elem = doc.SelectSingleNode(string.Format("/Preferences/Section[@Name='{0}']/Pref[@Key='{1}']",
                    pref.Section, pref.Key ?? member.Name)) as XmlElement;
                if (elem == null)
                    continue;

                Type type = GetMemberType(member);
                try
                {
                    // The invariant culture makes the file read the same under any user interface
                    // language: a double saved as "1.5" loads as 1.5 even where the comma is the
                    // decimal mark.
                    object value = TypeDescriptor.GetConverter(type).ConvertFromInvariantString(elem.GetAttribute("Value"));
                    SetValue(member, value);
                }
                catch (Exception)
                {
                    // A value that no longer converts keeps the member's default.
                }
            }
            // True means only that the file exists; it may have held no matching element at all.
            return true;
        }

        /// <summary>
        /// Writes every marked member to the file.
        /// </summary>
        public static void Save()
        {
            // Sorted dictionaries write sections and keys in sorted order, so the same values
            // always produce the same file.
            SortedDictionary<string, SortedDictionary<string, string>> sections = new SortedDictionary<string, SortedDictionary<string, string>>();
            foreach (MemberInfo member in GetPreferenceMembers())
            {
                FTPreferenceAttribute pref = member.GetCustomAttribute<FTPreferenceAttribute>();
                object value = GetValue(member);
                // A null value is not written, so the next Load leaves that member at its default
                // instead of null.
                if (value == null)
                    continue;

                SortedDictionary<string, string> section;
                if (!sections.TryGetValue(pref.Section, out section))
                {
                    section = new SortedDictionary<string, string>();
                    sections.Add(pref.Section, section);
                }
                // Two members with the same section and key end up as one entry, and the one found
                // later wins.
                section[pref.Key ?? member.Name] = TypeDescriptor.GetConverter(GetMemberType(member)).ConvertToInvariantString(value);
            }

            // GetFullPath gives a bare file name its folder; the directory name of a bare name
            // would be empty, and creating that directory would throw.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(s_fileName)));
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(s_fileName, settings))
            {
                writer.WriteStartElement("Preferences");
                foreach (KeyValuePair<string, SortedDictionary<string, string>> section in sections)
                {
                    writer.WriteStartElement("Section");
                    writer.WriteAttributeString("Name", section.Key);
                    foreach (KeyValuePair<string, string> pair in section.Value)
                    {
                        writer.WriteStartElement("Pref");
                        writer.WriteAttributeString("Key", pair.Key);
                        writer.WriteAttributeString("Value", pair.Value);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }

        private static IEnumerable<MemberInfo> GetPreferenceMembers()
        {
            foreach (Type type in typeof(Preferences).Assembly.GetTypes())
            {
                // Open generic types are skipped, because their static members can't be read or
                // set without type arguments.
                if (type.ContainsGenericParameters)
                    continue;
                foreach (MemberInfo member in type.GetMembers(kStaticMembers))
                {
                    // A marked property needs both a getter and a setter, because Save reads it
                    // and Load writes it.
                    if ((member is FieldInfo || member is PropertyInfo) && member.IsDefined(typeof(FTPreferenceAttribute), false))
                        yield return member;
                }
            }
        }

        private static Type GetMemberType(MemberInfo member)
        {
            FieldInfo field = member as FieldInfo;
            return field != null ? field.FieldType : ((PropertyInfo)member).PropertyType;
        }

        private static object GetValue(MemberInfo member)
        {
            FieldInfo field = member as FieldInfo;
            return field != null ? field.GetValue(null) : ((PropertyInfo)member).GetValue(null, null);
        }

        private static void SetValue(MemberInfo member, object value)
        {
            FieldInfo field = member as FieldInfo;
            if (field != null)
                field.SetValue(null, value);
            else
                ((PropertyInfo)member).SetValue(null, value, null);
        }
    }
}
