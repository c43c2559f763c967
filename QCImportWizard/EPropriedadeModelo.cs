/*
 * Read-only property template holding a field name, a prompt text and a size, all fixed by the
 * constructor with no setters.
 */
namespace QCImportWizard
{
    class EPropriedadeModelo
    {
        private string campo;
        private int tamanho;
        private string prompt;

        public string Campo
        {
            get { return campo; }
        }

        public string Prompt
        {
            get { return prompt; }
        }

        public int Tamanho
        {
            get { return tamanho; }
        }

        public EPropriedadeModelo(string pCampo, string pPrompt, int pTamanho)
        {
            campo = pCampo;
            prompt = pPrompt;
            tamanho = pTamanho;
        }
    }
}
