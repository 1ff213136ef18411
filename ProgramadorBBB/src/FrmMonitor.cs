using System.Windows.Forms;

namespace ProgramadorBBB
{
    // Opened only by handlers wired to nothing (FrmExportaDados.button2_Click, FrmImportarXML.button2_Click),
    // and nothing in the code says what it shows: only what its callers use.
    public class FrmMonitor : Form
    {
    }
}
