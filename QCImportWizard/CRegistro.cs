using System;
using Microsoft.Win32;
using QCImportWizard.Database;

namespace QCImportWizard
{
    /// <summary>
    /// Descreve um registro do windows
    /// </summary>
    abstract class CRegistro
    {
        RegistryKey mRegLocalMachine;
        RegistryKey mNodeQc;

        /// <summary>
        /// Lê as chaves do registro para a memória.
        /// </summary>
        public abstract void load();

        /// <summary>
        /// Recupera um valor do registro
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        protected abstract string getValue(string pStr);

        public CRegistro()
        {
            // Registry.LocalMachine opens the local machine's hive; Mono does not implement
            // OpenRemoteBaseKey.
            mRegLocalMachine = Registry.LocalMachine;
            // Resolved once here; it is null if the key is missing, and later reads then throw.
            mNodeQc = getNodeQC();
        }

        /// <summary>
        /// Retorna o caminho da pasta de redes do QC conforme informação no registro.
        /// </summary>
        public string NetworkPath
        {
            get
            {
                return getValue("NetworkQC");
            }
        
        }

        /// <summary>
        /// Retorna o tipo do gerenciador do banco de dados do QC conforme informação no registro.
        /// </summary>
        public CDatabase.TipoDb DatabaseType
        {
            get
            {
                string tipo = getValue("Database");
                return CDatabase.getType(tipo);
            }
       }

        /// <summary>
        /// Retorna a linguagem atribuida no registro.
        /// </summary>
        public CMensagens LinguagemQC
        {
            get
            {
                string str = getValue("IdiomaMenuSel");
                return getLinguagem(Convert.ToInt32(str));   
            }
        }

        public int LinguageCorrenteLib
        {
            get
            {
                string val = getValue("libLang");
                // "0" is taken as unset and maps to 1. A non-numeric value throws FormatException.
                if (!val.Equals("0"))
                    return Convert.ToInt32(val);

                return 1;
            }
        }

        protected CMensagens getLinguagem(int pIntLang)
        {
            // Only 1 selects the Br messages; every other value, 2 included, selects En.
            if (pIntLang == 1)
            {
                return new CMensagensBr();
            }
            else if (pIntLang == 2)
                {
                    return new CMensagensEn();
                }
                else
                {
                    return new CMensagensEn();
                }
            }

        /// <summary>
        /// Recupera a versão atual do QC no registro.
        /// </summary>
        /// <returns></returns>
        protected string getCurrentVersion()
        {
            return mNodeQc.GetValue("CurrentVersion").ToString();
        }

        private bool is64Bits()
        {
            return IntPtr.Size == 8;
        }

        /// <summary>
        /// Retorna o nó do registro do current version do QC
        /// </summary>
        /// <returns></returns>
        protected RegistryKey getNodeCurrentVersion()
        {
            string currentVersion = getCurrentVersion();
            // Path is "<CurrentVersion>\QC" under the product node.
            return mNodeQc.OpenSubKey(currentVersion + "\\QC");
        }

        private RegistryKey getNodeQC()
        {
            if (is64Bits())
            {
                // A 64-bit process would see the 64-bit view, so the 32-bit entries are read
                // through Wow6432Node.
                return mRegLocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\SKA\\QCGcad");    
            }
            else
            {
                return mRegLocalMachine.OpenSubKey("SOFTWARE\\SKA\\QCGcad");
            }
        }

        public CDatabase getDatabaseLocal()
        {
            CDatabase.TipoDb tipoBd = DatabaseType;

            CDatabase bd = CDatabase.databaseFactory(tipoBd);
            // NetworkQC serves as both the database path and NetworkPath.
            bd.Caminho = getValue("NetworkQC");
            bd.Nome = getValue("DBName");
            bd.Usuario = getValue("DBUser");
            bd.Senha = getValue("DBPass");
            bd.Servidor = getValue("DBServer");

            // Only path, name and user are written to the log.
            CLog.getInstance().writeLog(bd.Caminho + " * " + bd.Nome + " * " + bd.Usuario);

            return bd;
        }
    }

    class CRegistroReg : CRegistro
    {
        RegistryKey _regQc;
        RegistryKey _regBase;

        /// <summary>
        /// Construtor
        /// </summary>
        public CRegistroReg()
        {
            _regBase = _regQc = null;
        }

        public override void load()
        {
            // Any exception, or any missing key, ends in QcNotFoundException; only a full success
            // returns.
            try
            {
                RegistryKey reg = Registry.LocalMachine;
                if (reg != null)
                {
                    _regQc = getNodeCurrentVersion();
                    if (_regQc != null)
                    {
                        // The DB subkey must exist for load to succeed, although values are read
                        // from the version node.
                        _regBase = _regQc.OpenSubKey("DB");
                        if (_regBase != null)
                        {
                            return;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            throw new QCImportWizard.Exceptions.QcNotFoundException();

        }

        protected override string getValue(string pStr)
        {
            // load must succeed first, or _regQc is null. A missing value name gives null from
            // GetValue, and ToString then throws.
            return _regQc.GetValue(pStr).ToString();
        }
    }
}
