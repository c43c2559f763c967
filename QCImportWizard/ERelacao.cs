/*
 * Plain settable record of a description, prefix, posfix, digit count, increment and key. It only
 * holds these values and applies none of them.
 */
namespace QCImportWizard
{
    class ERelacao
    {
        private string descricao;
        private string prefix;
        private string posfix;
        private int qtdDigitos;
        private int incremento;
        private int key;

        public string Descricao
        {
            set { descricao = value; }
            get { return descricao; }
        }
        public string Prefix
        {
            set { prefix = value; }
            get { return prefix; }
        }
        public string Posfix
        {
            set { posfix = value; }
            get { return posfix; }
        }
        /// <summary>
        /// Exposes the qtdDigitos field under the name Digitos.
        /// </summary>
        public int Digitos
        {
            set { qtdDigitos = value; }
            get { return qtdDigitos; }
        }
        public int Incremento
        {
            set { incremento = value; }
            get { return incremento; }
        }
        public int Key
        {
            set { key = value; }
            get { return key; }
        }
    }
}
