/*
 * Writes imported data into the QC tables by building SQL text and passing it to
 * CDatabase.execute. Text values go through escapaTexto, and column names taken from property
 * models go through delimitaNome. Relations and properties must be written before the components
 * that use them. criarRelacoesComp stores each new key in its ERelacao, and insereBdqc later
 * writes that key as QC_KEY_TAG. criarPropriedadesComps adds the BDUSER columns that insereBduser
 * fills. New BDCTOS, BDTAGS and BDDIC keys start at the reader's getUltimoKey and rise by one per
 * row, and subclasses choose only the text column type keyword.
 */
using System.Collections.Generic;

namespace QCImportWizard.Database
{
    /// <summary>
    /// Classe abstrata que oferece os métodos que modificam as tabelas do banco de dados do QC
    /// </summary>
    abstract class CModificadoraDb
    {
        /// <summary>
        /// Pairs a column name with the width used in ALTER TABLE statements.
        /// </summary>
        private class Campo
        {
            public string nome;
            public int tamanho;

            public Campo(string pNome, int pTamanho) { nome = pNome; tamanho = pTamanho; }
        }

        private CDatabase database;

        public CModificadoraDb(CDatabase pDatabase)
        {
            database = pDatabase;
        }

        /// <summary>
        /// Duplica os apóstrofos de um valor texto para uso dentro de aspas simples no SQL
        /// </summary>
        /// <param name="pTexto"></param>
        /// <returns></returns>
        private static string escapaTexto(string pTexto)
        {
            // Doubles each apostrophe so the value stays inside its single-quoted literal; for
            // example, O'Neil becomes O''Neil. Null is returned as null, which concatenates as
            // empty text.
            return pTexto == null ? null : pTexto.Replace("'", "''");
        }

        /// <summary>
        /// Delimita um nome de coluna entre colchetes para uso no SQL
        /// </summary>
        /// <param name="pNome"></param>
        /// <returns></returns>
        private static string delimitaNome(string pNome)
        {
            // Names that contain ] are rejected because they would close the bracketed identifier
            // early. For example, COR becomes [COR].
            if (pNome == null || pNome.IndexOf(']') >= 0)
                throw new System.ArgumentException("Nome de coluna inválido: " + pNome);

            return "[" + pNome + "]";
        }

        /// <summary>
        /// Adiciona novos componentes na base de dados. 
        /// Escreve nas tabelas BDQC, BDMENUS, BDUSER, BDCTOS e BDVINCL
        /// </summary>
        /// <param name="pLstComps"></param>
        public void criarComponentes(List<EComponente> pLstComps, int pLing)
        {
            // For each component the order is BDQC, BDUSER, BDMENUS, BDVINCL, then BDCTOS.
            // Accessory and contact rows store other components' keys, read from their Key
            // properties.
            foreach (EComponente c in pLstComps )
            {
                insereBdqc(c);
                insereBduser(c);
                insereMenu(c, pLing);
                insereAcessorios(c);
                insereContatos(c);
            }
        }

        /// <summary>
        /// Insere as pastas necessárias na tabela BDMENUS
        /// </summary>
        /// <param name="pComp"></param>
        private void insereMenu(EComponente pComp, int pLing)
        {
            // The component itself is written as a BDMENUS row under its own key, placed under its
            // Pai folder or at level 0.
            criaPasta(pComp, pLing);
        }

        /// <summary>
        /// Escreve na tabela BDQC os coponentes em pListComp
        /// </summary>
        /// <param name="pComp"></param>
        private void insereBdqc(EComponente pComp)
        {
            // Every value is quoted as text. Booleans become S or N to match getBool in the
            // reader, and a missing relation becomes -1. TamanhoSecao is formatted with the
            // current culture.
            string sql = "INSERT INTO BDQC " +
                            "(QC_KEY," +
                            "QC_KEY_NOR," +
                            "QC_KEY_TAG," +
                            "QC_DWG," +
                            "QC_WIDTH," +
                            "QC_EXPLODE," +
                            "QC_LISTA," +
                            "QC_CONSIST," +
                            "QC_DWG_2D," +
                            "QC_DWG_3D," +
                            "QC_ROTA_AT," +
                            "QC_EQUIPO," +
                            "QC_DWG_UN) " +
                "VALUES ('" +
                        pComp.Key + "',"+
                        "'" + pComp.Norma + "',"+
                        "'" + (pComp.Relacao != null ? pComp.Relacao.Key.ToString() : "-1") + "',"+
                        "'" + escapaTexto(pComp.DwgEsquematico) + "'," +
                        "'" + pComp.TamanhoSecao + "'," +
                        "'" + (pComp.BlocoComposto == true ? "S" : "N") + "'," +
                        "'" + (pComp.InsereListagem == true ? "S" : "N") + "'," +
                        "'" + (pComp.PrevineTagsIguais == true ? "S" : "N") + "'," +
                        "'" + escapaTexto(pComp.DwgLayout2D) + "'," +
                        "'" + escapaTexto(pComp.DwgLayout3D) + "'," +
                        "'" + (pComp.RotacionarAtributos == true ? "S" : "N") + "'," +
                        "'" + (pComp.Equipotente == true ? "S" : "N") + "'," +
                        "'" + escapaTexto(pComp.DwgUnifilar) + "')";

            database.execute(sql);
        }

