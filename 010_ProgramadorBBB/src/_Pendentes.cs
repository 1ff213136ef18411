// TEMPORARY placeholders, not part of the program: the forms below are opened by FrmPrincipal and
// FrmAssistente but are written (or brought into the build) by other helpers. Each holds only the
// members those callers set, so that the main screens compile before the real forms land.
// Whoever lands the real form DELETES its line here in the same commit; the last one deletes this file
// (and its Compile item in ProgramadorBBB.csproj, "inicio" group).
using System.Windows.Forms;
using ClassDados;

namespace ProgramadorBBB
{
    public class FrmPendente : Form
    {
        public ClasseDml cmdBd, cmdw;
        public Label lblId = new Label();
        public string sTitulo, sCodUsuario, sNomControlador, sDomTipo, sIDControlador, sNome, sIPControlador, sPortaControlador;
        public bool bProgramador, bCentral;
    }
    public class FrmConflitoVerde : FrmPendente { }
    public class FrmTransicoesProibidas : FrmPendente { }
    public class FrmEntreverdesVP : FrmPendente { }
    public class FrmCentralOn : FrmPendente { }
    public class FrmCentralOnR : FrmPendente { }
    public class FrmEmuladorV2 : FrmPendente { }
}
