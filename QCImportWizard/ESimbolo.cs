/*
 * Abstract base for symbol items: an ordered list of EPropriedade, an optional ERelacao, a listing
 * flag and a norma key. The list starts empty and relacao starts null, so callers must handle a
 * symbol that has no relation.
 */
using System.Collections.Generic;

namespace QCImportWizard
{
    abstract class ESimbolo : EItem
    {
        private List<EPropriedade> lstPropriedades;
        private ERelacao relacao;
        private bool insereListagem;
        private int keyNorma;

        public ESimbolo()
        {
            lstPropriedades = new List<EPropriedade>();
            relacao = null;
        }

        public ERelacao Relacao
        {
            get { return relacao; }
            set { relacao = value; }
        }
        public bool InsereListagem
        {
            get { return insereListagem; }
            set { insereListagem = value; }
        }
        /// <summary>
        /// Holds only the integer key of a norma, not an ENorma object.
        /// </summary>
        public int Norma
        {
            get { return keyNorma; }
            set { keyNorma = value; }
        }
        public void addPropriedade(EPropriedade pPropriedade)
        {
            lstPropriedades.Add(pPropriedade);
        }
        public int getPropriedadesCount()
        {
            return lstPropriedades.Count;
        }
        public EPropriedade getPropriedade(int pIndex)
        {
            return lstPropriedades[pIndex];
        }
    }
}
