using System;
using System.IO;
using System.Windows.Forms;

namespace QCImportWizard
{
    /// <summary>
    /// Log do assistente: cada linha é acrescentada ao arquivo de log ao lado do executável.
    /// </summary>
    class CLog
    {
        private static CLog _instance;
        private static readonly object _lock = new object();
        private string _caminho;

        private CLog()
        {
            _caminho = Path.Combine(Application.StartupPath, "QCImportWizard.log");
        }

        public static CLog getInstance()
        {
            lock (_lock)
            {
                if (_instance == null)
                    _instance = new CLog();

                return _instance;
            }
        }

        /// <summary>
        /// The import worker writes too, so lines are appended one at a time under a lock.
        /// </summary>
        public void writeLog(string pStr)
        {
            lock (_lock)
            {
                File.AppendAllText(_caminho, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + pStr + Environment.NewLine);
            }
        }
    }
}
