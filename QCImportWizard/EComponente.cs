/*
 * Component symbol. On top of ESimbolo's properties it carries flags, a section size, four drawing
 * file names, and ordered lists of accessories and contacts. The drawing names start as empty
 * strings rather than null, and both lists start empty, so their counts are 0 until items are
 * added. Its Tipo reports Componente, which CMontadoraTree uses to insert it as a leaf. It shows
 * image index 2 whether collapsed or expanded.
 */
using System.Collections.Generic;

namespace QCImportWizard
{
    class EComponente : ESimbolo
    {
        private bool previnirTagsIguais;
        private double tamSecao;
        private bool blocoComposto;
        private bool rotacionarAtts;
        private bool equipotente;

        private string dwgEsquematico;
        private string dwgLayout2D;
        private string dwgLayout3D;
        private string dwgUnifilar;

        private List<EAcessorio> lstAcessorios;
        private List<EContato> lstContatos;

        public EComponente()
        {
            dwgEsquematico = "";
            dwgLayout2D = "";
            dwgLayout3D = "";
            dwgUnifilar = "";

            lstAcessorios = new List<EAcessorio>();
            lstContatos = new List<EContato>();
        }

        public bool PrevineTagsIguais
        {
            get { return previnirTagsIguais; }
            set { previnirTagsIguais = value; }
        }
        public double TamanhoSecao
        {
            get { return tamSecao; }
            set { tamSecao = value; }
        }
        public bool BlocoComposto
        {
            get { return blocoComposto; }
            set { blocoComposto = value; }
        }
        public bool Equipotente
        {
            get { return equipotente; }
            set { equipotente = value; }
        }
        public string DwgEsquematico
        {
            get { return dwgEsquematico; }
            set { dwgEsquematico = value; }
        }
        public string DwgLayout2D
        {
            get { return dwgLayout2D; }
            set { dwgLayout2D = value; }
        }
        public string DwgLayout3D
        {
            get { return dwgLayout3D; }
            set { dwgLayout3D = value; }
        }
        public string DwgUnifilar
        {
            get { return dwgUnifilar; }
            set { dwgUnifilar = value; }
        }
        public bool RotacionarAtributos
        {
            get { return rotacionarAtts; }
            set { rotacionarAtts = value; }
        }
        public override Tipo Tipo
        {
            get { return Tipo.Componente; }
        }
        /// <summary>
        /// Index into the tree's image list. CMontadoraTree passes it as both the normal and the
        /// selected image.
        /// </summary>
        public override int Imagem
        {
            get
            {
                return 2;
            }
        }
        public override int ImagemExpandido
        {
            get
            {
                return 2;
            }
        }
        public void addAcessorio(EAcessorio pAcessorio)
        {
            lstAcessorios.Add(pAcessorio);
        }
        /// <summary>
        /// Indexes follow insertion order, and an index outside 0 to count-1 throws
        /// ArgumentOutOfRangeException. getContato behaves the same way.
        /// </summary>
        public EAcessorio getAcessorio(int pIndex)
        {
            return lstAcessorios[pIndex];
        }
        public int getAcessoriosCount()
        {
            return lstAcessorios.Count;
        }
        public void addContato(EContato pContato)
        {
            lstContatos.Add(pContato);
        }
        public EContato getContato(int pIndex)
        {
            return lstContatos[pIndex];
        }
        public int getContatosCount()
        {
            return lstContatos.Count;
        }
    }
}
