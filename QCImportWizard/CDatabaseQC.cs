using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using QCImportWizard.Database;

namespace QCImportWizard
{
    /// <summary>
    /// Holds the library data the import works on. The dictionaries stay null until load() runs,
    /// and every member that uses the connection needs a non-null database.
    /// </summary>
    internal class CDatabaseQC
    {
        private CDatabase database; //conexão para acesso à base de dados do QComponents
        private Dictionary<string, EPropriedadeModelo> dicPropsComp;
        private Dictionary<int, ERelacao> dicRelacaoComp;
        private Dictionary<int, EComponente> dicComponentes;
        private Dictionary<int, EPasta> dicPastas;
        private Dictionary<int, ENorma> dicNormas;
        private Dictionary<int, ELinguagem> dicLang; //List of languages that will be used during the import process.

        // Parameters: pDatabase - connection with QComponents database
        public CDatabaseQC(CDatabase pDatabase)
        {
            database = pDatabase;

            // A null database is accepted here, but it is not opened.
            if(database != null)
                database.open();
        }

        // Properties
        public EPasta PastaRaiz
        {
            // Throws KeyNotFoundException when no folder has key 0, for example after
            // mudaKeyPastas was called with a start other than 0.
            get { return dicPastas[0]; }
        }

        public Dictionary<int, ENorma> Normas
        {
            get { return dicNormas; }
        }

        public Dictionary<int,ELinguagem> Linguagens
        {
            get { return dicLang; }
        }

        public Dictionary<int, ERelacao> Relacoes
        {
            get { return dicRelacaoComp; }
        }

        public Dictionary<int, EComponente> Componentes
        {
            get { return dicComponentes; }
        }

        public Dictionary<string, EPropriedadeModelo> Propriedades
        {
            get { return dicPropsComp; }
        }

        public Dictionary<int, EPasta> Pastas
        {
            get { return dicPastas; }
        }

        public String PathDados
        {
            get { return database.Caminho + "\\\\Dados\\\\"; }
        }

        public CModificadoraDb Modificadora
        {
            get { return database.Modificadora; }
        }

        private string PathBackUp
        {
            get { return PathDados + @"\BACKUP_IMPORT_WIZ"; }
        }

        //**** Methods ***//

        public void load()
        {
            // Properties must load before loadSimbolos, because components are built from
            // dicPropsComp. Folders must load first too, because loadSimbolos removes folders from
            // dicPastas.
            loadLinguagens();
            loadPropriedades();

            CLog.getInstance().writeLog("Carregou propriedades");

            loadPastas();

            CLog.getInstance().writeLog("Carregou pastas");

            loadSimbolos();

            CLog.getInstance().writeLog("Carregou simbolos");

            loadNormas();

            CLog.getInstance().writeLog("Carregou normas");
        }

        // Loads the user guidelines.
        private void loadNormas()
        {
            dicNormas = database.Leitora.normas();
        }

        // Loads the languages that can be used.
        private void loadLinguagens()
        {
            dicLang = database.Leitora.linguagens();
        }

        private void loadSimbolos()
        {
            // Loads the components and relationships.
            dicRelacaoComp = database.Leitora.relacoes(TipoSimbolos.Componentes);
            dicComponentes = database.Leitora.componentes(dicRelacaoComp, dicPropsComp);

            EPasta pastaTemp;
            EPasta pastaPai;

            // Looks for the folders that should be converted into Components.
            foreach (EComponente comp in dicComponentes.Values)
            {
                // A folder with the same key as a component is replaced by that component. The
                // component takes the folder's description and its place under the parent. A
                // folder without a parent is only dropped from dicPastas.
                if (dicPastas.ContainsKey(comp.Key))
                {
                    pastaTemp = dicPastas[comp.Key];

                    pastaPai = (EPasta)dicPastas[comp.Key].Pai;
                    dicPastas.Remove(comp.Key);
                    
                    if (pastaPai != null)
                    {
                        comp.Pai = pastaPai;
                        comp.Descricao = pastaTemp.Descricao;
                        pastaPai.addItem(comp);
                        pastaPai.removeItem(pastaTemp);
                    }
                }
            }
        }

        //faz a leitura das pastas que serão mantidas no QComponents
        private void loadPastas()
        {
            dicPastas = database.Leitora.loadPastas();
        }

        //faz a leitura das propriedades dos símbolos 
        private void loadPropriedades()
        {
            dicPropsComp = database.Leitora.getPropriedadesModelo(TipoSimbolos.Componentes);
        }

