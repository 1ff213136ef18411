using System.Windows.Forms;

namespace ProgramadorBBB
{
    /// <summary>
    /// "Entradas Digitais" screen. Only the members its callers use: both callers
    /// (FrmAneisDetetores.btnEntrDig_Click, FrmAneisDetetoresGrupos.btnEntrDig) cannot be reached.
    /// </summary>
    public class FrmLacoLogico : Form
    {
        public ClassDados.ClasseDml cmdBd;
        public Label lblId = new Label();
    }
}
