/*
 * Starts the Windows Forms app, opening FrmLoginsMaster when ParamCentral.xml is present and
 * FrmLogins otherwise.
 */
using Comum.Sessao;
using System;
using System.IO;
using System.Windows.Forms;

namespace ProgramadorBBB
{
    static class Program
    {
        /// <summary>
        /// Ponto de entrada principal do aplicativo.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);                       
            // The relative path is resolved against the current working directory, which need not
            // be the executable's folder.
            if (File.Exists(@".\ParamCentral.xml") == true)
                Application.Run(new FrmLoginsMaster(false));
            else 
                Application.Run(new FrmLogins(null));            
        }
    }
}