        //troca os nomes dos Dwgs dos componentes pelos nomes renomeados
        public void trocaNomesDwgComps(Dictionary<string, string> pDicDwgsRenomeados)
        {
            foreach (EComponente comp in dicComponentes.Values)
            {
                // Each drawing field is looked up on its own, so only the fields found in the map
                // change. A null field makes ContainsKey throw ArgumentNullException.
                if (pDicDwgsRenomeados.ContainsKey(comp.DwgEsquematico))
                    comp.DwgEsquematico = pDicDwgsRenomeados[comp.DwgEsquematico];

                if (pDicDwgsRenomeados.ContainsKey(comp.DwgLayout2D))
                    comp.DwgLayout2D = pDicDwgsRenomeados[comp.DwgLayout2D];

                if (pDicDwgsRenomeados.ContainsKey(comp.DwgLayout3D))
                    comp.DwgLayout3D = pDicDwgsRenomeados[comp.DwgLayout3D];

                if (pDicDwgsRenomeados.ContainsKey(comp.DwgUnifilar))
                    comp.DwgUnifilar = pDicDwgsRenomeados[comp.DwgUnifilar];
            }
        }

        //faz a leitura da propriedade que define o tamanho máximo dos Dwgs
        public int getMaxLengthDwg()
        {
            return database.Leitora.getTamanhoColuna("QC_DWG", "BDQC");
        }

        //retorna a última chave dos símbolos cadastrados na base
        public int getLastKeyComp()
        {
            return database.Leitora.getUltimoKey("MENU_KEY", "BDMENUS");
        }

        //modifica a chave de todos os componentes, para que fiquem sequenciais
        public void mudaKeyComps(int pInicio)
        {
            // Keys are given out in dictionary enumeration order. With pInicio = 100 and three
            // components, the keys become 100, 101 and 102. The dictionary is rebuilt from a list
            // because it cannot change while being enumerated, and old keys are no longer valid
            // after this.
            List<EComponente> lista = new List<EComponente>();

            foreach (EComponente comp in dicComponentes.Values)
            {
                comp.Key = pInicio;
                lista.Add(comp);
                pInicio++;
            }
            dicComponentes.Clear();

            foreach (EComponente comp in lista)
                dicComponentes[comp.Key] = comp;
        }

        //modifica a chave de todas as pastas, para que fiquem sequenciais
        public void mudaKeyPastas(int pInicio)
        {
            List<EPasta> lista = new List<EPasta>();

            // Same renumbering as components. PastaRaiz only keeps working if pInicio is 0.
            foreach (EPasta pasta in dicPastas.Values)
            {
                pasta.Key = pInicio;
                lista.Add(pasta);
                pInicio++;
            }
            dicPastas.Clear();

            foreach (EPasta item in lista)
                dicPastas[item.Key] = item;
        }

        //mantém apenas as relações que estão sendo utilizadas por componentes
        public void filtraRelacoes()
        {
            List<ERelacao> lsRelacoes = new List<ERelacao>();

            foreach (EComponente comp in dicComponentes.Values)
            {
                // Relations are compared with Equals, so each one used by a component is kept
                // once.
                if (!lsRelacoes.Contains(comp.Relacao))
                {
                    lsRelacoes.Add(comp.Relacao);
                }
            }

            // Walks backwards by index because a foreach over the dictionary cannot remove
            // entries. Each ElementAt call is a linear scan.
            for (int a = dicRelacaoComp.Count - 1; a >= 0; a--)
            {
                if (!lsRelacoes.Contains(dicRelacaoComp.ElementAt(a).Value))
                {
                    dicRelacaoComp.Remove(dicRelacaoComp.ElementAt(a).Key);
                }
            }
        }

        /// <summary>
        /// Opens the transaction that efetuaModificacoes commits or efetuaUndo rolls back.
        /// </summary>
        public void marcaUndoInicio(int pNorma)
        {
            database.startTransaction();
        }

        //faz a cópia de uma pasta para outra
        public static void copyTo(DirectoryInfo source, DirectoryInfo target)
        {
            // The case-insensitive comparison stops a folder from being copied onto itself.
            if (source.FullName.ToLower() == target.FullName.ToLower())
            {
                return;
            }

            if (Directory.Exists(target.FullName) == false)
            {
                Directory.CreateDirectory(target.FullName);
            }

            foreach (FileInfo fi in source.GetFiles())
            {
                // Existing files in the target are overwritten.
                fi.CopyTo(Path.Combine(target.ToString(), fi.Name), true);
            }

            foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
            {
                DirectoryInfo nextTargetSubDir = target.CreateSubdirectory(diSourceSubDir.Name);
                copyTo(diSourceSubDir, nextTargetSubDir);
            }
        }

        public void efetuaModificacoes()
        {
            database.commitTransaction();
        }

        // Returns the directory where dwgs are located, associated with a specific guideline.
        public String getPastaBlocosNorma(int pNorma)
        {
            // For standard 3 this returns PathDados followed by \3\BLOCOS\.
            return PathDados + "\\" + pNorma + @"\BLOCOS\";
        }
      
        public void efetuaUndo(int pNorma)
        {
            database.rollbackTransaction();
        }

        // Checks the existence of a column containing names (MENU_KEY_LANG) for each component.
        public bool temCampoMenuLang()
        {
            return database.Leitora.existeColuna("MENU_KEY_LANG", "BDMENUS");
        }

        public void dispose()
        {
            // The connection is closed before it is disposed, and this object must not be used
            // afterwards.
            database.close();
            database.dispose();
        }
    }
}
