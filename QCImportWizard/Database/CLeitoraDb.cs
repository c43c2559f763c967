/*
 * Reads the QC tables through a CDatabase and turns their rows into dictionaries of entities keyed
 * by integer or field name: property models, folders, relations, standards, languages and
 * components. componentes expects the dictionaries built by relacoes and getPropriedadesModelo.
 * Once every component exists, it attaches accessories and contacts in two more queries. Most cell
 * values pass through the getString, getInt, getBool and getDouble helpers, which give a default
 * instead of throwing for empty or unparsable text. Subclasses supply only getUltimoKey, which the
 * writer class calls through database.Leitora to number new rows.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace QCImportWizard.Database
{
    /// <summary>
    /// Classe genérica de leitura de banco de dados do Smart Three, provê metodos que buscam informações na tabelas
    /// </summary>
    abstract class CLeitoraDb
    {
        /// <summary>
        /// Connection wrapper used by every query below; it is set once in the constructor and is
        /// visible to subclasses.
        /// </summary>
        protected CDatabase database;
        
        /// <summary>
        /// Construtor protegido da classe pai.
        /// </summary>
        /// <param name="pDatabase"></param>
        public CLeitoraDb(CDatabase pDatabase)
        {
            database = pDatabase;
        }

        /// <summary>
        /// Busca o maior valor do campo pCampo (usualmente a chave) na tabela pTabela e devolve o valor.
        /// </summary>
        /// <param name="pCampo"></param>
        /// <param name="pTabela"></param>
        /// <returns></returns>
        public abstract int getUltimoKey(string pCampo, string pTabela);
        
        /// <summary>
        /// Selects which of the three per-type column names getCampoTabelaProp returns.
        /// </summary>
        private enum NomeCampoProp { Campo, Prompt, Tamanho }

        /// <summary>
        /// Busca o modelo de propriedades de pTipoSimb na tabela
        /// </summary>
        /// <param name="pTipoSimb"></param>
        public Dictionary<string, EPropriedadeModelo> getPropriedadesModelo(TipoSimbolos pTipoSimb)
        {
            // Reads every row of the dictionary table for the symbol type, such as BDDIC for
            // Componentes.
            DataSet ds = database.executeSelect("SELECT * FROM " + getTabelaProp(pTipoSimb));

            Dictionary<string, EPropriedadeModelo> dicProps = new Dictionary<string, EPropriedadeModelo>();

            // Column names differ only by prefix: Componentes uses DIC_FIELD, DIC_PROMPT and
            // DIC_WIDTH, Fios uses the WDIC_ set and Cabos uses the CDIC_ set.
            string strCampo = getCampoTabelaProp(NomeCampoProp.Campo, pTipoSimb);
            string strPrompt = getCampoTabelaProp(NomeCampoProp.Prompt, pTipoSimb);
            string strTam = getCampoTabelaProp(NomeCampoProp.Tamanho, pTipoSimb);

            string campo, prompt, tam;
            int tamInt;
            EPropriedadeModelo pMod;

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                campo = dr[strCampo] == null ? "" : dr[strCampo].ToString();
                prompt = dr[strPrompt] == null ? "" : dr[strPrompt].ToString();
                tam = dr[strTam] == null ? "" : dr[strTam].ToString();
                // Width defaults to 0 when the text is empty. Non-empty text goes straight to
                // Convert.ToInt32, so a non-numeric width throws here, unlike in the getInt
                // helper.
                tamInt = 0;
                if (!tam.Equals(""))
                    tamInt = System.Convert.ToInt32(tam);

                pMod = new EPropriedadeModelo(campo, prompt, tamInt);

                // Keyed by field name, so when a field repeats, only its last row is kept.
                dicProps[campo] = pMod;                
            }
            
            return dicProps;
        }

        private string getTabelaProp(TipoSimbolos pTipoSimb)
        {
            switch (pTipoSimb)
            {
                case TipoSimbolos.Componentes:
                    return "BDDIC";
                case TipoSimbolos.Fios:
                    return "BDWDIC";
                case TipoSimbolos.Cabos:
                    return "BDCDIC";
                default:
                    return "";
            }
        }

        /// <summary>
        /// The outer switch picks the symbol type and the inner one picks the column; any pair it
        /// does not cover reaches the empty-string return at the end.
        /// </summary>
        private string getCampoTabelaProp(NomeCampoProp pCampo, TipoSimbolos pTipoSimb)
        {
            switch (pTipoSimb)
            {
                case TipoSimbolos.Componentes:
                    switch (pCampo)
                    {
                        case NomeCampoProp.Campo: return "DIC_FIELD";
                        case NomeCampoProp.Prompt: return "DIC_PROMPT";
                        case NomeCampoProp.Tamanho: return "DIC_WIDTH";
                    } break;
                case TipoSimbolos.Fios:
                    switch (pCampo)
                    {
                        case NomeCampoProp.Campo: return "WDIC_FIELD";
                        case NomeCampoProp.Prompt: return "WDIC_PROMPT";
                        case NomeCampoProp.Tamanho: return "WDIC_WIDTH";
                    } break;
                case TipoSimbolos.Cabos:
                    switch (pCampo)
                    {
                        case NomeCampoProp.Campo: return "CDIC_FIELD";
                        case NomeCampoProp.Prompt: return "CDIC_PROMPT";
                        case NomeCampoProp.Tamanho: return "CDIC_WIDTH";
                    }
                    break;
            }
            

            return "";
        }

        /// <summary>
        /// Retorna uma coleção das pastas disponíveis na tabela.
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, EPasta> loadPastas()
        {
            // Ordering by level and then description fixes the order in which the second pass
            // appends children to each parent.
            DataSet ds = database.executeSelect("SELECT * FROM bdmenus ORDER BY menu_nivel, menu_descr");

            Dictionary<int, EPasta> dicItem = new Dictionary<int, EPasta>();

            /*
             * Nó raiz trata-se da raiz da árvore, se porventura não estiver na tabela nós o criamos
             */
            EPasta psRaiz = new EPasta();
            // Key 0 is the parent value for top-level rows, since criaPasta writes 0 when Pai is
            // null. If the table has its own row with key 0, that row replaces this entry.
            psRaiz.Key = 0;
            dicItem[0] = psRaiz; 
            
            // The first pass only creates one folder per row, so every key exists before any
            // parent is resolved. menu_key must parse as an integer, or the conversion throws.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                EPasta pasta = new EPasta();
                pasta.Descricao = dr["menu_descr"].ToString();

                string strKey = dr["menu_key"].ToString();
                int key = System.Convert.ToInt32(strKey);
                pasta.Key = key;
                dicItem[key] = pasta;
            }

            // The second pass makes each folder a child of the folder whose key equals its
            // MENU_NIVEL. Example: a row with key 7 and level 0 becomes a child of the root. A row
            // whose level matches no key stays unlinked, with Pai null.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {

                int menu = getInt(dr, "MENU_KEY");
                int key = getInt(dr, "MENU_NIVEL");

                if (dicItem.ContainsKey(menu) && dicItem.ContainsKey(key))
                {
                    dicItem[menu].Pai = dicItem[key];
                    dicItem[key].addItem(dicItem[menu]);
                }                       
            }

            // Holds the root and every folder, linked or not, so the tree can be walked from key
            // 0.
            return dicItem;
        }
        /// <summary>
        /// Retorna uma coleção de relações da tabela
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, ERelacao> relacoes(TipoSimbolos pTipoSimb)
        {
            // Componentes and Cabos both read BDTAGS with the TAG prefix, and Fios reads BDSEGM
            // with SEG. carregaRelacao builds column names from the prefix, such as TAG_DESCR or
            // SEG_KEY.
            string strTabela = "";
            string strPrefix = "";
            switch (pTipoSimb)
            {
                case TipoSimbolos.Componentes:
                    strTabela = "BDTAGS";
                    strPrefix = "TAG";
                    break;
                case TipoSimbolos.Fios:
                    strTabela = "BDSEGM";
                    strPrefix = "SEG";
                    break;
                case TipoSimbolos.Cabos:
                    strTabela = "BDTAGS";
                    strPrefix = "TAG";
                    break;
            }

            DataSet ds = database.executeSelect("SELECT * FROM " + strTabela) ;

            Dictionary<int, ERelacao> dicRel = new Dictionary<int,ERelacao>();
            ERelacao r;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                r = carregaRelacao(dr, strPrefix);
                // A later row with the same key replaces an earlier one.
                dicRel[r.Key] = r;
            }

            return dicRel;
        }

        public ERelacao carregaRelacao(DataRow pDr, string pPrefix)
        {
            ERelacao r = new ERelacao();
            r.Descricao = getString(pDr, pPrefix + "_DESCR");
            r.Prefix = getString(pDr, pPrefix + "_PREFIX");
            r.Posfix = getString(pDr, pPrefix + "_POSFIX");
            // Increment and digit count default to 1 when the cell is empty or not an integer; the
            // key defaults to 0.
            r.Incremento = getInt(pDr, pPrefix + "_INC", 1);
            r.Digitos = getInt(pDr, pPrefix + "_DIGITS", 1);

            r.Key = getInt(pDr, pPrefix + "_KEY");

            return r;
        }
        

        /// <summary>
        /// Recupera a lista de símbolos da tabela. Requer que um valor seja informado na chave que relaciona com o username
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, EComponente> componentes(Dictionary<int, ERelacao> pDicRelacoes, Dictionary<string, EPropriedadeModelo> pDicPropModelo)
        {
            // The LEFT JOIN keeps components that have no BDUSER row. BDUSER rows are matched on
            // USER_KEY, which insereBduser writes with the component key.
            DataSet ds = database.executeSelect("select * from BDQC as a LEFT JOIN BDUSER as b ON b.USER_KEY = a.QC_KEY");

            Dictionary<int, EComponente> dicSimbs = new Dictionary<int, EComponente>();
            EComponente s;
            
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                s = carregaSimbolo(dr);

                // -1 means no relation, the same value insereBdqc writes when Relacao is null. A
                // key that is missing from pDicRelacoes also leaves Relacao unset.
                int rel = getInt(dr, "QC_KEY_TAG", -1);
                if (rel != -1 && pDicRelacoes.ContainsKey(rel))
                    s.Relacao = pDicRelacoes[rel];

                // Each model's field name is used as a column of the joined row, so every model
                // field must exist in the result; the DataRow string indexer throws on an unknown
                // column.
                foreach (EPropriedadeModelo pMod in pDicPropModelo.Values)
                {
                    if (dr[pMod.Campo] != null)
                    {
                        EPropriedade p = new EPropriedade(pMod);
                        p.Valor = getString(dr, pMod.Campo);
                        s.addPropriedade(p);
                    }
                }

                // Keyed by QC_KEY; when a key repeats, the last row wins.
                dicSimbs[s.Key] = s;
            }
            ds.Dispose();
            

            // Accessories and contacts load only after every component is in the dictionary,
            // because both ends of each link are looked up there. These calls add to the
            // components and never replace the dictionary.
            carregaAcessorios(ref dicSimbs);

            carregaContatos(ref dicSimbs);

            return dicSimbs;
        }

        private void carregaContatos(ref Dictionary<int, EComponente> pDicComponentes)
        {
            DataSet ds = database.executeSelect("SELECT * FROM BDCTOS");

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                string ligacao = getString(dr, "CT_LIGACAO");
                int keyA = getInt(dr, "CT_KEY_A");
                int keyB = getInt(dr, "CT_KEY_B");

                // Rows whose A or B key is not a loaded component are skipped. The contact wraps
                // component B and is attached to component A, which also becomes its Pai.
                if (pDicComponentes.ContainsKey(keyA) && pDicComponentes.ContainsKey(keyB))
                {
                    EContato c = new EContato(pDicComponentes[keyB]);
                    c.Ligacao = ligacao;
                    c.Pai = pDicComponentes[keyA];

                    pDicComponentes[keyA].addContato(c);
                }
                
            }
        }

        private void carregaAcessorios(ref Dictionary<int, EComponente> pDicComponentes)
        {
            DataSet ds = database.executeSelect("SELECT * FROM BDVINCL");

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                int keyA = getInt(dr, "VL_KEY_A");
                int keyB = getInt(dr, "VL_KEY_B");
                int qtde = getInt(dr, "VL_QTDE");
                bool useRep = getBool(dr, "VL_USAR_REP");

                
                // As with contacts, both keys must be loaded. Component B becomes an accessory of
                // component A, with its quantity and its S/N flag.
                if (pDicComponentes.ContainsKey(keyA) && pDicComponentes.ContainsKey(keyB))
                {
                	EAcessorio a = new EAcessorio(pDicComponentes[keyB]);
                	a.Quantidade = qtde;
                	a.RepUnificada = useRep;
                	
                	pDicComponentes[keyA].addAcessorio(a);                 	
                }            
            }
        }

        /// <summary>
        /// Carrega as informações em pDr para um objeto SimboloBobina
        /// </summary>
        /// <param name="pDr"></param>
        /// <returns></returns>
        private EComponente carregaSimbolo(DataRow pDr)
        {
            // QC_KEY is converted directly, so an empty or non-numeric key throws. All the other
            // columns go through the helpers that fall back to defaults.
            string strKey = pDr["QC_KEY"].ToString();
            int key = System.Convert.ToInt32(strKey);

            

            EComponente pSimb = new EComponente();
            pSimb.Key = key;
            pSimb.DwgEsquematico = getString(pDr, "QC_DWG");
            pSimb.DwgLayout2D = getString(pDr, "QC_DWG_2D");
            pSimb.DwgLayout3D = getString(pDr, "QC_DWG_3D");
            pSimb.DwgUnifilar = getString(pDr, "QC_DWG_UN");

            // Width falls back to 0 and QC_KEY_NOR falls back to 0 when empty or unparsable. Flags
            // are true only for the text S.
            pSimb.TamanhoSecao = getDouble(pDr, "QC_WIDTH");
            pSimb.BlocoComposto = getBool(pDr, "QC_EXPLODE");
            pSimb.InsereListagem = getBool(pDr, "QC_LISTA");
            pSimb.PrevineTagsIguais = getBool(pDr, "QC_CONSIST");
            pSimb.RotacionarAtributos = getBool(pDr, "QC_ROTA_AT");
            pSimb.Equipotente = getBool(pDr, "QC_EQUIPO");
            pSimb.Norma = getInt(pDr, "QC_KEY_NOR");

            return pSimb;
        }

        /// <summary>
        /// Busca as normas na tabela
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, ENorma> normas()
        {
            DataSet ds = database.executeSelect("SELECT * FROM BDNORMAS");

            Dictionary<int, ENorma> dicNormas = new Dictionary<int, ENorma>();
            ENorma n;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                n = new ENorma();
                n.Key = getInt(dr, "NORM_KEY");
                n.Descricao = getString(dr, "NORM_DESCR");

                // Keyed by NORM_KEY, so rows without a numeric key share key 0 and the last of
                // them wins.
                dicNormas[n.Key] = n;
            }

            return dicNormas;
        }

        #region "Sub-rotinas de getString, getInt e getBool"
        private bool getBool(DataRow pDr, string pNomeCampo)
        {
            if (pDr[pNomeCampo] == null)
                return false;

            // Only the exact text S is true; lowercase s, N and any other value read as false.
            return pDr[pNomeCampo].ToString().Equals("S");
        }

        private string getString(DataRow pDr, string pNomeCampo)
        {
            if (pDr[pNomeCampo] == null)
                return "";

            return pDr[pNomeCampo].ToString();
        }

        private double getDouble(DataRow pDr, string pNomeCampo)
        {
            
            try
            {
                string str = getString(pDr, pNomeCampo);
                if (str.Equals(""))
                    return 0;
                else
                    return System.Convert.ToDouble(str);
            }
            catch (System.Exception)
            {
                return 0;
            }           
        }

        /// <summary>
        /// Two-argument form with a default of 0.
        /// </summary>
        private int getInt(DataRow pDr, string pNomeCampo)
        {
            return getInt(pDr, pNomeCampo, 0);
        }

        /// <summary>
        /// Example: 12 gives 12, while an empty cell gives pDefault. Text such as abc, or a number
        /// beyond Int32 range, is caught and also gives pDefault.
        /// </summary>
        private int getInt(DataRow pDr, string pNomeCampo, int pDefault)
        {
            try
            {
                string str = getString(pDr, pNomeCampo);
                if (str.Equals(""))
                    return pDefault;
                else
                    return System.Convert.ToInt32(str);
            }
            catch (System.Exception)
            {
                return pDefault;
            }
        }
        #endregion

        public int getTamanhoColuna(string pColuna, string pTabela)
        {
            // Asks for at most one row, only to get the column schema. Returns that column's
            // MaxLength, or 0 when the column is absent.
            DataSet ds = database.executeSelect("SELECT TOP 1 * FROM " + pTabela);

            if (ds.Tables[0].Columns.Contains(pColuna))
            {
                return ds.Tables[0].Columns[pColuna].MaxLength;
            }
        
            return 0;
        }

        public bool existeColuna(string pColuna, string pTabela)
        {
            // Runs the same one-row query as getTamanhoColuna; only the column set of the result
            // is checked.
            DataSet ds = database.executeSelect("SELECT TOP 1 * FROM " + pTabela);

            return ds.Tables[0].Columns.Contains(pColuna);       
        }

        /// <summary>
        /// Le a tabela bdlenguage do banco de dados e busca quais linguagens estão configuradas no qc.
        /// </summary>
        /// <returns>Dicionario com pares chave-ELinguagem</returns>
        public Dictionary<int, ELinguagem> linguagens()
        {
            Dictionary<int, ELinguagem> lstLinguagem = new Dictionary<int, ELinguagem>();             
            DataSet ds = database.executeSelect("select LANG_KEY , LANG_DESCR , LANG_USE from BDLANGUAGE ORDER BY LANG_KEY");
            ELinguagem e;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                e = new ELinguagem();
                e.Key = getInt(dr, "LANG_KEY");
                e.Nome = getString(dr, "LANG_DESCR");
                // Only LANG_USE equal to 1 enables a language; an empty cell or any other value
                // reads as disabled.
                e.Ativada = getInt(dr, "LANG_USE") == 1 ? true : false;
                lstLinguagem[e.Key] = e;                              
            }
            
            return lstLinguagem; 
        }
    }    
}
