/*
 * Loads localized UI text from an XML language file next to the executable and looks it up by
 * section and integer key. A subclass's load() picks the file name and calls the protected
 * load(string), which stores the root "language" element in nodeLanguage. Every getMessage
 * overload reads beneath that node, so load must run first. Each public overload maps its enum
 * type to a section name ("buttons", "forms", "exceptions" and so on) and the enum's integer value
 * to a child's "key" attribute. Step texts go one level deeper, to a "title" or "subtitle"
 * element.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;

using QCImportWizard.Exceptions;

namespace QCImportWizard
{
    abstract class CMensagens
    {
        protected XmlDocument _xmlDocument;
        protected XmlNode nodeLanguage;

        public CMensagens()
        {
            _xmlDocument = new XmlDocument();
            // With no resolver, references in the file to external DTDs or entities are not
            // fetched.
            _xmlDocument.XmlResolver = null;
        }

        public abstract void load();

        protected void load(string pPath)
        {
            // The file path is the executable's folder plus _caminhoXml plus pPath, e.g. C:\App +
            // \Language\ + en.xml. Only malformed XML becomes LanguageXmlNotFoundException; a
            // missing file raises an I/O exception that passes through unchanged.
            try
            {
                //carrega arquivo XML com as mensagens
                _xmlDocument.Load(Path.GetDirectoryName(Application.ExecutablePath) + _caminhoXml + pPath);

                // obtem o nó do idioma selecionado
                nodeLanguage = _xmlDocument["language"];
            }
            catch (XmlException)
            {
                throw new LanguageXmlNotFoundException();
            }
        }

#region Funções Públicas

        public string getMessage(TipoMensagens.Buttons pMsg)
        {
            return getMessage("buttons", (int)pMsg);
        }

        public string getMessage(TipoMensagens.Folders pMsg)
        {
            return getMessage("folders", (int)pMsg);
        }

        public string getMessage(TipoMensagens.Forms pMsg)
        {
            return getMessage("forms", (int)pMsg);
        }

        public string getMessage(TipoMensagens.Steps pMsg, TipoMensagens.Text pText)
        {

            string leitura = "";

            // Any value other than Subtitle selects the title element.
            if (pText == TipoMensagens.Text.Subtitle)
            {
                leitura = "subtitle";
            }
            else
            {
                leitura = "title";
            }

            return getMessage("steps", (int)pMsg, leitura);
        }

        
        public string getMessage(TipoMensagens.Messages pMsg)
        {
            return getMessage("messages", (int)pMsg);
        }

        public string getMessage(TipoMensagens.Labels pMsg)
        {
            return getMessage("labels", (int)pMsg);
        }

        public string getMessage(TipoMensagens.enExceptions pMsg)
        {
            return getMessage("exceptions",(int)pMsg);
        }

#endregion

#region Funções Privadas

        /// <summary>
        /// Scans the section's children in document order and returns the first one whose key
        /// attribute parses to pValue, with line breaks converted. A key that is not an integer
        /// makes Convert.ToInt32 throw, and having no match throws XmlIncorrectException.
        /// </summary>
        protected string getMessage(string pNodePai,int pValue)
        {
            XmlNode nodePai = nodeLanguage[pNodePai];
            foreach (XmlNode node in nodePai.ChildNodes)
            {
                string key = node.Attributes["key"].Value;
                int i = Convert.ToInt32(key);

                if (i == pValue)
                {
                    return formataString(node.InnerText);
                }
            }

            throw new XmlIncorrectException();
        }

        /// <summary>
        /// Same scan, but comment nodes are skipped and a matching key resolves one level further,
        /// to the child element named pText. If a matching key has no such child, the scan
        /// continues with later siblings before throwing.
        /// </summary>
        protected string getMessage(string pNodePai, int pValue, string pText)
        {
            XmlNode nodePai = nodeLanguage[pNodePai];
            foreach (XmlNode node in nodePai.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Comment)
                {
                    string key = node.Attributes["key"].Value;
                    int i = Convert.ToInt32(key);

                    if (i == pValue)
                    {
                        foreach (XmlNode node2 in node.ChildNodes)
                        {
                            if (node2.Name.Equals(pText))
                            {
                                return formataString(node2.InnerText);
                            }
                        }
                    }
                }
            }

            throw new XmlIncorrectException();
        }

        private string formataString(string pStr)
        {
            // Turns each bare line feed in the XML text into the platform line break, e.g. "a\nb"
            // becomes "a\r\nb" on Windows.
            return pStr.Replace("\n", Environment.NewLine);
        }

        /// <summary>
        /// Folder under the executable's directory that holds the language files. It has separators
        /// on both ends because load concatenates it directly between the folder and the file name.
        /// </summary>
        protected static string _caminhoXml = @"\Language\";

#endregion
    }
    /// <summary>
    /// Selects the English file. CMensagensBr differs only in the file name it passes.
    /// </summary>
    class CMensagensEn : CMensagens
    {
        public CMensagensEn() : base(){ }

        public override void load()
        {
            load("en.xml");
        }
    }
    class CMensagensBr : CMensagens
    {
        public CMensagensBr() : base() { }

        public override void load()
        {
            load("pt-br.xml");
        }
    }
}
