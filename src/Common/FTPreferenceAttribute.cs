using System;

namespace ValneTix.Common
{
    /// <summary>
    /// Marks a static field or property whose value Preferences saves under its section and key
    /// and restores at the next start.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class FTPreferenceAttribute : Attribute
    {
        private readonly string m_section;
        private readonly string m_key;

        /// <summary>
        /// A preference kept under the member's own name.
        /// </summary>
        public FTPreferenceAttribute(string section)
            : this(section, null)
        {
        }

        public FTPreferenceAttribute(string section, string key)
        {
            m_section = section;
            m_key = key;
        }

        public string Section
        {
            get { return m_section; }
        }

        /// <summary>
        /// The key, or null for the member's name.
        /// </summary>
        public string Key
        {
            get { return m_key; }
        }
    }
}