        private void insereBduser(EComponente pComp)
        {
            string sql = "INSERT INTO BDUSER (USER_KEY,";

            // Worked trace: key 5 with properties A=x and B=y builds (USER_KEY,[A],[B], and
            // ('5','x','y',' before the trims below. These drop the last comma and the trailing ,'
            // to give (USER_KEY,[A],[B]) VALUES ('5','x','y'). With no properties the result is
            // (USER_KEY) VALUES ('5').
            string valores = "('" + pComp.Key + "','";

            for (int i = 0; i < pComp.getPropriedadesCount(); i++)
            {
                EPropriedade p = pComp.getPropriedade(i);
                EPropriedadeModelo pMod = p.Modelo;

                sql += delimitaNome(pMod.Campo) + ",";

                valores += escapaTexto(p.Valor) + "','";
            }

            sql = sql.Remove(sql.Length - 1) + ") VALUES ";
            valores = valores.Remove(valores.Length - 2) + ")";

            string insert = sql + valores;

            database.execute(insert);
        }
        
        /// <summary>
        /// Insere na tabela BDVINCL os dados dos acessórios em pComp
        /// </summary>
        /// <param name="pComp"></param>
        private void insereAcessorios(EComponente pComp)
        {
            for (int i = 0; i < pComp.getAcessoriosCount(); i++)
            {
                EAcessorio a = pComp.getAcessorio(i);

                // One row per accessory, with this component as VL_KEY_A and the accessory's
                // component as VL_KEY_B, the same orientation that carregaAcessorios reads.
                string sql = "INSERT INTO BDVINCL(VL_KEY_A,VL_KEY_B,VL_QTDE,VL_USAR_REP) VALUES ('" +
                    pComp.Key + "','" +
                    a.Componente.Key + "','" +
                    a.Quantidade + "','" +
                    (a.RepUnificada ? "S" : "N") +
                    "')";

                database.execute(sql);
            }
        }
                
        /// <summary>
        /// Insere na tabela BDCTOS os dados dos contatos em pComp
        /// </summary>
        /// <param name="pComp"></param>
        private void insereContatos(EComponente pComp)
        {
            // Contact keys start at the value getUltimoKey returns and rise by one per inserted
            // row. The call runs once per component, so each component's numbering starts from the
            // table's state at that moment.
            int key = database.Leitora.getUltimoKey("CT_KEY", "BDCTOS");

            for (int i = 0; i < pComp.getContatosCount(); i++)
            {
                EContato c = pComp.getContato(i);

                string sql = "INSERT INTO BDCTOS(CT_KEY,CT_KEY_A,CT_KEY_B,CT_LIGACAO) VALUES ('" +
                    key + "','" +
                    pComp.Key + "','" +
                    c.ComponenteBase.Key + "','" +
                    escapaTexto(c.Ligacao) + 
                    "')";

                try
                {
                    database.execute(sql);
                }
                catch (System.Exception e)
                {
                    // The failing statement is logged before the exception goes back to the
                    // caller.
                    CLog.getInstance().writeLog(sql);
                    throw e;
                }

                key++;
            }
        }

        public void criarPastas(Dictionary<int, EPasta> pDicPastas, int pLinguagem)
        {
            foreach (EPasta p in pDicPastas.Values)
            {
                // Only folders with Marcado set are written; the other entries are ignored.
                if (p.Marcado)
                    criaPasta(p, pLinguagem);
            }
        }

