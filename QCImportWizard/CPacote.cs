/*
 * Unpacks a zipped package into a temp folder under the application's startup directory. It then
 * reads name, manufacturer and description from descr.xml and wraps the Access database inside the
 * package as a CDatabaseQC. descompact must run first because it sets pathPackage, which
 * loadInfoPackage, loadDatabase and dispose all use. Each public operation turns any failure into
 * one of the wizard's own exceptions. dispose closes the loaded database and deletes the whole
 * temp folder.
 */
using System;
using System.IO;
using System.Xml;
using Ionic.Zip;
using System.Data;
using System.Windows.Forms;

using QCImportWizard.Database;
using QCImportWizard.Exceptions;

namespace QCImportWizard
{    
    class CPacote
    {
        private string name;
        private string manufacturer;
        private string description;
        private string pathOriginal;
        /// <summary>
        /// Extraction folder. It stays null until descompact runs, and dispose checks for that
        /// before deleting.
        /// </summary>
        private string pathPackage;
        private CDatabaseQC packQc;

        public CPacote(string pPath)
        {
            pathOriginal = pPath;
        }

        #region Propriedades Publicas
        public string Name
        {
            get 
            {
                // Empty text counts as not loaded and throws PackageNotLoadedException.
                if (name.Equals(""))
                    throw new PackageNotLoadedException();

                return name;
            }
        }

        public string Manufacturer
        {
            get 
            {
                if (manufacturer.Equals(""))
                    throw new PackageNotLoadedException();

                return manufacturer;
            }
        }

        public string Description
        {
            get 
            {
                if (description.Equals(""))
                    throw new PackageNotLoadedException();

                return description;
            }
            
        }

        public CDatabaseQC QC
        {
            get { return packQc; }
        }
        #endregion

        #region Funcoes Publicas
   
        public void descompact()
        {
            try
            {
                pathPackage = Application.StartupPath + "\\temp";

                // Any earlier extraction is removed first, so files from a previous package do not
                // mix with this one.
                if (Directory.Exists(pathPackage))
                    Directory.Delete(pathPackage,true);

                Directory.CreateDirectory(pathPackage);

                //realiza o unzip dos arquivos
                using (ZipFile zip = ZipFile.Read(pathOriginal))
                {
                    // The trailing separator is forced so that the prefix test in isInsideFolder
                    // cannot match a sibling such as C:\App\temp2.
                    string basePath = Path.GetFullPath(pathPackage).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                    foreach (ZipEntry entry in zip)
                    {
                        // Every entry is checked before anything is written, and a single entry
                        // resolving outside the folder aborts the whole extraction.
                        if (!isInsideFolder(basePath, entry.FileName))
                            throw new UnableUnzipFileException();
                    }
                    // Existing files are overwritten without prompting.
                    zip.ExtractAll(pathPackage, ExtractExistingFileAction.OverwriteSilently);
                }
            }
            catch (Exception)
            {
                // Any failure, including the folder check above, surfaces as
                // UnableUnzipFileException.
                throw new UnableUnzipFileException();
            }
        }

        public void loadInfoPackage()
        {
            try
            {
                //obtem informações do XML
                DataSet dsDescr = new DataSet();
                XmlReaderSettings settings = new XmlReaderSettings();
                // While descr.xml is read, DTDs are refused and external resources are not
                // resolved.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(pathPackage + "\\descr.xml", settings))
                    dsDescr.ReadXml(reader);

                // Only the first row of the first table is used. A missing table, row or column
                // lands in the catch and becomes InvalidPackageException.
                name = dsDescr.Tables[0].Rows[0]["name"].ToString();
                manufacturer = dsDescr.Tables[0].Rows[0]["manufacturer"].ToString();
                description = dsDescr.Tables[0].Rows[0]["description"].ToString();
            }
            catch (Exception)
            {
                throw new InvalidPackageException();
            }
            
        }

        public void loadDatabase()
        {
            try
            {
                CDatabase db = getPackageDatabase();

                // A database loaded before is closed before it is replaced.
                if (packQc != null)
                    packQc.dispose();
                packQc = new CDatabaseQC(db);
                packQc.load();
            }
            catch (Exception)
            {
                throw new PackageNotLoadedException();
            }
        }

        /// <summary>
        /// Returns true when the entry resolves inside pBasePath or to the folder itself, ignoring
        /// case. With base C:\App\temp\: "a\b.txt" gives C:\App\temp\a\b.txt and passes. "..\x.txt"
        /// gives C:\App\x.txt and fails. "." gives C:\App\temp, which equals the base once a
        /// separator is appended, so it passes.
        /// </summary>
        private static bool isInsideFolder(string pBasePath, string pEntryName)
        {
            string fullPath = Path.GetFullPath(Path.Combine(pBasePath, pEntryName));
            return fullPath.StartsWith(pBasePath, StringComparison.OrdinalIgnoreCase)
                || (fullPath + Path.DirectorySeparatorChar).Equals(pBasePath, StringComparison.OrdinalIgnoreCase);
        }

        private CDatabase getPackageDatabase()
        {
            // Points at Dados\Mdb\Base.mdb inside the extraction folder, with an empty user and
            // password; the database is not opened here.
            CDatabase db = CDatabase.databaseFactory(CDatabase.TipoDb.Access);
            db.Caminho = pathPackage;
            db.Nome = "Dados\\Mdb\\Base.mdb";
            db.Usuario = "";
            db.Senha = "";

            return db;
        }

        public void dispose()
        {
            if (packQc != null)
                packQc.dispose();

            // Deletes the extraction folder recursively. This step is skipped when descompact
            // never set the path.
            if(!string.IsNullOrEmpty(pathPackage))
                Directory.Delete(pathPackage, true);
        }
        #endregion

    }
}
