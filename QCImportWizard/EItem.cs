/*
 * Tree items for a Windows Forms TreeView. EItem holds the key, description, parent link, check
 * state and its own TreeNode, and EPasta adds an ordered list of children. Linking is two-sided
 * and left to callers, because addItem does not set Pai; loadPastas sets both sides.
 */
using System.Collections.Generic;
using System.Windows.Forms;


namespace QCImportWizard
{
    abstract class EItem
    {
        int key;
        string descricao;
        EItem pai;
        TreeNode node;
        /// <summary>
        /// criarPastas writes only the folders whose Marcado flag is set.
        /// </summary>
        bool marcado;

        public EItem()
        {
            node = new TreeNode();
        }

        public int Key
        {
            get { return key; }
            set { key = value; }
        }

        public string Descricao
        {
            get { return descricao; }
            set { descricao = value; }
        }

        public EItem Pai
        {
            get { return pai; }
            set { pai = value; }
        }

        public TreeNode TreeNode
        {
            get { return node; }
            set { node = value; }
        }

        public bool Marcado
        {
            get { return marcado; }
            set { marcado = value; }
        }

        /// <summary>
        /// Retorna a imagem que deverá ser exibida em uma treeview
        /// </summary>
        public abstract int Imagem {
            get;
        }

        /// <summary>
        /// Retorna a imagem que deverá ser exibida em uma treeview quando o no for expandido
        /// </summary>
        public abstract int ImagemExpandido
        {
            get;
        }

        /// <summary>
        /// Each subclass reports its kind here; EPasta returns Tipo.Pasta.
        /// </summary>
        public abstract Tipo Tipo
        {
            get;
        }

    }

    class EPasta : EItem
    {
        /// <summary>
        /// Children in the order they were added; they can be removed by reference or by index.
        /// </summary>
        List<EItem> lstItens;

        public EPasta()
        {
            lstItens = new List<EItem>();
        }

        public override int Imagem
        {
            get { return 0; }
        }

        public override int ImagemExpandido
        {
            get { return 1; }
        }

        public override Tipo Tipo
        {
            get { return Tipo.Pasta; }
        }

        public void addItem(EItem pItem)
        {
            lstItens.Add(pItem);
        }

        public int getItensCount()
        {
            return lstItens.Count;
        }

        public EItem getItem(int pIndex)
        {
            return lstItens[pIndex];
        }

        public void removeItem(EItem pItem)
        {
            lstItens.Remove(pItem);
        }

        public void removeItem(int pIndex)
        {
            lstItens.RemoveAt(pIndex);
        }
    }
}
