using System.Drawing;
using System.Windows.Forms;

namespace Messagens
{
    /// <summary>
    /// The program's message dialogs: frmP asks (bConf is the answer), frmA alerts, frmF tells a
    /// failure, frmS a success; setting sMsg shows the dialog modally. frmM is the non-modal
    /// "please wait" form.
    /// </summary>
    public class ClsMessagens
    {
        public FrmAviso frmP = new FrmAviso("Confirmação", true);
        public FrmAviso frmA = new FrmAviso("Atenção", false);
        public FrmAviso frmF = new FrmAviso("Falha", false);
        public FrmAviso frmS = new FrmAviso("Sucesso", false, "Operação realizada com sucesso!");
        public FrmMsg frmM = new FrmMsg();

        /// <summary>Shows sErro as a failure, or the success form when bSucesso; true when sErro is null.</summary>
        public bool exibResut(string sErro, bool bSucesso)
        {
            if (sErro != null)
            {
                frmF.sMsg = sErro;
                return false;
            }
            if (bSucesso) frmS.ShowDialog();
            return true;
        }
    }

    public class FrmAviso : Form
    {
        private Label lblMsg = new Label();
        private Button btnSim = new Button();
        private Button btnNao = new Button();

        public FrmAviso(string sTitulo, bool bPergunta, string sTexto = "")
        {
            Text = sTitulo;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(380, 130);
            lblMsg.SetBounds(12, 12, 356, 70);
            lblMsg.TextAlign = ContentAlignment.MiddleCenter;
            lblMsg.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            lblMsg.Text = sTexto;
            btnSim.Name = "btnSim";
            btnSim.Text = bPergunta ? "Sim" : "OK";
            btnSim.DialogResult = DialogResult.OK;
            btnNao.Name = "btnNao";
            btnNao.Text = "Não";
            btnNao.DialogResult = DialogResult.Cancel;
            btnNao.Visible = bPergunta;
            btnSim.SetBounds(bPergunta ? 100 : 152, 92, 75, 28);
            btnNao.SetBounds(205, 92, 75, 28);
            Controls.Add(lblMsg);
            Controls.Add(btnSim);
            Controls.Add(btnNao);
            AcceptButton = btnSim;
            CancelButton = bPergunta ? btnNao : btnSim;
        }

        public string sMsg
        {
            get { return lblMsg.Text; }
            set { lblMsg.Text = value; ShowDialog(); }
        }

        public bool bConf
        {
            get { return DialogResult == DialogResult.OK; }
        }
    }
}
