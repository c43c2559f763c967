/*
 * Reads key/value settings from a per-version XML file under the common application data folder
 * and caches each value after its first successful lookup. load must succeed before getValue,
 * since getValue scans the "local" element under "registro_qc" that load stores. Any failure in
 * load becomes QcNotFoundException.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using QCImportWizard.Exceptions;

namespace QCImportWizard
{
    class CRegistroXml : CRegistro
    {
        private XmlNode mXmlNodeMain;
        private Dictionary<string, string> mDicNodos;

        public CRegistroXml()
        {
            mXmlNodeMain = null;
            mDicNodos = new Dictionary<string, string>();
        }

        public override void load()
        {
            try
            {
                // The file name embeds getCurrentVersion(), so each version reads its own file.
                string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\QC\\QCREG" + getCurrentVersion() + ".xml";

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(path);

                mXmlNodeMain = doc["registro_qc"]["local"];
            }
            catch (Exception)
            {
                throw new QcNotFoundException();
            }
        }

        protected override string getValue(string pStrKey)
        {
            // A cache hit skips the scan, and a value enters the cache only once it has been
            // found.
            if (mDicNodos.ContainsKey(pStrKey))
                return mDicNodos[pStrKey];

            foreach (XmlNode node in mXmlNodeMain.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Comment)
                {
                    string key = node.Attributes["key"].Value;

                    if (key.Equals(pStrKey))
                    {
                        string retorno = node.Attributes["value"].Value;
                        mDicNodos[pStrKey] = retorno;

                        return retorno;
                    }
                }
            }

            // An unknown key throws XmlIncorrectException and is not cached, so the next call for
            // it scans again.
            throw new XmlIncorrectException();
        }
    }
}
