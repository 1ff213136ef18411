/*
 * A non-modal, always-on-top wait form with two centred message lines and an OK button. Assigning
 * either message property shows the form and repaints it at once. OK only hides the form, so the
 * same instance can be shown again by the next assignment, while Close also disposes it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Messagens
{
    /// <summary>Non-modal message form: setting sMsg or sMsg2 shows it; it stays until Close.</summary>
    public class FrmMsg : Form
    {
        private Label lblMsg = new Label();
        private Label lblMsg2 = new Label();
        private Button btnOk = new Button();

        public FrmMsg()
        {
            Text = "Aguarde";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(380, 120);
            lblMsg.SetBounds(12, 10, 356, 30);
            lblMsg2.SetBounds(12, 44, 356, 30);
            lblMsg.TextAlign = lblMsg2.TextAlign = ContentAlignment.MiddleCenter;
            lblMsg.Font = lblMsg2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            btnOk.Name = "btnOk";
            btnOk.Text = "OK";
            btnOk.SetBounds(152, 82, 75, 28);
            // Hiding instead of closing keeps the instance usable for later messages.
            btnOk.Click += (s, e) => Hide();
            Controls.Add(lblMsg);
            Controls.Add(lblMsg2);
            Controls.Add(btnOk);
        }

        public string sMsg
        {
            get { return lblMsg.Text; }
            set { lblMsg.Text = value; Mostra(); }
        }

        public string sMsg2
        {
            get { return lblMsg2.Text; }
            set { lblMsg2.Text = value; Mostra(); }
        }

        // Mono ignores Close while another form is modal (the Assistente's ShowDialog)
        public new void Close()
        {
            base.Close();
            // After Dispose the instance can no longer be shown, so a new FrmMsg is needed for any
            // later message.
            Dispose();
        }

        private void Mostra()
        {
            Show();
            // Refresh paints immediately instead of waiting for the message loop. This lets the
            // text appear even while the caller keeps the UI thread busy with long work.
            Refresh();
        }
    }
}
