/*
 * SQL Server variant of CDatabase. It uses SqlClient, builds a connection string from server,
 * user, password and database name, and pairs itself with the SQL reader and modifier. Senha is
 * asymmetric: the setter expects encoded text and stores the decoded form, while the getter
 * returns a freshly encoded form. open therefore reads base.Senha to get the decoded text.
 * Encoding XORs each character with a repeating key and writes each resulting code as a decimal
 * number followed by a separator.
 */
using System;
using System.Data.SqlClient;

namespace QCImportWizard.Database
{
    class CSqlDatabase : CDatabase
    {
        public CSqlDatabase()
        {
            _tipo = CDatabase.TipoDb.SqlServer;
            _factory = SqlClientFactory.Instance; 
        }

        protected override void inicializaLeitoraModificadora()
        {
            _leitora = new CLeitoraDbSql(this);
            _modificadora = new CModificadoraDbSql(this);           
        }

        public override string Senha
        {
            get
            {
                return crypt(base.Senha);
            }

            set
            {
                base.Senha = decrypt(value);
            }
        }

        #region Metodos Privados
        private string crypt(string pStr)
        {
            string chave = "<CHAVE_CRIPTOGRAFIA>";

            string encry = processa(chave, pStr);

            string encry2 = "";
            for (int i = 0; i < encry.Length; i++)
            {
                // Example: a result character with code 65 contributes "65_QC__QC_". The separator
                // follows every number, including the last.
                encry2 += (int)encry[i] + "_QC__QC_";
            }

            return encry2;
        }

        private string decrypt(string pStr)
        {
            string decry = "";
            // Empty pieces, such as the one after the final separator, are dropped before each
            // number is turned back into a character.
            string[] codigos = pStr.Split(new string[] { "_QC__QC_" },StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < codigos.Length; i++)
            {
                char c = (char)Convert.ToInt32(codigos[i]);

                decry += c;
            }

            // XOR with the same key undoes itself, so processa serves both to encode and to
            // decode.
            string s = processa("<CHAVE_CRIPTOGRAFIA>", decry);

            return s;
        }

        private string processa(string pChave, string pStr)
        {
            string retorno = "";

            // Stretches the key to the input length by repeating it. Example: a 20-character key
            // and a 45-character input give resta 25, multiplo 1 and sobra 5, so the key becomes
            // key + key + its first 5 characters, 45 in all. When the input is not longer than the
            // key, the key is used as is and only its first pStr.Length characters matter.
            int resta = pStr.Length - pChave.Length;
            if (resta > 0)
            {
                int multiplo = resta / pChave.Length;
                int sobra = resta % pChave.Length;

                string auxChave = pChave;
                for (int i = 0; i < multiplo; i++)
                {
                    auxChave = auxChave + pChave;
                }

                for (int i = 0; i < sobra; i++)
                {
                    auxChave = auxChave + pChave[i];
                }

                pChave = auxChave;
            }


            for (int i = 0; i < pStr.Length; i++)
            {
                int a = pStr[i];
                int b = pChave[i];

                a = a ^ b;

                retorno += Convert.ToChar(a);
            }

            return retorno;
        }
        #endregion

        public override void open()
        {
            // Reads base.Senha to bypass the encoding getter.
            string pStrConn = "server = " + Servidor + " ; uid = " + Usuario + " ; pwd = "
                + base.Senha + " ; database = " + Nome;

            open(pStrConn);
        }
    }
}
