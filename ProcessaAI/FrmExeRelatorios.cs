/*
 * Shows a browsable list of report definitions, builds input controls for up to six parameters of
 * the selected report, and runs that report. Load opens two data-access objects, fills bdsDados
 * from PPSelRelatorios and binds hidden labels to the columns of the current row. Each position
 * change rebuilds the parameter panel from those label texts. btnPrint reads the panel's controls
 * back in the order they were added, turns them into a quoted argument list, runs the report's
 * procedure on the second connection and passes the result and the .rpt path to csCrystal.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassDados;
using ClassGenerica;
using Messagens;
using System.IO;

namespace ProcessaAI
{
    public class FrmExeRelatorios : Form
    {
       
        /// <summary>
        /// Main data-access object; it reads the report list and is handed to FrmCadRelatorios.
        /// Load builds it from the Servidor-SQL and Banco-SQL settings only when the caller has not
        /// already set it.
        /// </summary>
        public ClasseDml cmdBd;
       
        /// <summary>
        /// Report data-access object, built from the Banco-Rpt setting when null. It runs both the
        /// combo-list procedures and the report procedure.
        /// </summary>
        public ClasseDml cmdBd2;
        /// <summary>
        /// Built in Load from cmdBd's connection string.
        /// </summary>
        public System.Data.SqlClient.SqlConnection Connection;
        private GroupBox groupBox3;
        private GroupBox gpDado;
        /// <summary>
        /// Holds only the controls created for the current report's parameters; btnPrint relies on
        /// their order.
        /// </summary>
        private GroupBox gpb;
        private Button btnUltimo;
        private Button bntProximo;
        private Button btnAnterior;
        private Button btnPrimeiro;
        private DataGridView dtgDados;
        private TextBox MemObs;
        public Label lblId;
        /// <summary>
        /// This label and the Tam, DesParametro, Proc and L labels below are bound to the current
        /// row in Load. For each of the six parameters they carry the type code, width,
        /// description, list procedure and caption that carregaParam reads from their Text.
        /// </summary>
        private Label DomParam1;
        private Label DomParam6;
        private Label DomParam5;
        private Label DomParam4;
        private Label DomParam3;
        private Label DomParam2;
        private Label Tam6;
        private Label Tam5;
        private Label Tam4;
        private Label Tam3;
        private Label Tam2;
        private Label Tam1;
        private Label DesParametro6;
        private Label DesParametro5;
        private Label DesParametro4;
        private Label DesParametro3;
        private Label DesParametro2;
        private Label DesParametro1;
        private Label Proc6;
        private Label Proc5;
        private Label Proc4;
        private Label Proc3;
        private Label Proc2;
        private Label Proc1;
        private Button btnPrint;
        private Label L1;
        private Label L2;
        private Label L3;
        private Label L4;
        private Label L6;
        private Label L5;
        /// <summary>
        /// Bound to NomReport, the .rpt file name without extension, which btnPrint uses.
        /// </summary>
        private Label lblRpt;
        /// <summary>
        /// Bound to NomProcedureR, the procedure whose result feeds the report; when empty,
        /// btnPrint skips the query.
        /// </summary>
        private Label NomProcedureR;
        private Button button1;
        public bool bAdmin = false;
        public string sTitulo = "Cadastro";
        /// <summary>
        /// Set by NomCliente_Enter to the name of the text box that last got focus.
        /// </summary>
        private string sPes = "NomCliente";
        private ClsMessagens Clmsg = new ClsMessagens();
        public bool bStart = false;
        /// <summary>
        /// Passed to the report engine as the user code.
        /// </summary>
        public string sCodUsr = "1";
        private Color clr1 = Color.FromArgb(88, 128, 180);
        private RotinasFormWindows cmfw = new RotinasFormWindows();
        private RotinaGenerica rGen = new RotinaGenerica();
        /// <summary>
        /// Read by MudaCor; both start false.
        /// </summary>
        private bool bNovo = false;
        private bool bAlte = false;
        /// <summary>
        /// Filled in Load only when cmdBd2 is created there and passed to csCrystal. If the caller
        /// supplies cmdBd2, whatever the caller set here is used.
        /// </summary>
        public string sServidorSql = "";
        public string sBancoSql = "";
        private IContainer components = null;

        public FrmExeRelatorios()
        {
            InitializeComponent();
        }
 
        /// <summary>
        /// Its current row drives every bound label, so moving it changes the whole parameter
        /// panel.
        /// </summary>
        private BindingSource bdsDados = new BindingSource();
        /// <summary>
        /// Set to true by the closing handlers.
        /// </summary>
        public bool bEncerrado = false;
        
        /// <summary>
        /// A missing AppSettings key makes ToString throw on null, so Load fails before any binding
        /// is made.
        /// </summary>
        private void FrmComerciais_Load(object sender, EventArgs e)
        {
            if (cmdBd == null)
            {
                cmdBd = new ClassDados.ClasseDml();
                cmdBd.fechaConn();
                string sServidor = System.Configuration.ConfigurationManager.AppSettings["Servidor-SQL"].ToString();
                string sBanco = System.Configuration.ConfigurationManager.AppSettings["Banco-SQL"].ToString();
                cmdBd.sqlConnectionString = "Data Source=" + sServidor + ";Initial Catalog=" + sBanco + ";Persist Security Info=True;Password=<db-password>;User ID=<db-user>";
                cmdBd.abreConn();
            }
            if (cmdBd2 == null)
            {
                cmdBd2 = new ClassDados.ClasseDml();
                sServidorSql = System.Configuration.ConfigurationManager.AppSettings["Servidor-Sql"].ToString();
                sBancoSql = System.Configuration.ConfigurationManager.AppSettings["Banco-Rpt"].ToString();
                cmdBd2.sqlConnectionString = "Data Source=" + sServidorSql + ";Initial Catalog=" + sBancoSql + ";Persist Security Info=True;Password=<db-password>;User ID=<db-user>";
                cmdBd2.abreConn();
            }

            // Images are loaded relative to the working directory. A missing file ends this single
            // try, so later images keep their designer values and the error is ignored.
            try
            {
                this.BackgroundImage = new Bitmap(".\\btn\\FundoC.png");
                btnPrimeiro.Image = new Bitmap(".\\btn\\Primeiro.png");
                btnUltimo.Image = new Bitmap(".\\btn\\Ultimo.png");
                btnPrimeiro.Image = new Bitmap(".\\btn\\Primeiro.png");
                bntProximo.Image = new Bitmap(".\\btn\\Proximo.png");
                btnAnterior.Image = new Bitmap(".\\btn\\Anterior.png");
            }
            catch { }

            // Replaces the caption set in InitializeComponent.
            this.Text = sTitulo;

            this.Connection = new System.Data.SqlClient.SqlConnection(cmdBd.sqlConnectionString);

            // An empty argument string runs the procedure without parameters. On an error,
            // updatBds shows a message and the bindings below are made against an empty source.
            updatBds(ref bdsDados, "PPSelRelatorios", "");
            cmfw.CriaGrid(ref dtgDados, "Relatórios", "DesRelatorio", 450);
            // Each setLista call below ties a control's Text to the named column of bdsDados.
            // carregaParam needs these bindings in place before it reads the labels.
            cmfw.setLista(ref lblId, "Text", ref bdsDados, "CodRelatorio");
            cmfw.setLista(ref MemObs, "Text", ref bdsDados, "MemObs");
            cmfw.setLista(ref lblRpt, "Text", ref bdsDados, "NomReport");
            cmfw.setLista(ref DomParam1, "Text", ref bdsDados, "DomParam1");
            cmfw.setLista(ref DomParam2, "Text", ref bdsDados, "DomParam2");
            cmfw.setLista(ref DomParam3, "Text", ref bdsDados, "DomParam3");
            cmfw.setLista(ref DomParam4, "Text", ref bdsDados, "DomParam4");
            cmfw.setLista(ref DomParam5, "Text", ref bdsDados, "DomParam5");
            cmfw.setLista(ref DomParam6, "Text", ref bdsDados, "DomParam6");
            cmfw.setLista(ref Tam1, "Text", ref bdsDados, "Tam1");
            cmfw.setLista(ref Tam2, "Text", ref bdsDados, "Tam2");
            cmfw.setLista(ref Tam3, "Text", ref bdsDados, "Tam3");
            cmfw.setLista(ref Tam4, "Text", ref bdsDados, "Tam4");
            cmfw.setLista(ref Tam5, "Text", ref bdsDados, "Tam5");
            cmfw.setLista(ref Tam6, "Text", ref bdsDados, "Tam6");
            cmfw.setLista(ref DesParametro1, "Text", ref bdsDados, "DesParametro1");
            cmfw.setLista(ref DesParametro2, "Text", ref bdsDados, "DesParametro2");
            cmfw.setLista(ref DesParametro3, "Text", ref bdsDados, "DesParametro3");
            cmfw.setLista(ref DesParametro4, "Text", ref bdsDados, "DesParametro4");
            cmfw.setLista(ref DesParametro5, "Text", ref bdsDados, "DesParametro5");
            cmfw.setLista(ref DesParametro6, "Text", ref bdsDados, "DesParametro6");
            cmfw.setLista(ref Proc1, "Text", ref bdsDados, "Proc1");
            cmfw.setLista(ref Proc2, "Text", ref bdsDados, "Proc2");
            cmfw.setLista(ref Proc3, "Text", ref bdsDados, "Proc3");
            cmfw.setLista(ref Proc4, "Text", ref bdsDados, "Proc4");
            cmfw.setLista(ref Proc5, "Text", ref bdsDados, "Proc5");
            cmfw.setLista(ref Proc6, "Text", ref bdsDados, "Proc6");
            cmfw.setLista(ref L1, "Text", ref bdsDados, "LabelParam1");
            cmfw.setLista(ref L2, "Text", ref bdsDados, "LabelParam2");
            cmfw.setLista(ref L3, "Text", ref bdsDados, "LabelParam3");
            cmfw.setLista(ref L4, "Text", ref bdsDados, "LabelParam4");
            cmfw.setLista(ref L5, "Text", ref bdsDados, "LabelParam5");
            cmfw.setLista(ref L6, "Text", ref bdsDados, "LabelParam6");
            cmfw.setLista(ref NomProcedureR, "Text", ref bdsDados, "NomProcedureR");
            // Without this, the grid would add a column for every field in the data set.
            dtgDados.AutoGenerateColumns = false;
            dtgDados.DataSource = bdsDados;
            // The handler is attached to the currency manager after all bindings exist, so it runs
            // after they fill the hidden labels (Mono raises bdsDados.PositionChanged before them).
            bdsDados.CurrencyManager.PositionChanged += new EventHandler(bdsDados_PositionChanged);
            // Called directly because no position change occurs at load; this builds the panel for
            // the first row.
            bdsDados_PositionChanged(sender, e);
        }

        /// <summary>
        /// Clearing first keeps btnPrint from reading controls left over from the previously
        /// selected report.
        /// </summary>
        private void bdsDados_PositionChanged(object sender, EventArgs e)
        {
            gpb.Controls.Clear();
            carregaParam();
        }

        /// <summary>
        /// Reads the six label sets in order. The widths go through Convert.ToInt16, so a
        /// non-numeric Tam label (its designer text is "T") throws and the catch skips that
        /// parameter and every later one. Start values Left 0 and Top -10 make the first control
        /// land at (20, 35).
        /// </summary>
        private void carregaParam()
        {
            try
            {
                int Left = 0;
                int Top = -10;
                criaParam(DomParam1.Text, L1.Text, Convert.ToInt16(Tam1.Text), ref Left, ref Top, Proc1.Text);
                criaParam(DomParam2.Text, L2.Text, Convert.ToInt16(Tam2.Text), ref Left, ref Top, Proc2.Text);
                criaParam(DomParam3.Text, L3.Text, Convert.ToInt16(Tam3.Text), ref Left, ref Top, Proc3.Text);
                criaParam(DomParam4.Text, L4.Text, Convert.ToInt16(Tam4.Text), ref Left, ref Top, Proc4.Text);
                criaParam(DomParam5.Text, L5.Text, Convert.ToInt16(Tam5.Text), ref Left, ref Top, Proc5.Text);
                criaParam(DomParam6.Text, L6.Text, Convert.ToInt16(Tam6.Text), ref Left, ref Top, Proc6.Text);
            }
            catch { }
        }

        /// <summary>
        /// sParam "X" creates nothing. "D" creates a date picker, "A" a text box, and "E", "L", "P"
        /// or "V" a combo box. Any other code gets only its caption label. Left and Top are carried
        /// between calls to lay out two controls per row.
        /// </summary>
        private void criaParam(string sParam, string sLabel, int iTam, ref int Left, ref int Top, string sProc)
        {
            try
            {
                if (sParam != "X")
                {
                    // Replaces the passed width with Tam1's, so every control here is sized from
                    // the first parameter's width.
                    iTam = Convert.ToInt16(Tam1.Text);
                    // Layout trace with Tam1 = 150. Call 1: Left 0 becomes 20 and Top becomes 35.
                    // Call 2: Left is 20, so it becomes 20 + 150 + 20 = 190 and Top stays 35. Call
                    // 3: Left is 190, so it resets to 20 and Top becomes 80.
                    if (Left == 20) Left = Left + (iTam + 20);
                    else
                    {
                        Left = 20;
                        Top = Top + 45;
                    }
                    Label Labe = new Label();
                    gpb.Controls.Add(Labe);
                    // The caption sits 15 pixels above its input control.
                    Labe.Location = new System.Drawing.Point(Left, Top - 15);
                    Labe.AutoSize = true;
                    Labe.Text = sLabel;
                    if (sParam == "D")
                    {
                        DateTimePicker dtp = new DateTimePicker();
                        gpb.Controls.Add(dtp);
                        dtp.Location = new System.Drawing.Point(Left, Top);
                        dtp.Size = new System.Drawing.Size(iTam, 26);
                    }
                    if (sParam == "A")
                    {
                        TextBox tb = new TextBox();
                        gpb.Controls.Add(tb);
                        tb.Location = new System.Drawing.Point(Left, Top);
                        tb.Size = new System.Drawing.Size(iTam, 26);
                    }
                    if (sParam == "E" || sParam == "L" || sParam == "P" || sParam=="V")
                    {
                        ComboBox cbo = new ComboBox();
                        // The list procedure runs on cmdBd2 with no arguments and must return
                        // Display and Value columns. With no procedure, the combo has no items and
                        // takes typed text.
                        if (sProc != "")
                        {
                            DataSet dscbo = cmdBd2.Excsel(sProc, "");
                            cbo.DataSource = dscbo.Tables[0];
                            cbo.DisplayMember = "Display";
                            cbo.ValueMember = "Value";
                        }
                        gpb.Controls.Add(cbo);
                        cbo.Location = new System.Drawing.Point(Left, Top);
                        cbo.Size = new System.Drawing.Size(iTam, 26);
                    }
                }
            }
            catch (Exception x) { MessageBox.Show("Erro: \r\n" + x.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        /// <summary>
        /// The combo turns yellow and the grid is locked only when an existing row is being changed
        /// (bAlte without bNovo); otherwise the combo is white and the grid is enabled.
        /// </summary>
        private void MudaCor(ref ComboBox cbo)
        {
            cbo.BackColor = Color.White;
            if (!bNovo && bAlte)
            {
                cbo.BackColor = Color.Yellow;
                dtgDados.Enabled = false;
            }
            else
                dtgDados.Enabled = true;
        }

        /// <summary>
        /// Each move raises PositionChanged, which rebuilds the parameter panel.
        /// </summary>
        private void btnPrimeiro_Click(object sender, EventArgs e)
        {
            bdsDados.MoveFirst();
        }

        private void btnAnterior_Click(object sender, EventArgs e)
        {
            bdsDados.MovePrevious();
        }

        private void bntProximo_Click(object sender, EventArgs e)
        {
            bdsDados.MoveNext();
        }

        private void btnUltimo_Click(object sender, EventArgs e)
        {
            bdsDados.MoveLast();
        }

        /// <summary>
        /// Accepts the Keys values for top-row digits (48–57), numeric keypad digits (96–105),
        /// Backspace (8) and Delete (46).
        /// </summary>
        private bool IsNumeric(int Val)
        {
            if ((Val >= 96 && Val <= 105) || (Val >= 48 && Val <= 57) || Val == 8 || Val == 46)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Runs sProc on cmdBd and binds binds to the first table of the result. A null SError
        /// counts as success. An exception returns false without any message.
        /// </summary>
        public bool updatBds(ref BindingSource binds, string sProc, string sParam)
        {
            try
            {
                DataSet ds = cmdBd.Excsel(sProc, sParam);
                if (cmdBd.SError == null)
                {
                    binds.DataSource = ds;
                    binds.DataMember = ds.Tables[0].TableName;
                    return true;
                }
                else
                {
                    MessageBox.Show(cmdBd.SError, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch (Exception e) { string sErr = e.Message; return false; }
        }

        private void validaText2(object sender, KeyEventArgs e)
        {

        }

        private void FrmProgramas_FormClosing(object sender, FormClosingEventArgs e)
        {
            bEncerrado = true;
        }

        /// <summary>
        /// Shared hover handler for the navigation buttons, wired in InitializeComponent.
        /// </summary>
        private void btnPrimeiro_MouseEnter(object sender, EventArgs e)
        {
            ((Button)sender).BackColor = Color.Red;
            ((Button)sender).Cursor = Cursors.Hand;
        }

        private void btnPrimeiro_MouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackColor = Color.Transparent;
            ((Button)sender).Cursor = Cursors.Default;
        }

        private void FrmComerciais_FormClosing(object sender, FormClosingEventArgs e)
        {
            bEncerrado = true;
        }

        /// <summary>
        /// MaskedTextBox is tested first because its type name also contains "TextBox".
        /// </summary>
        private void NomCliente_Enter(object sender, EventArgs e)
        {
            string sControl = sender.GetType().ToString();
            if (sControl.Contains("MaskedTextBox")) sPes = ((MaskedTextBox)sender).Name;
            else
            {
                if (sControl.Contains("TextBox")) sPes = ((TextBox)sender).Name;
            }
        }

        /// <summary>
        /// Drops every key character for which char.IsNumber is false.
        /// </summary>
        private void NumTamanho_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsNumber(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void lblId_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A missing or unreadable Xml setting leaves bXml false.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            bool bXml = false;
             try
            {
                bXml = (System.Configuration.ConfigurationManager.AppSettings["Xml"].ToString().ToLower() == "true");
             }
             catch { }
            ClassCrystalVs2010.csCrystal cs = new ClassCrystalVs2010.csCrystal();
            // Seven slots, all empty strings, so unused parameters never hold null.
            string[] param = new string[7];
            for (int i = 0; i <= 6; i++)
                param[i] = "";
            // j counts the non-label controls in gpb in the order they were added, so values are
            // packed without gaps. For codes X, D, A, param[0] is the date and param[1] is the
            // text.
            int j = -1;
            foreach (object control in gpb.Controls)
            {
                string sTyp = control.GetType().ToString();
                if (!sTyp.Contains("Label"))
                {
                    j += 1;
                    string sVal = "";
                    if (sTyp.Contains("DateTimePicker"))
                        sVal = string.Format("{0:yyyy-MM-dd}", ((DateTimePicker)control).Value);

                    if (sTyp.Contains("ComboBox"))
                    {
                        // SelectedValue is null when the combo has no data source, so the typed
                        // text is used instead.
                        if (((ComboBox)control).SelectedValue == null)
                            sVal = ((ComboBox)control).Text;
                        else
                            sVal = ((ComboBox)control).SelectedValue.ToString();
                    }

                    if (sTyp.Contains("TextBox"))
                        sVal = ((TextBox)control).Text;
                    param[j] = sVal;
                }
            }
            string sCodRelatorio = param[0];
            cs.sParam1 = param[0];
            cs.sParam2 = param[1];
            cs.sParam3 = param[2];
            cs.sParam4 = param[3];
            cs.sParam5 = param[4];
            cs.sParam6 = param[5];
            cs.sServidorSql = sServidorSql;
            cs.sBancoSql = sBancoSql;
            cs.sCodUsr = sCodUsr;
            cs.sUsr = "<report-user>";
            cs.sPwd = "<report-password>";
            cs.bXML = bXml;
            string sParams = "";
            // Only slots 0..j are emitted. If no inputs were created, j stays -1 and sParams is
            // empty. For values "5", "" and "A", the result is '5',NULL,'A'.
            for (int x = 0; x < 7; x++)
            {
                if (x <= j)
                {
                    if (sParams != "") sParams = sParams + ",";
                    // Each non-empty value is quoted and its single quotes doubled, so O'Neil
                    // becomes 'O''Neil'. Empty values are passed as NULL so every later value
                    // keeps its place in the procedure call.
                    sParams = sParams + (param[x] == "" ? "NULL" : "'" + param[x].Replace("'", "''") + "'");
                }
            }
            //Consulta
            DataSet dsRpt = new DataSet();
            // A message window stays open while the query runs on cmdBd2. Without a procedure, the
            // report gets an empty DataSet.
            if (NomProcedureR.Text != "")
            {
                Clmsg = new ClsMessagens();
                Clmsg.frmM.sMsg2 = "Consultado Base Dados";
                Clmsg.frmM.Refresh();
                dsRpt = cmdBd2.Excsel(NomProcedureR.Text, sParams);
                Clmsg.frmM.Close();
            } 
            // The report path is built from the executable's folder, for example folder\App.exe
            // becomes folder\Rpt\Name.rpt with Name from lblRpt.
            string caminho = Application.ExecutablePath;
            string NomeExe = Path.GetFileName(caminho);
            caminho = caminho.Replace(NomeExe, "") +  "Rpt\\" + lblRpt.Text + ".rpt";
            string sErrRpt = cs.excRpt(caminho, dsRpt, null, true);
        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Opens the report register modally, sharing this form's cmdBd.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FrmCadRelatorios Frm = new FrmCadRelatorios();
            Frm.cmdBd = cmdBd;
            Frm.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The "P" and "T" texts on the hidden labels are overwritten by the
        /// bindings made in Load, and the caption set here is replaced by sTitulo.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmExeRelatorios));
            this.groupBox3 = new GroupBox();
            this.btnPrint = new Button();
            this.btnUltimo = new Button();
            this.bntProximo = new Button();
            this.btnAnterior = new Button();
            this.btnPrimeiro = new Button();
            this.gpDado = new GroupBox();
            this.MemObs = new TextBox();
            this.L1 = new Label();
            this.L2 = new Label();
            this.L3 = new Label();
            this.L4 = new Label();
            this.L6 = new Label();
            this.L5 = new Label();
            this.Tam6 = new Label();
            this.Tam5 = new Label();
            this.Proc6 = new Label();
            this.Tam4 = new Label();
            this.dtgDados = new DataGridView();
            this.Tam3 = new Label();
            this.Proc5 = new Label();
            this.Tam2 = new Label();
            this.Proc4 = new Label();
            this.Tam1 = new Label();
            this.DesParametro1 = new Label();
            this.DomParam6 = new Label();
            this.Proc3 = new Label();
            this.DesParametro2 = new Label();
            this.DomParam5 = new Label();
            this.Proc2 = new Label();
            this.DesParametro3 = new Label();
            this.DomParam4 = new Label();
            this.Proc1 = new Label();
            this.DesParametro4 = new Label();
            this.DomParam3 = new Label();
            this.DesParametro6 = new Label();
            this.DesParametro5 = new Label();
            this.DomParam2 = new Label();
            this.DomParam1 = new Label();
            this.lblId = new Label();
            this.gpb = new GroupBox();
            this.lblRpt = new Label();
            this.NomProcedureR = new Label();
            this.button1 = new Button();
            this.groupBox3.SuspendLayout();
            this.gpDado.SuspendLayout();
            ((ISupportInitialize)(this.dtgDados)).BeginInit();
            this.SuspendLayout();
            // groupBox3
            this.groupBox3.BackColor = Color.Transparent;
            this.groupBox3.Controls.Add(this.button1);
            this.groupBox3.Controls.Add(this.btnPrint);
            this.groupBox3.Controls.Add(this.btnUltimo);
            this.groupBox3.Controls.Add(this.bntProximo);
            this.groupBox3.Controls.Add(this.btnAnterior);
            this.groupBox3.Controls.Add(this.btnPrimeiro);
            this.groupBox3.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new Point(6, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(762, 61);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            // btnPrint
            this.btnPrint.BackColor = Color.Transparent;
            this.btnPrint.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnPrint.FlatAppearance.MouseDownBackColor = Color.FromArgb(192, 255, 255);
            this.btnPrint.FlatStyle = FlatStyle.Flat;
            this.btnPrint.Font = new Font("Calibri", 13.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.ForeColor = Color.White;
            this.btnPrint.Image = ((Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.ImageAlign = ContentAlignment.MiddleRight;
            this.btnPrint.Location = new Point(638, 12);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(118, 44);
            this.btnPrint.TabIndex = 8;
            this.btnPrint.Text = "&Imprimir";
            this.btnPrint.TextAlign = ContentAlignment.MiddleLeft;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // btnUltimo
            this.btnUltimo.BackColor = Color.Transparent;
            this.btnUltimo.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnUltimo.FlatAppearance.MouseDownBackColor = Color.FromArgb(192, 255, 255);
            this.btnUltimo.FlatStyle = FlatStyle.Flat;
            this.btnUltimo.Font = new Font("Calibri", 13.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnUltimo.ForeColor = Color.White;
            this.btnUltimo.Image = ((Image)(resources.GetObject("btnUltimo.Image")));
            this.btnUltimo.ImageAlign = ContentAlignment.MiddleRight;
            this.btnUltimo.Location = new Point(380, 12);
            this.btnUltimo.Name = "btnUltimo";
            this.btnUltimo.Size = new Size(118, 44);
            this.btnUltimo.TabIndex = 7;
            this.btnUltimo.Text = "&Ultimo";
            this.btnUltimo.TextAlign = ContentAlignment.MiddleLeft;
            this.btnUltimo.UseVisualStyleBackColor = false;
            this.btnUltimo.Click += new EventHandler(this.btnUltimo_Click);
            this.btnUltimo.MouseEnter += new EventHandler(this.btnPrimeiro_MouseEnter);
            this.btnUltimo.MouseLeave += new EventHandler(this.btnPrimeiro_MouseLeave);
            // bntProximo
            this.bntProximo.BackColor = Color.Transparent;
            this.bntProximo.BackgroundImageLayout = ImageLayout.Zoom;
            this.bntProximo.FlatAppearance.MouseDownBackColor = Color.FromArgb(192, 255, 255);
            this.bntProximo.FlatStyle = FlatStyle.Flat;
            this.bntProximo.Font = new Font("Calibri", 13.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.bntProximo.ForeColor = Color.White;
            this.bntProximo.Image = ((Image)(resources.GetObject("bntProximo.Image")));
            this.bntProximo.ImageAlign = ContentAlignment.MiddleRight;
            this.bntProximo.Location = new Point(256, 12);
            this.bntProximo.Name = "bntProximo";
            this.bntProximo.Size = new Size(118, 44);
            this.bntProximo.TabIndex = 6;
            this.bntProximo.Text = "&Proximo";
            this.bntProximo.TextAlign = ContentAlignment.MiddleLeft;
            this.bntProximo.UseVisualStyleBackColor = false;
            this.bntProximo.Click += new EventHandler(this.bntProximo_Click);
            this.bntProximo.MouseEnter += new EventHandler(this.btnPrimeiro_MouseEnter);
            this.bntProximo.MouseLeave += new EventHandler(this.btnPrimeiro_MouseLeave);
            // btnAnterior
            this.btnAnterior.AutoEllipsis = true;
            this.btnAnterior.BackColor = Color.Transparent;
            this.btnAnterior.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnAnterior.FlatAppearance.MouseDownBackColor = Color.FromArgb(192, 255, 255);
            this.btnAnterior.FlatStyle = FlatStyle.Flat;
            this.btnAnterior.Font = new Font("Calibri", 13.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnAnterior.ForeColor = Color.White;
            this.btnAnterior.Image = ((Image)(resources.GetObject("btnAnterior.Image")));
            this.btnAnterior.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAnterior.Location = new Point(132, 12);
            this.btnAnterior.Name = "btnAnterior";
            this.btnAnterior.Size = new Size(118, 44);
            this.btnAnterior.TabIndex = 5;
            this.btnAnterior.Text = "&Anterior";
            this.btnAnterior.TextAlign = ContentAlignment.MiddleRight;
            this.btnAnterior.UseVisualStyleBackColor = false;
            this.btnAnterior.Click += new EventHandler(this.btnAnterior_Click);
            this.btnAnterior.MouseEnter += new EventHandler(this.btnPrimeiro_MouseEnter);
            this.btnAnterior.MouseLeave += new EventHandler(this.btnPrimeiro_MouseLeave);
            // btnPrimeiro
            this.btnPrimeiro.AutoEllipsis = true;
            this.btnPrimeiro.BackColor = Color.Transparent;
            this.btnPrimeiro.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnPrimeiro.FlatAppearance.BorderColor = Color.White;
            this.btnPrimeiro.FlatAppearance.MouseDownBackColor = Color.FromArgb(192, 255, 255);
            this.btnPrimeiro.FlatStyle = FlatStyle.Flat;
            this.btnPrimeiro.Font = new Font("Calibri", 13.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnPrimeiro.ForeColor = Color.White;
            this.btnPrimeiro.Image = ((Image)(resources.GetObject("btnPrimeiro.Image")));
            this.btnPrimeiro.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnPrimeiro.Location = new Point(8, 12);
            this.btnPrimeiro.Name = "btnPrimeiro";
            this.btnPrimeiro.Size = new Size(118, 44);
            this.btnPrimeiro.TabIndex = 4;
            this.btnPrimeiro.Text = " &Primeiro";
            this.btnPrimeiro.TextAlign = ContentAlignment.MiddleRight;
            this.btnPrimeiro.UseVisualStyleBackColor = false;
            this.btnPrimeiro.Click += new EventHandler(this.btnPrimeiro_Click);
            this.btnPrimeiro.MouseEnter += new EventHandler(this.btnPrimeiro_MouseEnter);
            this.btnPrimeiro.MouseLeave += new EventHandler(this.btnPrimeiro_MouseLeave);
            // gpDado
            this.gpDado.BackColor = Color.Transparent;
            this.gpDado.Controls.Add(this.dtgDados);
            this.gpDado.Controls.Add(this.MemObs);
            this.gpDado.Controls.Add(this.L1);
            this.gpDado.Controls.Add(this.L2);
            this.gpDado.Controls.Add(this.L3);
            this.gpDado.Controls.Add(this.L4);
            this.gpDado.Controls.Add(this.L6);
            this.gpDado.Controls.Add(this.L5);
            this.gpDado.Controls.Add(this.Tam6);
            this.gpDado.Controls.Add(this.Tam5);
            this.gpDado.Controls.Add(this.Proc6);
            this.gpDado.Controls.Add(this.Tam4);
            this.gpDado.Controls.Add(this.Tam3);
            this.gpDado.Controls.Add(this.Proc5);
            this.gpDado.Controls.Add(this.Tam2);
            this.gpDado.Controls.Add(this.Proc4);
            this.gpDado.Controls.Add(this.Tam1);
            this.gpDado.Controls.Add(this.DesParametro1);
            this.gpDado.Controls.Add(this.DomParam6);
            this.gpDado.Controls.Add(this.Proc3);
            this.gpDado.Controls.Add(this.DesParametro2);
            this.gpDado.Controls.Add(this.DomParam5);
            this.gpDado.Controls.Add(this.Proc2);
            this.gpDado.Controls.Add(this.DesParametro3);
            this.gpDado.Controls.Add(this.DomParam4);
            this.gpDado.Controls.Add(this.Proc1);
            this.gpDado.Controls.Add(this.DesParametro4);
            this.gpDado.Controls.Add(this.DomParam3);
            this.gpDado.Controls.Add(this.DesParametro6);
            this.gpDado.Controls.Add(this.DesParametro5);
            this.gpDado.Controls.Add(this.DomParam2);
            this.gpDado.Controls.Add(this.DomParam1);
            this.gpDado.Controls.Add(this.lblId);
            this.gpDado.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.gpDado.Location = new Point(6, 67);
            this.gpDado.Name = "gpDado";
            this.gpDado.Size = new Size(762, 169);
            this.gpDado.TabIndex = 4;
            this.gpDado.TabStop = false;
            // MemObs
            this.MemObs.CharacterCasing = CharacterCasing.Upper;
            this.MemObs.Location = new Point(503, 11);
            this.MemObs.MaxLength = 500;
            this.MemObs.Multiline = true;
            this.MemObs.Name = "MemObs";
            this.MemObs.ReadOnly = true;
            this.MemObs.Size = new Size(253, 153);
            this.MemObs.TabIndex = 8;
            this.MemObs.Enter += new EventHandler(this.NomCliente_Enter);
            // L1
            this.L1.AutoSize = true;
            this.L1.Location = new Point(418, 53);
            this.L1.Name = "L1";
            this.L1.Size = new Size(13, 14);
            this.L1.TabIndex = 23;
            this.L1.Text = "P";
            // L2
            this.L2.AutoSize = true;
            this.L2.Location = new Point(460, 53);
            this.L2.Name = "L2";
            this.L2.Size = new Size(13, 14);
            this.L2.TabIndex = 24;
            this.L2.Text = "P";
            // L3
            this.L3.AutoSize = true;
            this.L3.Location = new Point(502, 53);
            this.L3.Name = "L3";
            this.L3.Size = new Size(13, 14);
            this.L3.TabIndex = 25;
            this.L3.Text = "P";
            // L4
            this.L4.AutoSize = true;
            this.L4.Location = new Point(544, 53);
            this.L4.Name = "L4";
            this.L4.Size = new Size(13, 14);
            this.L4.TabIndex = 26;
            this.L4.Text = "P";
            // L6
            this.L6.AutoSize = true;
            this.L6.Location = new Point(628, 53);
            this.L6.Name = "L6";
            this.L6.Size = new Size(13, 14);
            this.L6.TabIndex = 28;
            this.L6.Text = "P";
            // L5
            this.L5.AutoSize = true;
            this.L5.Location = new Point(586, 53);
            this.L5.Name = "L5";
            this.L5.Size = new Size(13, 14);
            this.L5.TabIndex = 27;
            this.L5.Text = "P";
            // Tam6
            this.Tam6.AutoSize = true;
            this.Tam6.Location = new Point(628, 135);
            this.Tam6.Name = "Tam6";
            this.Tam6.Size = new Size(13, 14);
            this.Tam6.TabIndex = 16;
            this.Tam6.Text = "T";
            // Tam5
            this.Tam5.AutoSize = true;
            this.Tam5.Location = new Point(586, 135);
            this.Tam5.Name = "Tam5";
            this.Tam5.Size = new Size(13, 14);
            this.Tam5.TabIndex = 15;
            this.Tam5.Text = "T";
            // Proc6
            this.Proc6.AutoSize = true;
            this.Proc6.Location = new Point(628, 108);
            this.Proc6.Name = "Proc6";
            this.Proc6.Size = new Size(13, 14);
            this.Proc6.TabIndex = 22;
            this.Proc6.Text = "P";
            // Tam4
            this.Tam4.AutoSize = true;
            this.Tam4.Location = new Point(544, 135);
            this.Tam4.Name = "Tam4";
            this.Tam4.Size = new Size(13, 14);
            this.Tam4.TabIndex = 14;
            this.Tam4.Text = "T";
            // dtgDados
            this.dtgDados.AllowUserToAddRows = false;
            this.dtgDados.AllowUserToDeleteRows = false;
            this.dtgDados.AllowUserToResizeColumns = false;
            this.dtgDados.AllowUserToResizeRows = false;
            alternatingStyle.BackColor = Color.FromArgb(255, 255, 192);
            this.dtgDados.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.dtgDados.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dtgDados.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgDados.Location = new Point(6, 11);
            this.dtgDados.Name = "dtgDados";
            this.dtgDados.RowHeadersWidth = 25;
            rowsStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.dtgDados.RowsDefaultCellStyle = rowsStyle;
            this.dtgDados.Size = new Size(494, 152);
            this.dtgDados.TabIndex = 10;
            // Tam3
            this.Tam3.AutoSize = true;
            this.Tam3.Location = new Point(502, 135);
            this.Tam3.Name = "Tam3";
            this.Tam3.Size = new Size(13, 14);
            this.Tam3.TabIndex = 13;
            this.Tam3.Text = "T";
            // Proc5
            this.Proc5.AutoSize = true;
            this.Proc5.Location = new Point(586, 108);
            this.Proc5.Name = "Proc5";
            this.Proc5.Size = new Size(13, 14);
            this.Proc5.TabIndex = 21;
            this.Proc5.Text = "P";
            // Tam2
            this.Tam2.AutoSize = true;
            this.Tam2.Location = new Point(460, 135);
            this.Tam2.Name = "Tam2";
            this.Tam2.Size = new Size(13, 14);
            this.Tam2.TabIndex = 12;
            this.Tam2.Text = "T";
            // Proc4
            this.Proc4.AutoSize = true;
            this.Proc4.Location = new Point(544, 108);
            this.Proc4.Name = "Proc4";
            this.Proc4.Size = new Size(13, 14);
            this.Proc4.TabIndex = 20;
            this.Proc4.Text = "P";
            // Tam1
            this.Tam1.AutoSize = true;
            this.Tam1.Location = new Point(418, 135);
            this.Tam1.Name = "Tam1";
            this.Tam1.Size = new Size(13, 14);
            this.Tam1.TabIndex = 11;
            this.Tam1.Text = "T";
            // DesParametro1
            this.DesParametro1.AutoSize = true;
            this.DesParametro1.Location = new Point(418, 80);
            this.DesParametro1.Name = "DesParametro1";
            this.DesParametro1.Size = new Size(13, 14);
            this.DesParametro1.TabIndex = 11;
            this.DesParametro1.Text = "P";
            // DomParam6
            this.DomParam6.AutoSize = true;
            this.DomParam6.Location = new Point(628, 122);
            this.DomParam6.Name = "DomParam6";
            this.DomParam6.Size = new Size(13, 14);
            this.DomParam6.TabIndex = 10;
            this.DomParam6.Text = "P";
            // Proc3
            this.Proc3.AutoSize = true;
            this.Proc3.Location = new Point(502, 108);
            this.Proc3.Name = "Proc3";
            this.Proc3.Size = new Size(13, 14);
            this.Proc3.TabIndex = 19;
            this.Proc3.Text = "P";
            // DesParametro2
            this.DesParametro2.AutoSize = true;
            this.DesParametro2.Location = new Point(460, 80);
            this.DesParametro2.Name = "DesParametro2";
            this.DesParametro2.Size = new Size(13, 14);
            this.DesParametro2.TabIndex = 12;
            this.DesParametro2.Text = "P";
            // DomParam5
            this.DomParam5.AutoSize = true;
            this.DomParam5.Location = new Point(586, 122);
            this.DomParam5.Name = "DomParam5";
            this.DomParam5.Size = new Size(13, 14);
            this.DomParam5.TabIndex = 9;
            this.DomParam5.Text = "P";
            // Proc2
            this.Proc2.AutoSize = true;
            this.Proc2.Location = new Point(460, 108);
            this.Proc2.Name = "Proc2";
            this.Proc2.Size = new Size(13, 14);
            this.Proc2.TabIndex = 18;
            this.Proc2.Text = "P";
            // DesParametro3
            this.DesParametro3.AutoSize = true;
            this.DesParametro3.Location = new Point(502, 80);
            this.DesParametro3.Name = "DesParametro3";
            this.DesParametro3.Size = new Size(13, 14);
            this.DesParametro3.TabIndex = 13;
            this.DesParametro3.Text = "P";
            // DomParam4
            this.DomParam4.AutoSize = true;
            this.DomParam4.Location = new Point(544, 122);
            this.DomParam4.Name = "DomParam4";
            this.DomParam4.Size = new Size(13, 14);
            this.DomParam4.TabIndex = 8;
            this.DomParam4.Text = "P";
            // Proc1
            this.Proc1.AutoSize = true;
            this.Proc1.Location = new Point(418, 108);
            this.Proc1.Name = "Proc1";
            this.Proc1.Size = new Size(13, 14);
            this.Proc1.TabIndex = 17;
            this.Proc1.Text = "P";
            // DesParametro4
            this.DesParametro4.AutoSize = true;
            this.DesParametro4.Location = new Point(544, 80);
            this.DesParametro4.Name = "DesParametro4";
            this.DesParametro4.Size = new Size(13, 14);
            this.DesParametro4.TabIndex = 14;
            this.DesParametro4.Text = "P";
            // DomParam3
            this.DomParam3.AutoSize = true;
            this.DomParam3.Location = new Point(502, 122);
            this.DomParam3.Name = "DomParam3";
            this.DomParam3.Size = new Size(13, 14);
            this.DomParam3.TabIndex = 7;
            this.DomParam3.Text = "P";
            // DesParametro6
            this.DesParametro6.AutoSize = true;
            this.DesParametro6.Location = new Point(628, 80);
            this.DesParametro6.Name = "DesParametro6";
            this.DesParametro6.Size = new Size(13, 14);
            this.DesParametro6.TabIndex = 16;
            this.DesParametro6.Text = "P";
            // DesParametro5
            this.DesParametro5.AutoSize = true;
            this.DesParametro5.Location = new Point(586, 80);
            this.DesParametro5.Name = "DesParametro5";
            this.DesParametro5.Size = new Size(13, 14);
            this.DesParametro5.TabIndex = 15;
            this.DesParametro5.Text = "P";
            // DomParam2
            this.DomParam2.AutoSize = true;
            this.DomParam2.Location = new Point(460, 122);
            this.DomParam2.Name = "DomParam2";
            this.DomParam2.Size = new Size(13, 14);
            this.DomParam2.TabIndex = 6;
            this.DomParam2.Text = "P";
            // DomParam1
            this.DomParam1.AutoSize = true;
            this.DomParam1.Location = new Point(418, 122);
            this.DomParam1.Name = "DomParam1";
            this.DomParam1.Size = new Size(13, 14);
            this.DomParam1.TabIndex = 5;
            this.DomParam1.Text = "P";
            // lblId
            this.lblId.AutoSize = true;
            this.lblId.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblId.Location = new Point(647, 120);
            this.lblId.Name = "lblId";
            this.lblId.Size = new Size(32, 16);
            this.lblId.TabIndex = 4;
            this.lblId.Text = "000";
            this.lblId.TextAlign = ContentAlignment.MiddleRight;
            this.lblId.TextChanged += new EventHandler(this.lblId_TextChanged);
            // gpb
            this.gpb.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.gpb.BackColor = Color.Transparent;
            this.gpb.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.gpb.ForeColor = Color.White;
            this.gpb.Location = new Point(6, 242);
            this.gpb.Name = "gpb";
            this.gpb.Size = new Size(762, 159);
            this.gpb.TabIndex = 5;
            this.gpb.TabStop = false;
            this.gpb.Text = "Parametros Relatórios";
            // lblRpt
            this.lblRpt.AutoSize = true;
            this.lblRpt.ForeColor = Color.White;
            this.lblRpt.Location = new Point(12, 405);
            this.lblRpt.Name = "lblRpt";
            this.lblRpt.Size = new Size(13, 13);
            this.lblRpt.TabIndex = 24;
            this.lblRpt.Text = "P";
            // NomProcedureR
            this.NomProcedureR.AutoSize = true;
            this.NomProcedureR.ForeColor = Color.White;
            this.NomProcedureR.Location = new Point(389, 405);
            this.NomProcedureR.Name = "NomProcedureR";
            this.NomProcedureR.Size = new Size(13, 13);
            this.NomProcedureR.TabIndex = 25;
            this.NomProcedureR.Text = "P";
            // button1
            this.button1.BackColor = Color.Transparent;
            this.button1.BackgroundImageLayout = ImageLayout.Zoom;
            this.button1.FlatAppearance.MouseDownBackColor = Color.FromArgb(192, 255, 255);
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new Font("Calibri", 13.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = Color.White;
            this.button1.Image = ((Image)(resources.GetObject("button1.Image")));
            this.button1.ImageAlign = ContentAlignment.MiddleRight;
            this.button1.Location = new Point(504, 11);
            this.button1.Name = "button1";
            this.button1.Size = new Size(118, 44);
            this.button1.TabIndex = 9;
            this.button1.Text = "&Cadastro";
            this.button1.TextAlign = ContentAlignment.MiddleLeft;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // FrmExeRelatorios
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(88, 128, 180);
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(780, 427);
            this.Controls.Add(this.NomProcedureR);
            this.Controls.Add(this.lblRpt);
            this.Controls.Add(this.gpDado);
            this.Controls.Add(this.gpb);
            this.Controls.Add(this.groupBox3);
            this.Font = new Font("Calibri", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmExeRelatorios";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Tag = "FrmCadTipoInfracoes";
            this.Text = "Cadastro de Tipos Infrações";
            this.FormClosing += new FormClosingEventHandler(this.FrmComerciais_FormClosing);
            this.Load += new EventHandler(this.FrmComerciais_Load);
            this.groupBox3.ResumeLayout(false);
            this.gpDado.ResumeLayout(false);
            this.gpDado.PerformLayout();
            ((ISupportInitialize)(this.dtgDados)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
