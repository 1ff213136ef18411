/*
 * Shows the rings of the controller whose id is in lblId and keeps the detector list of the ring
 * selected in the grid. Each list is loaded by updatBds, which runs a stored procedure through
 * cmdBd into a BindingSource. Hidden labels bound to the current rows act as keys: a change to
 * lblId reloads the rings, and a change to lblIDAnel reloads that ring's detectors and stages. The
 * edit state lives in the Enabled flags of btnAddD and btnAltD. A disabled Add button means a new
 * row is waiting to be saved, and an enabled Save button means there are changes to save. cmdBd
 * must be assigned before the form loads, because Load queries through it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using ClassGenerica;
using Messagens;

namespace ProgramadorBBB
{
    public class FrmAneisDetetores : Form
    {
        /// <summary>
        /// Assigned by the caller. After every call, its SError is read, and null counts as
        /// success.
        /// </summary>
        public ClassDados.ClasseDml cmdBd;
        private GroupBox groupBox2;
        private DataGridView dtgDados;
        public Label lblId;
        private GroupBox groupBox1;
        private DataGridView dtgAneis;
        public Label label1;
        private Label lblIDAnel;
        private GroupBox groupBox3;
        private CheckBox ckFalha;
        private CheckBox ckDP;
        private Label label17;
        private TextBox NumTempoFalhaSim;
        private Button btnAltD;
        private Label label7;
        private ComboBox cboComponente;
        private Button btnAddD;
        private Button btnDeD;
        private Label lblIdDetetor;
        private DataGridView dtgDetetores;
        private Label lblAIFRA;
        private Label DomTipo;
        private Label lblDomPiscante;
        private Label label3;
        private TextBox NumTempoFalhaNao;
        private Label DomFalha;
        private Label DPrioritaria;
        private Label label4;
        private ComboBox CboEstagio;
        private Label label5;
        private Label label2;
        private RotinasFormWindows cmfw = new RotinasFormWindows();
        private RotinaGenerica rGen = new RotinaGenerica();
        private Messagens.ClsMessagens Clmsg = new Messagens.ClsMessagens();
        private BindingSource bdsDados = new BindingSource();
        /// <summary>
        /// updatBds refills each of these sources in place, so controls bound in Load keep
        /// following them after every reload.
        /// </summary>
        private BindingSource bdsAneis = new BindingSource();
        private BindingSource bdsComponentes = new BindingSource();
        private BindingSource bdsDetetores = new BindingSource();
        private BindingSource bdsEsta = new BindingSource();
        private IContainer components = null;

        public FrmAneisDetetores()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs sProc with sParam and rebinds binds to the first table of the result. It returns
        /// true on success. It returns false when SError is set, showing a dialog unless bWeb is
        /// set, and also false on any exception.
        /// </summary>
        public bool updatBds(ref BindingSource binds, string sProc, string sParam)
        {
            try
            {
                DataSet Ds = cmdBd.Excsel(sProc, sParam);
                if (cmdBd.SError == null)
                {
                    binds.Position = 0; // Mono keeps a position past the end of a shorter list
                    binds.DataSource = Ds;
                    // If the DataSet has no tables, the index throws and the catch below returns
                    // false.
                    binds.DataMember = Ds.Tables[0].TableName;
                    return true;
                }
                if (!cmdBd.bWeb)
                    MessageBox.Show(cmdBd.SError, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            catch (Exception ex)
            {
                // The message stays in this local only, so callers just get false and no dialog is
                // shown.
                string erro = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Order matters: the rings are loaded and lblIDAnel is bound to CodAnel before the stage
        /// and detector queries read lblIDAnel.Text as their parameter.
        /// </summary>
        private void FrmContrAneis_Load(object sender, EventArgs e)
        {
            dtgDados.DefaultCellStyle.ForeColor = Color.Black;
            dtgAneis.DefaultCellStyle.ForeColor = Color.Black;
            dtgDetetores.DefaultCellStyle.ForeColor = Color.Black;
            updatBds(ref bdsAneis, "PPSelAneis", lblId.Text);
            cmfw.CriaGrid(ref dtgAneis, "Anel", "IDAnel", 50);
            cmfw.CriaGrid(ref dtgAneis, "Localizacao", "Localizacao", 250);
            cmfw.CriaGrid(ref dtgAneis, "CLAInter", "CLAIntersecao", 100);
            // Because of this binding, lblIDAnel's TextChanged fires whenever the current ring row
            // changes, and that handler reloads detectors and stages.
            cmfw.setLista(ref lblIDAnel, "Text", ref bdsAneis, "CodAnel");
            dtgAneis.AutoGenerateColumns = false;
            dtgAneis.DataSource = bdsAneis;

            updatBds(ref bdsComponentes, "PPSelComponentes", "");
            // Only components whose DomTipo is DV or DP appear in the combo.
            bdsComponentes.Filter = "DomTipo in ('DV', 'DP')";
            cboComponente.DataSource = bdsComponentes;
            cboComponente.DisplayMember = "DesComponente";
            cboComponente.ValueMember = "CodComponente";

            updatBds(ref bdsEsta, "PPSelEstagios", lblIDAnel.Text);
            CboEstagio.DataSource = bdsEsta;
            CboEstagio.DisplayMember = "IDEstagio";
            CboEstagio.ValueMember = "CodEstagio";
            // Only stages whose DPrioritaria column reads 'True' are offered.
            bdsEsta.Filter = "DPrioritaria = 'True'";

            updatBds(ref bdsDetetores, "PPSelDetetores", lblIDAnel.Text);
            cmfw.CriaGrid(ref dtgDetetores, "ID", "IDDetetor", 50);
            cmfw.CriaGrid(ref dtgDetetores, "Tipo", "DesComponente", 150);
            cmfw.CriaGrid(ref dtgDetetores, "Estagio", "IDEstagio", 50);
            cmfw.CriaGrid(ref dtgDetetores, "DE", "DPrioritaria", 40, false);
            cmfw.CriaGrid(ref dtgDetetores, "Falha", "DomFalha", 60, false);
            cmfw.CriaGrid(ref dtgDetetores, "Deteção", "NumTempoFalhaNao", 70, DataGridViewContentAlignment.MiddleRight);
            cmfw.CriaGrid(ref dtgDetetores, "Perman", "NumTempoFalhaSim", 70, DataGridViewContentAlignment.MiddleRight);
            cmfw.setLista(ref lblIdDetetor, "Text", ref bdsDetetores, "CodDetetor");
            // The two flag columns go to labels, not checkboxes; the labels' TextChanged handlers
            // turn the text into the ckDP and ckFalha states.
            cmfw.setLista(ref DPrioritaria, "Text", ref bdsDetetores, "DPrioritaria");
            cmfw.setLista(ref DomFalha, "Text", ref bdsDetetores, "DomFalha");
            cmfw.setLista(ref NumTempoFalhaSim, "Text", ref bdsDetetores, "NumTempoFalhaSim");
            cmfw.setLista(ref NumTempoFalhaNao, "Text", ref bdsDetetores, "NumTempoFalhaNao");
            cmfw.setLista(ref CboEstagio, "Text", ref bdsDetetores, "IDEstagio");
            cmfw.setLista(ref cboComponente, "Text", ref bdsDetetores, "DesComponente");
            cmfw.setLista(ref CboEstagio, "Text", ref bdsDetetores, "IDEstagio");
            dtgDetetores.AutoGenerateColumns = false;
            dtgDetetores.DataSource = bdsDetetores;
            // Save starts enabled only when the ring already has at least one detector.
            btnAltD.Enabled = bdsDetetores.Count > 0;
        }

        /// <summary>
        /// If this fires before cmdBd is assigned, the resulting exception is caught inside
        /// updatBds, which returns false.
        /// </summary>
        private void lblId_TextChanged(object sender, EventArgs e)
        {
            updatBds(ref bdsAneis, "PPSelAneis", lblId.Text);
        }

        private void lblIDAnel_TextChanged(object sender, EventArgs e)
        {
            updatBds(ref bdsDetetores, "PPSelDetetores", lblIDAnel.Text);
            updatBds(ref bdsEsta, "PPSelEstagios", lblIDAnel.Text);
        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Empty text or "False" clears the box; any other text, such as "True", checks it.
        /// </summary>
        private void DomFalha_TextChanged(object sender, EventArgs e)
        {
            ckFalha.Checked = DomFalha.Text != "" && DomFalha.Text != "False";
        }

        private void DPrioritaria_TextChanged(object sender, EventArgs e)
        {
            ckDP.Checked = DPrioritaria.Text != "" && DPrioritaria.Text != "False";
        }

        /// <summary>
        /// In insert mode (Add disabled), focus moves to NumTempoFalhaSim. Both time boxes are
        /// editable only while failure is checked.
        /// </summary>
        private void ckFalha_CheckedChanged(object sender, EventArgs e)
        {
            if (!btnAddD.Enabled)
                NumTempoFalhaSim.Focus();
            NumTempoFalhaSim.Enabled = ckFalha.Checked;
            NumTempoFalhaNao.Enabled = ckFalha.Checked;
        }

        /// <summary>
        /// AddNew appends a blank row and makes it current. The grid is disabled so the current row
        /// cannot move before a save or cancel, and Save is enabled so the row can be saved or
        /// cancelled.
        /// </summary>
        private void btnAddD_Click(object sender, EventArgs e)
        {
            bdsDetetores.AddNew();
            btnAltD.Enabled = true;
            btnAddD.Enabled = false;
            dtgDetetores.Enabled = false;
            cboComponente.Focus();
            NumTempoFalhaSim.Enabled = false;
            NumTempoFalhaNao.Enabled = false;
        }

        /// <summary>
        /// Accepts only ASCII 0-9. An empty string passes because the loop never runs. For example,
        /// "15" gives true, while "1a" and "-3" give false.
        /// </summary>
        private static bool SomenteDigitos(string texto)
        {
            foreach (char ch in texto)
            {
                if (ch < '0' || ch > '9')
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Validates the inputs, then inserts when Add is disabled (a new row) or updates the
        /// current detector otherwise. Each failed check sets a message and stops.
        /// </summary>
        private void btnAltD_Click(object sender, EventArgs e)
        {
            if (cboComponente.SelectedValue == null || cboComponente.Text == "")
            {
                Clmsg.frmA.sMsg = "Selecione um Item!";
            }
            else
            {
                if (ckFalha.Checked)
                {
                    if (NumTempoFalhaSim.Text == "")
                    {
                        Clmsg.frmA.sMsg = "Informe o Tempo Falha!";
                        return;
                    }
                    if (NumTempoFalhaNao.Text == "")
                    {
                        Clmsg.frmA.sMsg = "Informe o Tempo Falha Permanente!";
                        return;
                    }
                }
                // Empty times pass this check when failure is unchecked. The "0" prefix in the
                // commands below then turns empty into "0" and "15" into "015".
                if (!SomenteDigitos(NumTempoFalhaSim.Text) || !SomenteDigitos(NumTempoFalhaNao.Text))
                {
                    Clmsg.frmA.sMsg = "Informe o Tempo Falha!";
                    return;
                }
                if (CboEstagio.Text == "")
                {
                    Clmsg.frmA.sMsg = "Informe o Estagio!";
                    return;
                }
                // If the stage text is not empty but no value is selected, stage code 0 is sent.
                var sCodEstagio = "0";
                if (CboEstagio.SelectedValue != null)
                    sCodEstagio = CboEstagio.SelectedValue.ToString();
                if (!btnAddD.Enabled)
                {
                    // The parameters are, in order: ring code, component code, DP flag, failure
                    // flag, NumTempoFalhaSim, NumTempoFalhaNao, stage code. The flags are
                    // bool.ToString values in quotes, so the text reads like 5,12,'True','False',
                    // 015, 03,7.
                    cmdBd.ExecmdProc("PPInsDetetores", lblIDAnel.Text + "," + cboComponente.SelectedValue + ",'" + ckDP.Checked + "','" + ckFalha.Checked + "', 0" + NumTempoFalhaSim.Text + ", 0" + NumTempoFalhaNao.Text + "," + sCodEstagio);
                    // When exibResut returns true, insert mode ends and the list is reloaded, so
                    // the new row shows the data as read back from the database.
                    if (Clmsg.exibResut(cmdBd.SError, true))
                    {
                        btnAddD.Enabled = true;
                        dtgDetetores.Enabled = true;
                        btnAltD.Enabled = false;
                        updatBds(ref bdsDetetores, "PPSelDetetores", lblIDAnel.Text);
                    }
                }
                else
                {
                    // bConf chooses between sending the update and discarding the pending edits.
                    Clmsg.frmP.sMsg = "Confirma Alteração??";
                    if (Clmsg.frmP.bConf)
                    {
                        cmdBd.ExecmdProc("PPUpdDetetores", lblIdDetetor.Text + "," + cboComponente.SelectedValue + ",'" + ckDP.Checked + "','" + ckFalha.Checked + "', 0" + NumTempoFalhaSim.Text + ", 0" + NumTempoFalhaNao.Text + "," + sCodEstagio);
                        if (Clmsg.exibResut(cmdBd.SError, false))
                        {
                            btnAltD.Enabled = false;
                            updatBds(ref bdsDetetores, "PPSelDetetores", lblIDAnel.Text);
                            return;
                        }
                    }
                    else
                    {
                        // CancelEdit reverts the uncommitted edits of the current row.
                        bdsDetetores.CancelEdit();
                        btnAltD.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// The action depends on the button states. With Save enabled, it discards edits. With Add
        /// disabled and Save off, it drops the unsaved row from the list. Otherwise it deletes the
        /// current detector, but only if that detector is the last one.
        /// </summary>
        private void btnDeD_Click(object sender, EventArgs e)
        {
            // Add also enables Save, so right after Add this branch runs, not the next one.
            if (btnAltD.Enabled)
            {
                bdsDetetores.CancelEdit();
                btnAddD.Enabled = true;
                dtgDetetores.Enabled = true;
                btnAltD.Enabled = false;
            }
            else if (!btnAddD.Enabled)
            {
                bdsDetetores.RemoveCurrent();
                btnAddD.Enabled = true;
                dtgDetetores.Enabled = true;
            }
            else
            {
                // lblIdDetetor follows the current row. If MoveLast changes its text, the selected
                // row was not the last one. For example, with id 3 selected and 5 last, the text
                // changes, the delete is refused, and the selection stays on row 5.
                var lblText = lblIdDetetor.Text;
                bdsDetetores.MoveLast();
                if (lblText != lblIdDetetor.Text)
                {
                    Clmsg = new Messagens.ClsMessagens();
                    Clmsg.frmA.sMsg = "Não é o último Detetor!";
                }
                else
                {
                    Clmsg.frmP.sMsg = "Confirma Exclusão??";
                    if (Clmsg.frmP.bConf)
                    {
                        cmdBd.ExecmdProc("PPUpdDetetores", lblIdDetetor.Text);
                        if (Clmsg.exibResut(cmdBd.SError, false))
                        {
                            // The row is removed from the local list only; no reload follows.
                            bdsDetetores.RemoveCurrent();
                            btnAltD.Enabled = false;
                            dtgDetetores.Enabled = true;
                        }
                    }
                    else
                    {
                        bdsDetetores.CancelEdit();
                        btnAltD.Enabled = false;
                        dtgDetetores.Enabled = true;
                    }
                }
            }
        }

        private void ckDP_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared by both time boxes, so any key press in either one enables Save.
        /// </summary>
        private void NumTempoFalhaSim_KeyPress(object sender, KeyPressEventArgs e)
        {
            btnAltD.Enabled = true;
        }

        /// <summary>
        /// Also wired to the MouseClick of ckFalha and ckDP, so clicking either checkbox enables
        /// Save as well.
        /// </summary>
        private void CboEstagio_MouseClick(object sender, MouseEventArgs e)
        {
            btnAltD.Enabled = true;
        }

        private void cboComponente_MouseUp(object sender, MouseEventArgs e)
        {
            btnAltD.Enabled = true;
        }

        private void CboEstagio_MouseUp(object sender, MouseEventArgs e)
        {
            btnAltD.Enabled = true;
        }

        /// <summary>
        /// Opens FrmLacoLogico modally. It gets the same cmdBd and controller id, both set before
        /// ShowDialog.
        /// </summary>
        private void btnEntrDig_Click(object sender, EventArgs e)
        {
            FrmLacoLogico frmLacoLogico = new FrmLacoLogico();
            frmLacoLogico.cmdBd = cmdBd;
            frmLacoLogico.lblId.Text = lblId.Text;
            frmLacoLogico.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. It also wires the TextChanged handlers of lblId, lblIDAnel, DomFalha
        /// and DPrioritaria, the shared KeyPress and MouseClick handlers, and the Add, Save and Del
        /// buttons. The time boxes and Save start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            var componentResourceManager = new ComponentResourceManager(typeof(FrmAneisDetetores));
            this.groupBox2 = new GroupBox();
            this.dtgDados = new DataGridView();
            this.lblId = new Label();
            this.groupBox1 = new GroupBox();
            this.dtgAneis = new DataGridView();
            this.label1 = new Label();
            this.lblIDAnel = new Label();
            this.groupBox3 = new GroupBox();
            this.label5 = new Label();
            this.label2 = new Label();
            this.label4 = new Label();
            this.CboEstagio = new ComboBox();
            this.dtgDetetores = new DataGridView();
            this.DomFalha = new Label();
            this.DPrioritaria = new Label();
            this.label3 = new Label();
            this.NumTempoFalhaNao = new TextBox();
            this.ckFalha = new CheckBox();
            this.ckDP = new CheckBox();
            this.label17 = new Label();
            this.NumTempoFalhaSim = new TextBox();
            this.btnAltD = new Button();
            this.label7 = new Label();
            this.cboComponente = new ComboBox();
            this.btnAddD = new Button();
            this.btnDeD = new Button();
            this.lblIdDetetor = new Label();
            this.lblAIFRA = new Label();
            this.DomTipo = new Label();
            this.lblDomPiscante = new Label();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)this.dtgDados).BeginInit();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.dtgAneis).BeginInit();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize)this.dtgDetetores).BeginInit();
            this.SuspendLayout();
            this.groupBox2.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
            this.groupBox2.BackColor = Color.Transparent;
            this.groupBox2.Controls.Add(this.dtgDados);
            this.groupBox2.Controls.Add(this.lblId);
            this.groupBox2.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.groupBox2.ForeColor = Color.White;
            this.groupBox2.Location = new Point(12, 428);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(250, 421);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Controladores";
            this.dtgDados.AllowUserToAddRows = false;
            this.dtgDados.AllowUserToDeleteRows = false;
            this.dtgDados.AllowUserToResizeColumns = false;
            this.dtgDados.AllowUserToResizeRows = false;
            this.dtgDados.AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle()
            {
                BackColor = Color.FromArgb(192, (int)byte.MaxValue, 192),
                ForeColor = Color.Black
            };
            this.dtgDados.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom);
            this.dtgDados.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgDados.Location = new Point(4, 17);
            this.dtgDados.Name = "dtgDados";
            this.dtgDados.RowHeadersVisible = false;
            this.dtgDados.RowsDefaultCellStyle = new DataGridViewCellStyle()
            {
                Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0)
            };
            this.dtgDados.Size = new Size(238, 398);
            this.dtgDados.TabIndex = 10;
            this.lblId.AutoSize = true;
            this.lblId.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblId.Location = new Point(651, 17);
            this.lblId.Name = "lblId";
            this.lblId.Size = new Size(31, 16);
            this.lblId.TabIndex = 4;
            this.lblId.Text = "000";
            this.lblId.TextAlign = ContentAlignment.MiddleRight;
            this.lblId.TextChanged += new EventHandler(this.lblId_TextChanged);
            this.groupBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.Controls.Add(this.dtgAneis);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblIDAnel);
            this.groupBox1.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.groupBox1.ForeColor = Color.White;
            this.groupBox1.Location = new Point(5, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(442, 419);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Aneis";
            this.dtgAneis.AllowUserToAddRows = false;
            this.dtgAneis.AllowUserToDeleteRows = false;
            this.dtgAneis.AllowUserToResizeColumns = false;
            this.dtgAneis.AllowUserToResizeRows = false;
            this.dtgAneis.AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle()
            {
                BackColor = Color.FromArgb((int)byte.MaxValue, (int)byte.MaxValue, 192),
                ForeColor = Color.Black
            };
            this.dtgAneis.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom);
            this.dtgAneis.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgAneis.Location = new Point(4, 17);
            this.dtgAneis.Name = "dtgAneis";
            this.dtgAneis.RowHeadersVisible = false;
            this.dtgAneis.RowsDefaultCellStyle = new DataGridViewCellStyle()
            {
                Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0)
            };
            this.dtgAneis.Size = new Size(430, 396);
            this.dtgAneis.TabIndex = 10;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(651, 17);
            this.label1.Name = "label1";
            this.label1.Size = new Size(31, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "000";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            this.lblIDAnel.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
            this.lblIDAnel.AutoSize = true;
            this.lblIDAnel.Location = new Point(102, 200);
            this.lblIDAnel.Name = "lblIDAnel";
            this.lblIDAnel.Size = new Size(47, 18);
            this.lblIDAnel.TabIndex = 27;
            this.lblIDAnel.Text = "TMPE:";
            this.lblIDAnel.TextChanged += new EventHandler(this.lblIDAnel_TextChanged);
            this.groupBox3.BackColor = Color.Transparent;
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.CboEstagio);
            this.groupBox3.Controls.Add(this.dtgDetetores);
            this.groupBox3.Controls.Add(this.DomFalha);
            this.groupBox3.Controls.Add(this.DPrioritaria);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.NumTempoFalhaNao);
            this.groupBox3.Controls.Add(this.ckFalha);
            this.groupBox3.Controls.Add(this.ckDP);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.NumTempoFalhaSim);
            this.groupBox3.Controls.Add(this.btnAltD);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.cboComponente);
            this.groupBox3.Controls.Add(this.btnAddD);
            this.groupBox3.Controls.Add(this.btnDeD);
            this.groupBox3.Controls.Add(this.lblIdDetetor);
            this.groupBox3.Controls.Add(this.lblAIFRA);
            this.groupBox3.Controls.Add(this.DomTipo);
            this.groupBox3.Controls.Add(this.lblDomPiscante);
            this.groupBox3.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.groupBox3.ForeColor = Color.White;
            this.groupBox3.Location = new Point(453, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(549, 419);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Detetores";
            this.groupBox3.Enter += new EventHandler(this.groupBox3_Enter);
            this.label5.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.Yellow;
            this.label5.Location = new Point(343, 389);
            this.label5.Name = "label5";
            this.label5.Size = new Size(32, 18);
            this.label5.TabIndex = 42;
            this.label5.Text = "min";
            this.label2.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Yellow;
            this.label2.Location = new Point(186, 388);
            this.label2.Name = "label2";
            this.label2.Size = new Size(32, 18);
            this.label2.TabIndex = 41;
            this.label2.Text = "min";
            this.label4.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(270, 355);
            this.label4.Name = "label4";
            this.label4.Size = new Size(30, 18);
            this.label4.TabIndex = 40;
            this.label4.Text = "Est:";
            this.CboEstagio.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
            this.CboEstagio.Font = new Font("Calibri", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.CboEstagio.FormattingEnabled = true;
            this.CboEstagio.Items.AddRange(new object[2]
            {
        "DISPENSAVEL",
        "INDISPENSAVEL"
            });
            this.CboEstagio.Location = new Point(306, 353);
            this.CboEstagio.Name = "CboEstagio";
            this.CboEstagio.Size = new Size(58, 23);
            this.CboEstagio.TabIndex = 39;
            this.CboEstagio.MouseClick += new MouseEventHandler(this.CboEstagio_MouseClick);
            this.CboEstagio.MouseUp += new MouseEventHandler(this.CboEstagio_MouseUp);
            this.dtgDetetores.AllowUserToAddRows = false;
            this.dtgDetetores.AllowUserToDeleteRows = false;
            this.dtgDetetores.AllowUserToResizeColumns = false;
            this.dtgDetetores.AllowUserToResizeRows = false;
            this.dtgDetetores.AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle()
            {
                BackColor = Color.FromArgb((int)byte.MaxValue, (int)byte.MaxValue, 192),
                ForeColor = Color.Black
            };
            this.dtgDetetores.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
            this.dtgDetetores.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgDetetores.Location = new Point(4, 17);
            this.dtgDetetores.Name = "dtgDetetores";
            this.dtgDetetores.RowHeadersWidth = 25;
            this.dtgDetetores.RowsDefaultCellStyle = new DataGridViewCellStyle()
            {
                Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0),
                ForeColor = Color.Black
            };
            this.dtgDetetores.Size = new Size(537, 321);
            this.dtgDetetores.TabIndex = 10;
            this.DomFalha.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
            this.DomFalha.AutoSize = true;
            this.DomFalha.Location = new Point(113, 160);
            this.DomFalha.Name = "DomFalha";
            this.DomFalha.Size = new Size(41, 18);
            this.DomFalha.TabIndex = 38;
            this.DomFalha.Text = "Item:";
            this.DomFalha.TextChanged += new EventHandler(this.DomFalha_TextChanged);
            this.DPrioritaria.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
            this.DPrioritaria.AutoSize = true;
            this.DPrioritaria.Location = new Point(113, 121);
            this.DPrioritaria.Name = "DPrioritaria";
            this.DPrioritaria.Size = new Size(41, 18);
            this.DPrioritaria.TabIndex = 37;
            this.DPrioritaria.Text = "Item:";
            this.DPrioritaria.TextChanged += new EventHandler(this.DPrioritaria_TextChanged);
            this.label3.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(237, 388);
            this.label3.Name = "label3";
            this.label3.Size = new Size(55, 18);
            this.label3.TabIndex = 36;
            this.label3.Text = "F Perm:";
            this.NumTempoFalhaNao.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
            this.NumTempoFalhaNao.CharacterCasing = CharacterCasing.Upper;
            this.NumTempoFalhaNao.Enabled = false;
            this.NumTempoFalhaNao.Font = new Font("Calibri", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.NumTempoFalhaNao.Location = new Point(130, 385);
            this.NumTempoFalhaNao.Name = "NumTempoFalhaNao";
            this.NumTempoFalhaNao.Size = new Size(50, 23);
            this.NumTempoFalhaNao.TabIndex = 35;
            this.NumTempoFalhaNao.TextAlign = HorizontalAlignment.Right;
            this.NumTempoFalhaNao.KeyPress += new KeyPressEventHandler(this.NumTempoFalhaSim_KeyPress);
            this.ckFalha.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
            this.ckFalha.AutoSize = true;
            this.ckFalha.Location = new Point(9, 385);
            this.ckFalha.Name = "ckFalha";
            this.ckFalha.Size = new Size(60, 22);
            this.ckFalha.TabIndex = 33;
            this.ckFalha.Text = "Falha";
            this.ckFalha.UseVisualStyleBackColor = true;
            this.ckFalha.CheckedChanged += new EventHandler(this.ckFalha_CheckedChanged);
            this.ckFalha.MouseClick += new MouseEventHandler(this.CboEstagio_MouseClick);
            this.ckDP.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
            this.ckDP.AutoSize = true;
            this.ckDP.Location = new Point(223, 353);
            this.ckDP.Name = "ckDP";
            this.ckDP.Size = new Size(44, 22);
            this.ckDP.TabIndex = 1;
            this.ckDP.Text = "DP";
            this.ckDP.UseVisualStyleBackColor = true;
            this.ckDP.CheckedChanged += new EventHandler(this.ckDP_CheckedChanged);
            this.ckDP.MouseClick += new MouseEventHandler(this.CboEstagio_MouseClick);
            this.label17.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
            this.label17.AutoSize = true;
            this.label17.Location = new Point(74, 387);
            this.label17.Name = "label17";
            this.label17.Size = new Size(58, 18);
            this.label17.TabIndex = 29;
            this.label17.Text = "F Detec:";
            this.NumTempoFalhaSim.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
            this.NumTempoFalhaSim.CharacterCasing = CharacterCasing.Upper;
            this.NumTempoFalhaSim.Enabled = false;
            this.NumTempoFalhaSim.Font = new Font("Calibri", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.NumTempoFalhaSim.Location = new Point(293, 388);
            this.NumTempoFalhaSim.Name = "NumTempoFalhaSim";
            this.NumTempoFalhaSim.Size = new Size(50, 23);
            this.NumTempoFalhaSim.TabIndex = 2;
            this.NumTempoFalhaSim.TextAlign = HorizontalAlignment.Right;
            this.NumTempoFalhaSim.KeyPress += new KeyPressEventHandler(this.NumTempoFalhaSim_KeyPress);
            this.btnAltD.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
            this.btnAltD.Enabled = false;
            this.btnAltD.ForeColor = Color.Black;
            this.btnAltD.Image = Properties.Resources.Salvar;
            this.btnAltD.ImageAlign = ContentAlignment.TopCenter;
            this.btnAltD.Location = new Point(428, 354);
            this.btnAltD.Name = "btnAltD";
            this.btnAltD.Size = new Size(60, 60);
            this.btnAltD.TabIndex = 4;
            this.btnAltD.Text = "Salvar";
            this.btnAltD.TextAlign = ContentAlignment.BottomCenter;
            this.btnAltD.UseVisualStyleBackColor = true;
            this.btnAltD.Click += new EventHandler(this.btnAltD_Click);
            this.label7.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
            this.label7.AutoSize = true;
            this.label7.Location = new Point(6, 354);
            this.label7.Name = "label7";
            this.label7.Size = new Size(41, 18);
            this.label7.TabIndex = 19;
            this.label7.Text = "Item:";
            this.cboComponente.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
            this.cboComponente.Font = new Font("Calibri", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cboComponente.FormattingEnabled = true;
            this.cboComponente.Location = new Point(48, 353);
            this.cboComponente.Name = "cboComponente";
            this.cboComponente.Size = new Size(167, 23);
            this.cboComponente.TabIndex = 0;
            this.cboComponente.MouseUp += new MouseEventHandler(this.cboComponente_MouseUp);
            this.btnAddD.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
            this.btnAddD.ForeColor = Color.Black;
            this.btnAddD.Image = Properties.Resources.Novo;
            this.btnAddD.ImageAlign = ContentAlignment.TopCenter;
            this.btnAddD.Location = new Point(375, 354);
            this.btnAddD.Name = "btnAddD";
            this.btnAddD.Size = new Size(50, 60);
            this.btnAddD.TabIndex = 3;
            this.btnAddD.Text = "Add";
            this.btnAddD.TextAlign = ContentAlignment.BottomCenter;
            this.btnAddD.UseVisualStyleBackColor = true;
            this.btnAddD.Click += new EventHandler(this.btnAddD_Click);
            this.btnDeD.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
            this.btnDeD.ForeColor = Color.Black;
            this.btnDeD.Image = Properties.Resources.Delete;
            this.btnDeD.ImageAlign = ContentAlignment.TopCenter;
            this.btnDeD.Location = new Point(492, 354);
            this.btnDeD.Name = "btnDeD";
            this.btnDeD.Size = new Size(50, 60);
            this.btnDeD.TabIndex = 5;
            this.btnDeD.Text = "Del";
            this.btnDeD.TextAlign = ContentAlignment.BottomCenter;
            this.btnDeD.UseVisualStyleBackColor = true;
            this.btnDeD.Click += new EventHandler(this.btnDeD_Click);
            this.lblIdDetetor.AutoSize = true;
            this.lblIdDetetor.Location = new Point(505, -4);
            this.lblIdDetetor.Name = "lblIdDetetor";
            this.lblIdDetetor.Size = new Size(15, 18);
            this.lblIdDetetor.TabIndex = 7;
            this.lblIdDetetor.Text = "0";
            this.lblAIFRA.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
            this.lblAIFRA.AutoSize = true;
            this.lblAIFRA.Location = new Point(153, 218);
            this.lblAIFRA.Name = "lblAIFRA";
            this.lblAIFRA.Size = new Size(41, 18);
            this.lblAIFRA.TabIndex = 31;
            this.lblAIFRA.Text = "Item:";
            this.DomTipo.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
            this.DomTipo.AutoSize = true;
            this.DomTipo.Location = new Point(268, 278);
            this.DomTipo.Name = "DomTipo";
            this.DomTipo.Size = new Size(35, 18);
            this.DomTipo.TabIndex = 32;
            this.DomTipo.Text = "TVS:";
            this.lblDomPiscante.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
            this.lblDomPiscante.AutoSize = true;
            this.lblDomPiscante.Location = new Point(153, 200);
            this.lblDomPiscante.Name = "lblDomPiscante";
            this.lblDomPiscante.Size = new Size(35, 18);
            this.lblDomPiscante.TabIndex = 34;
            this.lblDomPiscante.Text = "TVS:";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(64, 64, 64);
            this.BackgroundImage = Properties.Resources.FundoC;
            this.ClientSize = new Size(1014, 427);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.ForeColor = Color.Black;
            this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimumSize = new Size(1030, 466);
            this.Name = "FrmAneisDetetores";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FrmContrAneis";
            this.Load += new EventHandler(this.FrmContrAneis_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)this.dtgDados).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.dtgAneis).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((ISupportInitialize)this.dtgDetetores).EndInit();
            this.ResumeLayout(false);
        }
    }
}
