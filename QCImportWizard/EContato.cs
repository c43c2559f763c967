/*
 * Contact entry: the component it is based on, the component it belongs to (Pai), and a connection
 * text, all of which can be changed after construction.
 */
namespace QCImportWizard
{
    class EContato
    {
        private string ligacao;
        private EComponente componenteBase;
        private EComponente pai;

        public EContato(EComponente pComponenteBase)
        {
            componenteBase = pComponenteBase;
        }

        public string Ligacao
        {
            get { return ligacao; }
            set { ligacao = value; }
        }

        public EComponente ComponenteBase
        {
            get { return componenteBase; }
            set { componenteBase = value; }
        }

        public EComponente Pai
        {
            get { return pai; }
            set { pai = value; }
        }
    }
}
