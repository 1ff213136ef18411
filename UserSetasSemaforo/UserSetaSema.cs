/*
 * Draws one signal group as an arrow (vehicles) or a narrow bar (pedestrians), filled with the
 * current light color, with the group name above and an optional time below. LED may be called
 * from any thread: it updates the status text at once and hands the drawing to the UI thread.
 * gravaXY and lerPosicao save and restore the control's location under a key built from the
 * controller and group, either in the viewer's XML data set or in the user's registry.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace UserSetasSemaforo {
    public class UserSetaSema : UserControl {
        #region Estrutura

        // Os visualizadores usam dois conjuntos de nomes para as mesmas cores.
        public enum StructLed {
            off = 0,
            REQUERIDO = 0,
            red = 1,
            VERMELHO = 1,
            yellow = 2,
            AMARELO = 2,
            green = 3,
            VERDE = 3
        }
        #endregion

        public UserSetaSema() {
            InitializeComponent();
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }
        public Label lblGrupo;
        private Label lblTempo;
        private StructLed Led = StructLed.off;
        public string sControlador = "";
        public string sGrupo = "";
        /// <summary>
        /// One digit each for red, yellow and green: yellow gives "010", and off gives "000".
        /// </summary>
        public string sStatus = "000";
        public string sTempoF = "000";
        public string sTipo = "V";//pode ser Veiculo V ou Pedestre P.
        public string sXMLArquivo = "";
        public DataSet dtsXML = null;

        /// <summary>
        /// BeginInvoke does not wait, so setCor may run after LED returns, while sStatus and
        /// sTempoF are already updated.
        /// </summary>
        public void LED(StructLed iLED, string sTempo = "000") {
            sStatus = iLED == StructLed.red ? "100" : iLED == StructLed.yellow ? "010" : iLED == StructLed.green ? "001" : "000";
            sTempoF = sTempo;
            if (this.InvokeRequired) this.BeginInvoke(new DelegF(setCor), iLED, sTempo); else setCor(iLED, sTempo);
        }

        public void setCor(StructLed iLED, string sTempo) {
            Led = iLED;
            // "000" means no time, so the label is cleared.
            lblTempo.Text = sTempo == "000" ? "" : sTempo;
            Invalidate();
        }

        public Color corLed() {
            // A red pedestrian light is drawn in Salmon instead of Red.
            if (Led == StructLed.red) return sTipo == "V" ? Color.Red : Color.Salmon;
            if (Led == StructLed.yellow) return Color.Yellow;
            if (Led == StructLed.green) return Color.Lime;
            return Color.DimGray;
        }

        /// <summary>
        /// With a 60x60 control and lblGrupo ending at 12, iLarg is 52 and iAlt is 44. The
        /// pedestrian bar is then x=17, width 26, y 12 to 56. The arrow tip is at (30,12), the head
        /// reaches (4,34) and (56,34), and the shaft spans x=21 to 38 down to 56.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            int iTopo = lblGrupo.Bottom;
            int iLarg = Width - 8, iAlt = Height - iTopo - 4;
            using (SolidBrush br = new SolidBrush(corLed())) {
                if (sTipo == "P")
                    e.Graphics.FillRectangle(br, 4 + iLarg / 4, iTopo, iLarg / 2, iAlt);
                else
                    e.Graphics.FillPolygon(br, new Point[] {
                        new Point(Width / 2, iTopo), new Point(Width - 4, iTopo + iAlt / 2), new Point(4 + iLarg * 2 / 3, iTopo + iAlt / 2),
                        new Point(4 + iLarg * 2 / 3, iTopo + iAlt), new Point(4 + iLarg / 3, iTopo + iAlt), new Point(4 + iLarg / 3, iTopo + iAlt / 2),
                        new Point(4, iTopo + iAlt / 2) });
            }
        }

        // Posição guardada como "x,y": no arquivo XML do visualizador (coluna Pos<controlador><grupo>
        // da tabela Parametros) ou, sem arquivo, no registro do usuário.
        private string sChave() {
            // Controller C1 with group G01 gives the key PosC1G01.
            return "Pos" + sControlador + sGrupo;
        }

        /// <summary>
        /// With a data set, the key column is added to the second table if it is missing and set in
        /// its first row. The whole data set is then rewritten to sXMLArquivo with its schema, so
        /// that table needs at least one row.
        /// </summary>
        public void gravaXY(int iLeft, int iTop) {
            string sXY = iLeft.ToString() + "," + iTop.ToString();
            if (dtsXML != null) {
                if (!dtsXML.Tables[1].Columns.Contains(sChave())) dtsXML.Tables[1].Columns.Add(sChave());
                dtsXML.Tables[1].Rows[0][sChave()] = sXY;
                dtsXML.WriteXml(sXMLArquivo, XmlWriteMode.WriteSchema);
            }
            else
                using (RegistryKey rk = Registry.CurrentUser.CreateSubKey("Software\\ProgramadorBBB\\Emulador"))
                    rk.SetValue(sChave(), sXY);
        }

        /// <summary>
        /// CreateSubKey creates the registry key even when only reading. A missing or empty value
        /// leaves Location unchanged.
        /// </summary>
        public void lerPosicao() {
            string sXY = null;
            if (dtsXML != null) {
                if (dtsXML.Tables.Count > 1 && dtsXML.Tables[1].Columns.Contains(sChave())) sXY = dtsXML.Tables[1].Rows[0][sChave()].ToString();
            }
            else
                using (RegistryKey rk = Registry.CurrentUser.CreateSubKey("Software\\ProgramadorBBB\\Emulador"))
                    sXY = (string)rk.GetValue(sChave(), null);
            if (string.IsNullOrEmpty(sXY)) return;
            // "120,45" gives Location (120,45); text that is not two integers separated by a comma
            // throws.
            this.Location = new Point(Convert.ToInt32(sXY.Split(',')[0]), Convert.ToInt32(sXY.Split(',')[1]));
        }

        #region Component Designer generated code
        /// <summary>
        /// Signature used to marshal setCor to the UI thread.
        /// </summary>
        private delegate void DelegF(StructLed iLED, string sTempo);
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// OnPaint starts drawing at lblGrupo's bottom, so a change to that label's height moves
        /// the light.
        /// </summary>
        private void InitializeComponent() {
            this.lblGrupo = new System.Windows.Forms.Label();
            this.lblTempo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblGrupo
            // 
            this.lblGrupo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGrupo.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold);
            this.lblGrupo.Name = "lblGrupo";
            this.lblGrupo.Size = new System.Drawing.Size(60, 12);
            this.lblGrupo.Text = "G00";
            this.lblGrupo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTempo
            // 
            this.lblTempo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblTempo.BackColor = System.Drawing.Color.Transparent;
            this.lblTempo.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold);
            this.lblTempo.Name = "lblTempo";
            this.lblTempo.Size = new System.Drawing.Size(60, 12);
            this.lblTempo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UserSetaSema
            // 
            this.Controls.Add(this.lblTempo);
            this.Controls.Add(this.lblGrupo);
            this.Name = "UserSetaSema";
            this.Size = new System.Drawing.Size(60, 60);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
