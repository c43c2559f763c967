/*
 * Pairs a component used as an accessory with a quantity and a flag. The component is fixed at
 * construction, while quantity and flag are set afterwards and default to 0 and false.
 */
namespace QCImportWizard
{
    class EAcessorio
    {
        private EComponente componente;
        private int quantidade;
        private bool repUnificada;

        public EAcessorio(EComponente pComponente)
        {
            componente = pComponente;
        }

        public EComponente Componente
        {
            get { return componente; }
        }

        public int Quantidade
        {
            get { return quantidade; }
            set { quantidade = value; }
        }
        public bool RepUnificada
        {
            get { return repUnificada; }
            set { repUnificada = value; }
        }


    }
}
