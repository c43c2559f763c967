/*
 * Holds a language's key, name and active flag.
 */
namespace QCImportWizard
{
    class ELinguagem
    {
        private int _key;
        private string _nome;
        private bool _ativada;

        public int Key
        {
            get { return _key; }
            set { _key = value; }
        }
        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }
        public bool Ativada
        {
            get { return _ativada; }
            set { _ativada = value; }
        }
        /// <summary>
        /// Turning the object into text shows its name, or null if Nome was never set.
        /// </summary>
        public override string ToString()
        {
            return Nome;
        }
    }
}