        private void criaPasta(EItem pItem, int pLinguagem)
        {
            // MENU_NIVEL holds the parent key, or 0 when there is no parent, and loadPastas
            // rebuilds the tree from it. The language number goes into MENU_KEY_LANG, the column
            // that criarMenuKeyLang adds.
            string sql = "INSERT INTO BDMENUS(MENU_KEY,MENU_NIVEL,MENU_DESCR,MENU_KEY_LANG) VALUES ('" +
                    pItem.Key + "','" +
                    (pItem.Pai == null ? "0" : pItem.Pai.Key.ToString()) + "','" +
                    pItem.Descricao.Replace("'", "''") + "','" +
                    pLinguagem +
                    "')";

            try
            {
                database.execute(sql);
            }
            catch (System.Exception e)
            {
                CLog.getInstance().writeLog(sql);
                throw e;
            }
        }

        /// <summary>
        /// Cria a coluna MENU_KEY_LANG na tabela BDMENUS
        /// </summary>
        public void criarMenuKeyLang()
        {
            List<Campo> cCampos = new List<Campo>();
            // Adds a text column two characters wide.
            cCampos.Add(new Campo("MENU_KEY_LANG", 2));
            adicionaColunas("BDMENUS", cCampos);
        }

        /// <summary>
        /// Adiciona as relações em pListRel na tabela de relações no banco de dados
        /// </summary>
        /// <param name="pListRel"></param>
        /// <param name="pTipo"></param>
        public void criarRelacoes(List<ERelacao> pListRel, TipoSimbolos pTipo)
        {
            // Only Componentes is handled; Fios and Cabos write nothing.
            switch (pTipo)
            {
                case TipoSimbolos.Componentes:
                    criarRelacoesComp(pListRel);              
                    break;   
            }
        }

        public void criarRelacoesComp(List<ERelacao> pListRel)
        {
            int key = database.Leitora.getUltimoKey("TAG_KEY", "BDTAGS");

            foreach (ERelacao r in pListRel)
            {
	        	// Writing the key back into the ERelacao lets insereBdqc store it later as
	        	// QC_KEY_TAG, so relations must be created before components.
	        	r.Key = key;
	            string sql ="INSERT INTO BDTAGS(TAG_KEY,TAG_DESCR,TAG_PREFIX,TAG_POSFIX,TAG_DIGITS,TAG_INC) VALUES ('" +
	                        key + "','" +
	                        escapaTexto(r.Descricao) + "','" +
	                        escapaTexto(r.Prefix) + "','" +
	                        escapaTexto(r.Posfix) + "','" +
	                        r.Digitos + "','" +
	                        r.Incremento +
	                        "')";
	            database.execute(sql);
	            key++;     	
            }                        
        }

        /// <summary>
        /// Adiciona uma coluna na tabela BDUSER e a descrição na tabela BDDIC para cada ItemPropriedadeModelo fornecido
        /// </summary>
        /// <param name="pListProps"></param>
        /// <param name="pTipo"></param>
        public void criarPropriedades(List<EPropriedadeModelo>  pListProps, TipoSimbolos pTipo)
        {
            switch (pTipo)
            {
                case TipoSimbolos.Componentes:
                    criarPropriedadesComps(pListProps);
                    break;
            }
        }

        private void criarPropriedadesComps(List<EPropriedadeModelo> pListProps)
        {
            // BDDIC keys follow the same pattern as relations: start at the getUltimoKey value and
            // add one per row.
            int key = database.Leitora.getUltimoKey("DIC_KEY", "BDDIC");

            List<Campo> lstNomesCampos = new List<Campo>();

            foreach(EPropriedadeModelo p in pListProps)
            {
                // DIC_FLAG is always 0, and DIC_WIDTH also becomes the width of the matching new
                // BDUSER column.
                string sql = "INSERT INTO BDDIC (DIC_KEY,DIC_PROMPT,DIC_WIDTH,DIC_FLAG,DIC_FIELD) VALUES ('" +
	                            key + "','" +
	                            escapaTexto(p.Prompt) + "','" +
                                p.Tamanho.ToString() + "','" +
	                            "0" + "','" +
	                            escapaTexto(p.Campo) + "')";

                database.execute(sql);

                lstNomesCampos.Add(new Campo(p.Campo, p.Tamanho));

                key++;
            }

            // All new columns are added in one ALTER TABLE after every BDDIC row is inserted. They
            // must exist before insereBduser writes values into them.
            adicionaColunas("BDUSER", lstNomesCampos);
        }

