/*
 * A norma with an integer key and a description.
 */
namespace QCImportWizard
{
    class ENorma
    {
        private int key;
        private string descricao;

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

        /// <summary>
        /// Returns the description, so anything that converts a norma to text shows it; the result
        /// is null if the description was never set.
        /// </summary>
        public override string ToString()
        {
            return descricao;
        }
    }
}
