/*
 * Entry point: it enables visual styles and runs FrmWizard on an STA thread. A QcNotFoundException
 * escaping the wizard shows a fixed English message, and any other exception shows its stack
 * trace.
 */
using System;
using System.Windows.Forms;

using QCImportWizard.Exceptions;

namespace QCImportWizard
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The QC-specific handler has to come before the general Exception handler, which C#
            // enforces.
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);     
                Application.Run(new FrmWizard());
            }
            catch (QcNotFoundException)
            {
                MessageBox.Show("The QC was not found on this machine.");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error : " + ex.StackTrace);
            }
        }
    }
}