        public void modificarPropriedades(List<EPropriedadeModelo> lstPropsMod, TipoSimbolos pTipo)
        {
            switch (pTipo)
            {
                case TipoSimbolos.Componentes:
                    modificarPropriedadesComps(lstPropsMod);
                    break;
            }
        }

        private void modificarPropriedadesComps(List<EPropriedadeModelo> pLstPropMod)
        {
            List<Campo> lstCampos = new List<Campo>();
            foreach(EPropriedadeModelo p in pLstPropMod)
            {
                // Matched by field name, so every BDDIC row with that field gets the new width.
                string sql = "UPDATE BDDIC SET DIC_WIDTH = '" + p.Tamanho + "' WHERE DIC_FIELD='" + escapaTexto(p.Campo) + "'";
                database.execute(sql);

                lstCampos.Add(new Campo(p.Campo, p.Tamanho));
            }

            // Each BDUSER column is then altered to the same width, one statement per column.
            modificarColunas("BDUSER", lstCampos);

        }

        /// <summary>
        /// Modifica o tamanho dos campos da tabela BDDIC
        /// </summary>
        public void modificaTamanhoTabelaBDDIC()
        {
            // Both columns are widened to 64 with a fixed TEXT keyword rather than TipoCampoTexto.
            string sqlModifyTableDIC = "ALTER TABLE BDDIC ALTER COLUMN DIC_FIELD TEXT(64)";
            database.execute(sqlModifyTableDIC);
            sqlModifyTableDIC = "ALTER TABLE BDDIC ALTER COLUMN DIC_PROMPT TEXT(64)";
            database.execute(sqlModifyTableDIC);
        }

        private void modificarColunas(string pTabela, List<Campo> pLstCampos)
        {
            if (pLstCampos.Count > 0)
            {
                foreach (Campo c in pLstCampos)
                {
                    string sqlModify = "ALTER TABLE " + pTabela + " ALTER COLUMN ";

                    sqlModify += delimitaNome(c.nome) + " " + TipoCampoTexto + "(" + c.tamanho + ")";
                    database.execute(sqlModify);
                }
            }
        }

        private void adicionaColunas(string pTabela, List<Campo> pLstNomeCampos)
        {
            if (pLstNomeCampos.Count > 0)
            {
                // Example: fields A(10) and B(20) on BDUSER give ALTER TABLE BDUSER ADD [A]
                // text(10),[B] text(20) once the trailing comma is removed. An empty list executes
                // nothing.
                string sqlAlter = "ALTER TABLE " + pTabela + " ADD ";

                foreach (Campo c in pLstNomeCampos)              
                {
                    sqlAlter += delimitaNome(c.nome) + " " + TipoCampoTexto +"(" + c.tamanho + "),";
                }

                sqlAlter = sqlAlter.Remove(sqlAlter.Length - 1);

                database.execute(sqlAlter);
            }
        }

        public void redimensionaDescricoes()
        {
            // Widens the description, link and drawing-path columns of BDMENUS, BDCTOS and BDQC to
            // 254, one statement per column.
            string sql = "ALTER TABLE BDMENUS ALTER COLUMN MENU_DESCR " + TipoCampoTexto + "(254)";
            database.execute(sql);

            sql = "ALTER TABLE BDCTOS ALTER COLUMN CT_LIGACAO " + TipoCampoTexto + "(254)";
            database.execute(sql);

            sql = "ALTER TABLE BDQC ALTER COLUMN QC_DWG " + TipoCampoTexto + "(254)";
            database.execute(sql);

            sql = "ALTER TABLE BDQC ALTER COLUMN QC_DWG_2D " + TipoCampoTexto + "(254)";
            database.execute(sql);

            sql = "ALTER TABLE BDQC ALTER COLUMN QC_DWG_3D " + TipoCampoTexto + "(254)";
            database.execute(sql);

            sql = "ALTER TABLE BDQC ALTER COLUMN QC_DWG_UN " + TipoCampoTexto + "(254)";
            database.execute(sql);
        }

        /// <summary>
        /// Type keyword placed before the width in every ALTER COLUMN and ADD statement built
        /// above.
        /// </summary>
        protected abstract string TipoCampoTexto { get; }
    }

    /// <summary>
    /// Classe que modifica as tabelas em um banco de dados do Access
    /// </summary>
    class CModificadoraDbAccess : CModificadoraDb
    {
        public CModificadoraDbAccess(CDatabase pDatabase) : base(pDatabase) { }
        protected override string TipoCampoTexto
        {
            // Callers append the width, producing text(254) for example.
            get { return "text"; }
        }
    }
}
