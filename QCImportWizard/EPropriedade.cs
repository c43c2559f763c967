/*
 * A property value paired with the read-only template that describes it. The template is fixed at
 * construction.
 */
namespace QCImportWizard
{
    class EPropriedade
    {
        private EPropriedadeModelo modelo;
        private string valor;

        public EPropriedade(EPropriedadeModelo pModelo)
        {
            modelo = pModelo;
        }

        public string Valor
        {
            set { valor = value; }
            get { return valor; }
        }

        public EPropriedadeModelo Modelo
        {
            get { return modelo; }
        }
    }
}
