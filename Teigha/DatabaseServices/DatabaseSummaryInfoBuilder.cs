/*
 * Edits a DatabaseSummaryInfo value held in m_value: the string properties read and write its
 * fields directly, and custom properties go either straight into its dictionary via
 * CustomPropertyTable or into a separate StringDictionary via CustomProperties.
 * ToDatabaseSummaryInfo merges the second store into the first and returns m_value, so entries
 * staged in CustomProperties reach the result only through that call.
 */
namespace Teigha.DatabaseServices
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;

    public class DatabaseSummaryInfoBuilder
    {
        /// <summary>
        /// Created on first read of CustomProperties; while null, ToDatabaseSummaryInfo leaves the
        /// custom table as it is.
        /// </summary>
        private StringDictionary m_legacy;
        private DatabaseSummaryInfo m_value;

        public DatabaseSummaryInfoBuilder(DatabaseSummaryInfo value)
        {
            m_value = value;
        }

        public DatabaseSummaryInfoBuilder()
        {
        }

        public DatabaseSummaryInfo ToDatabaseSummaryInfo()
        {
            if (m_legacy != null)
            {
                if (m_value.m_custom == null)
                {
                    m_value.m_custom = new Dictionary<string, string>();
                }
                // StringDictionary stores keys lower-cased, so a staged key "Client" is written as
                // "client"; the table uses the default case-sensitive comparer, so an existing
                // "Client" entry stays beside it.
                foreach (DictionaryEntry entry in m_legacy)
                {
                    // A legacy entry replaces a table entry of the same key, so calling this twice
                    // merges the same entries again.
                    m_value.m_custom[(string)entry.Key] = (string)entry.Value;
                }
            }
            return m_value;
        }

        public string Author
        {
            get { return m_value.m_author; }
            set { m_value.m_author = value; }
        }

        public string Comments
        {
            get { return m_value.m_comments; }
            set { m_value.m_comments = value; }
        }

        public string HyperlinkBase
        {
            get { return m_value.m_hyperlinkBase; }
            set { m_value.m_hyperlinkBase = value; }
        }

        public string Keywords
        {
            get { return m_value.m_keywords; }
            set { m_value.m_keywords = value; }
        }

        public string LastSavedBy
        {
            get { return m_value.m_lastSavedBy; }
            set { m_value.m_lastSavedBy = value; }
        }

        public string RevisionNumber
        {
            get { return m_value.m_revisionNumber; }
            set { m_value.m_revisionNumber = value; }
        }

        public string Subject
        {
            get { return m_value.m_subject; }
            set { m_value.m_subject = value; }
        }

        public string Title
        {
            get { return m_value.m_title; }
            set { m_value.m_title = value; }
        }

        public StringDictionary CustomProperties
        {
            get
            {
                if (m_legacy == null)
                {
                    m_legacy = new StringDictionary();
                }
                return m_legacy;
            }
        }

        /// <summary>
        /// Returns the live dictionary, creating it when null, so writes here change m_value at
        /// once.
        /// </summary>
        public IDictionary CustomPropertyTable
        {
            get
            {
                if (m_value.m_custom == null)
                {
                    m_value.m_custom = new Dictionary<string, string>();
                }
                return m_value.m_custom;
            }
        }
    }
}
