/*
 * Draws a horizontal timeline of signal-light states as coloured panels inside a WinForms control,
 * one panel per state change. LED moves each call onto the UI thread and hands it to setCor.
 * setCor either starts a new 2-pixel panel when the state differs from the previous one, or widens
 * the current panel by 2 pixels. A label follows the head of the bar and shows half the current
 * panel's width. At the right edge the bar either stops or is cleared and restarted, depending on
 * bLoop. The Load handler or limpaBarra must run before setCor, because setCor uses the label they
 * create.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UserSetasSemaforo {
    public class UserBarraATMC : UserControl {
        #region Estrutura

        /// <summary>
        /// Indefinido takes the value 4 implicitly. Load and limpaBarra store it as the previous
        /// state, so the first real state always opens a new panel.
        /// </summary>
        public enum StructLed {
            desligado = 0,
            Verde = 1,
            Amarelo = 2,
            Vermelho = 3,
            Indefinido
        }
        #endregion

        public UserBarraATMC() {
            InitializeComponent();
        }
        private Label lblTempo;
        private int iTempoOld = 0;
        private int iPn = 0;
        private StructLed LedOld;
        private Panel pgb;
        /// <summary>
        /// Raised from setCor with the x position of the previous panel's last column and the time
        /// value that was parsed when that previous panel began.
        /// </summary>
        public event FinalEventHandler OnFinal;
        public delegate void FinalEventHandler(int iPos, int iTempo);
        public int iLeft;
        public bool bLoop = false;
        public bool bFinal = false;
        public string sTipo = "V";//pode ser Veiculo V ou Pedestre P.

        public void LED(StructLed iLED, string sTempo = "000") {
            // BeginInvoke is asynchronous, so a call from another thread returns before the bar
            // has changed.
            if (this.InvokeRequired) this.BeginInvoke(new DelegF(setCor), iLED, sTempo); else setCor(iLED, sTempo);
        }

        /// <summary>
        /// Removes the children without disposing them, then recreates the label and resets the
        /// position, the panel count and the previous state.
        /// </summary>
        public void limpaBarra() {
            this.Controls.Clear();
            createLabel();
            iLeft = 0;
            iPn = 0;
            LedOld = StructLed.Indefinido;
        }

        public void setCor(StructLed Led, string sTempo) {
            bFinal = false;
            // Convert.ToInt16 throws on non-numeric text or on values outside the Int16 range. The
            // default "000" gives 0.
            int iTempo = Convert.ToInt16(sTempo);
            if (Led != LedOld) {
                Panel newP = new Panel();
                iPn++;
                newP.Location = new Point(iLeft, 0);
                newP.Name = "panel" + iPn.ToString();
                // Each call advances iLeft by 2, so one call corresponds to one 2-pixel column.
                newP.Size = new Size(2, this.Height);
                this.Controls.Add(newP);
                if (Led == StructLed.Amarelo) newP.BackColor = Color.Yellow;
                if (Led == StructLed.desligado) newP.BackColor = Color.Silver;
                if (Led == StructLed.Verde) newP.BackColor = Color.Green;
                if (Led == StructLed.Vermelho) newP.BackColor = Color.Red;
                if (Led == StructLed.Indefinido) {
                    newP.BackColor = Color.Transparent;
                    lblTempo.Visible = false;
                }
                // Requires iPn > 1, so it fires only when yellow begins and an earlier panel
                // exists since the last reset.
                if (iPn > 1 && Led == StructLed.Amarelo) {
                    if (OnFinal != null) { OnFinal(iLeft - 2,iTempoOld); }
                }
                iLeft += 2;
                pgb = newP;
                iTempoOld = iTempo;
                LedOld = Led;
                // pgb.Width is 2 here and iLeft has already advanced, so the label sits 2 pixels
                // past the head.
                lblTempo.Left = pgb.Width + iLeft;
            }
            else {
                if (pgb != null) {
                    // Worked example: after the creating call and two repeats the width is 6, so
                    // the label shows 3. That is the number of calls spent in this state.
                    pgb.Width += 2;
                    iLeft += 2;
                    // Without looping, reaching the edge sets bFinal and returns before the wrap
                    // code runs.
                    if (!bLoop && (pgb.Width + pgb.Left) >= this.Width){
                        lblTempo.Text = (pgb.Width / 2).ToString();
                        lblTempo.Left = iLeft;
                        bFinal = true;
                        return;
                    }
                    if ((pgb.Width + pgb.Left) >= this.Width) {
                        iPn = 0;
                        iLeft = 0;
                        // Disposing a control removes it from Controls. Iterating backwards keeps
                        // the remaining indices valid.
                        for (int i = this.Controls.Count - 1; i >= 0; i--) this.Controls[i].Dispose();
                        this.Controls.Clear();
                        createLabel();
                        Panel newP = new Panel();
                        iPn++;
                        newP.Location = new Point(iLeft, 0);
                        newP.Name = "panel" + iPn.ToString();
                        newP.Size = new Size(2, this.Height);
                        this.Controls.Add(newP);
                        iLeft += 2;
                        if (Led == StructLed.Amarelo) newP.BackColor = Color.Yellow;
                        if (Led == StructLed.desligado) newP.BackColor = Color.Silver;
                        if (Led == StructLed.Verde) newP.BackColor = Color.Green;
                        if (Led == StructLed.Vermelho && this.sTipo=="V") newP.BackColor = Color.Red;
                        // Only this wrap branch checks sTipo. Here red is drawn as Salmon when
                        // sTipo is not "V".
                        if (Led == StructLed.Vermelho && this.sTipo != "V") newP.BackColor = Color.Salmon;
                        if (Led == StructLed.Indefinido) {
                            newP.BackColor = Color.Transparent;
                            lblTempo.Visible = false;
                        }
                        pgb = newP;
                        LedOld = Led;
                        pgb.Left = iLeft;
                        pgb.Width = 2;
                        // After a wrap bFinal stays true until the next call resets it.
                        bFinal = true;
                    }
                    lblTempo.Text = (pgb.Width / 2).ToString();
                    lblTempo.Left = iLeft;
                }
            }
        }
        private void UserBarra_Load(object sender, EventArgs e) {
            LedOld = StructLed.Indefinido;
            createLabel();
            // Only this first label is centred vertically. Labels recreated later keep the Top of
            // 10 from their initializer.
            lblTempo.Top = (this.Height - lblTempo.Height) / 2;
        }
        private void createLabel() {
            lblTempo = new System.Windows.Forms.Label() {
                AutoSize = true,
                Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                Location = new System.Drawing.Point(0, 10),
                Name = "lblTempo",
                Size = new System.Drawing.Size(23, 12),
                TabIndex = 0,
                Text = "000",
                TextAlign = System.Drawing.ContentAlignment.MiddleLeft
            };
            this.Controls.Add(lblTempo);
        }
        #region Component Designer generated code
        private delegate void DelegF(StructLed iLED, string sTempo);
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // UserBarraATMC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UserBarraATMC";
            this.Size = new System.Drawing.Size(239, 40);
            this.Load += new System.EventHandler(this.UserBarra_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
