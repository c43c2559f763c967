/*
 * Fills a TreeView from the folder hierarchy of a CDatabaseQC, depth first from its root folder.
 * Each EItem gets a checked TreeNode whose Tag points back to the item, and the item stores that
 * node in turn. Children attach under their parent's stored node.
 */
using System.Windows.Forms;

namespace QCImportWizard
{
    class CMontadoraTree
    {
        private CDatabaseQC _databaseQc;
        private TreeView _treeView;
        private CMensagens _language;

        public CMontadoraTree(CDatabaseQC pDatabaseQc, TreeView pTreeView, CMensagens pLanguage)
        {
            _databaseQc = pDatabaseQc;
            _treeView = pTreeView;
            _language = pLanguage;
        }

        public void montaTree()
        {
            // BeginUpdate and EndUpdate suspend repainting while nodes are added. Clear makes a
            // repeated call rebuild the tree rather than append to it.
            _treeView.BeginUpdate();
            _treeView.Nodes.Clear();

            // Before insertion, the root's caption is replaced with the localized "all" folder
            // text.
            _databaseQc.PastaRaiz.Descricao = _language.getMessage(TipoMensagens.Folders.All);
            inserePasta(_databaseQc.PastaRaiz);

            _treeView.EndUpdate(); 
        }
        private void insereItem(EItem pItem)
        {
            TreeNode node = new TreeNode(pItem.Descricao, pItem.Imagem, pItem.Imagem);
            node.Tag = pItem;
            pItem.TreeNode = node;

            // Every item starts marked, which keeps the item flag and the checkbox in step.
            pItem.Marcado = true;
            node.Checked = true;

            // Falls back to the top level when the parent is missing or has no node yet, as with
            // an item that has no parent.
            if (pItem.Pai != null && pItem.Pai.TreeNode != null)
            {
                pItem.Pai.TreeNode.Nodes.Add(node);
            }
            else
                _treeView.Nodes.Add(node);
        }
        private void inserePasta(EPasta pPasta)
        {
            // The folder is inserted before its children, so each child's Pai.TreeNode already
            // exists when the child attaches.
            insereItem(pPasta);
            for (int i = 0; i < pPasta.getItensCount(); i++)
            {
                EItem item = pPasta.getItem(i);

                if (item.Tipo == Tipo.Pasta)
                    inserePasta((EPasta)item);
                else
                    insereItem(item);
            }
        }
    }
}
