using System;
using System.Windows.Forms;

namespace ProgramadorBBB
{
    public class FrmAneisDetetoresGrupos : System.Windows.Forms.Form
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAneisDetetoresGrupos));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtgAneis = new System.Windows.Forms.DataGridView();
            this.lblIDAnel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnEntrDig = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageGrupos = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dtgEventosGrupos = new System.Windows.Forms.DataGridView();
            this.lblHorariaGrupoDet = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.ck1a = new System.Windows.Forms.CheckBox();
            this.ck7a = new System.Windows.Forms.CheckBox();
            this.ckTodos = new System.Windows.Forms.CheckBox();
            this.ck6a = new System.Windows.Forms.CheckBox();
            this.ck4a = new System.Windows.Forms.CheckBox();
            this.ck3a = new System.Windows.Forms.CheckBox();
            this.ck5a = new System.Windows.Forms.CheckBox();
            this.ck2a = new System.Windows.Forms.CheckBox();
            this.HorInicio = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnAltE = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.cboGrupos = new System.Windows.Forms.ComboBox();
            this.btnAddE = new System.Windows.Forms.Button();
            this.btnDelE = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.lblDiaSemana = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnDelD = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.btnInsD = new System.Windows.Forms.Button();
            this.txtNumHWDet = new System.Windows.Forms.TextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.dtgDetAssociados = new System.Windows.Forms.DataGridView();
            this.lblCodDetGrupo = new System.Windows.Forms.Label();
            this.txtPesoDet = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.lbxDetDisp = new System.Windows.Forms.ListBox();
            this.lblCodDetetor = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.dtgGrupoDet = new System.Windows.Forms.DataGridView();
            this.lblId = new System.Windows.Forms.Label();
            this.lblCodGrupoDet = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtIDGrupoD = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.CboEstagio = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtPesoGD = new System.Windows.Forms.TextBox();
            this.btnAltGD = new System.Windows.Forms.Button();
            this.btnAddGD = new System.Windows.Forms.Button();
            this.btnDelGD = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgAneis)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageGrupos.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgEventosGrupos)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgDetAssociados)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgGrupoDet)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.dtgAneis);
            this.groupBox1.Controls.Add(this.lblIDAnel);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnEntrDig);
            this.groupBox1.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(6, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(368, 119);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Aneis";
            // 
            // dtgAneis
            // 
            this.dtgAneis.AllowUserToAddRows = false;
            this.dtgAneis.AllowUserToDeleteRows = false;
            this.dtgAneis.AllowUserToResizeColumns = false;
            this.dtgAneis.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.dtgAneis.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgAneis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgAneis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgAneis.Location = new System.Drawing.Point(8, 25);
            this.dtgAneis.Name = "dtgAneis";
            this.dtgAneis.RowHeadersVisible = false;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtgAneis.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dtgAneis.Size = new System.Drawing.Size(353, 90);
            this.dtgAneis.TabIndex = 10;
            this.dtgAneis.SelectionChanged += new System.EventHandler(this.dtgAneis_SelectionChanged);
            // 
            // lblIDAnel
            // 
            this.lblIDAnel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblIDAnel.AutoSize = true;
            this.lblIDAnel.Location = new System.Drawing.Point(317, -347);
            this.lblIDAnel.Name = "lblIDAnel";
            this.lblIDAnel.Size = new System.Drawing.Size(15, 18);
            this.lblIDAnel.TabIndex = 27;
            this.lblIDAnel.Text = "0";
            this.lblIDAnel.TextChanged += new System.EventHandler(this.lblIDAnel_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(651, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "000";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnEntrDig
            // 
            this.btnEntrDig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEntrDig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEntrDig.Image = global::ProgramadorBBB.Properties.Resources.Novo;
            this.btnEntrDig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEntrDig.Location = new System.Drawing.Point(114, -266);
            this.btnEntrDig.Name = "btnEntrDig";
            this.btnEntrDig.Size = new System.Drawing.Size(150, 50);
            this.btnEntrDig.TabIndex = 10;
            this.btnEntrDig.Text = "Entradas Digitais";
            this.btnEntrDig.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEntrDig.UseVisualStyleBackColor = true;
            this.btnEntrDig.Click += new System.EventHandler(this.btnEntrDig_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageGrupos);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(932, 509);
            this.tabControl.TabIndex = 11;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPageGrupos
            // 
            this.tabPageGrupos.BackColor = System.Drawing.Color.Gray;
            this.tabPageGrupos.Controls.Add(this.groupBox3);
            this.tabPageGrupos.Controls.Add(this.label6);
            this.tabPageGrupos.Controls.Add(this.btnDelD);
            this.tabPageGrupos.Controls.Add(this.label5);
            this.tabPageGrupos.Controls.Add(this.btnInsD);
            this.tabPageGrupos.Controls.Add(this.txtNumHWDet);
            this.tabPageGrupos.Controls.Add(this.groupBox7);
            this.tabPageGrupos.Controls.Add(this.txtPesoDet);
            this.tabPageGrupos.Controls.Add(this.groupBox6);
            this.tabPageGrupos.Controls.Add(this.groupBox4);
            this.tabPageGrupos.Controls.Add(this.groupBox1);
            this.tabPageGrupos.Location = new System.Drawing.Point(4, 27);
            this.tabPageGrupos.Name = "tabPageGrupos";
            this.tabPageGrupos.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGrupos.Size = new System.Drawing.Size(924, 478);
            this.tabPageGrupos.TabIndex = 0;
            this.tabPageGrupos.Text = "Aneis/GruposDetetores";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.dtgEventosGrupos);
            this.groupBox3.Controls.Add(this.lblHorariaGrupoDet);
            this.groupBox3.Controls.Add(this.groupBox5);
            this.groupBox3.Controls.Add(this.HorInicio);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.btnAltE);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.cboGrupos);
            this.groupBox3.Controls.Add(this.btnAddE);
            this.groupBox3.Controls.Add(this.btnDelE);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.lblDiaSemana);
            this.groupBox3.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            this.groupBox3.Location = new System.Drawing.Point(8, 125);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(362, 345);
            this.groupBox3.TabIndex = 28;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Tabela Horária";
            // 
            // dtgEventosGrupos
            // 
            this.dtgEventosGrupos.AllowUserToAddRows = false;
            this.dtgEventosGrupos.AllowUserToDeleteRows = false;
            this.dtgEventosGrupos.AllowUserToResizeColumns = false;
            this.dtgEventosGrupos.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            this.dtgEventosGrupos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dtgEventosGrupos.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dtgEventosGrupos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgEventosGrupos.Location = new System.Drawing.Point(19, 19);
            this.dtgEventosGrupos.Name = "dtgEventosGrupos";
            this.dtgEventosGrupos.RowHeadersWidth = 25;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            this.dtgEventosGrupos.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dtgEventosGrupos.Size = new System.Drawing.Size(324, 157);
            this.dtgEventosGrupos.TabIndex = 10;
            // 
            // lblHorariaGrupoDet
            // 
            this.lblHorariaGrupoDet.AutoSize = true;
            this.lblHorariaGrupoDet.Location = new System.Drawing.Point(305, 0);
            this.lblHorariaGrupoDet.Name = "lblHorariaGrupoDet";
            this.lblHorariaGrupoDet.Size = new System.Drawing.Size(15, 18);
            this.lblHorariaGrupoDet.TabIndex = 47;
            this.lblHorariaGrupoDet.Text = "0";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.ck1a);
            this.groupBox5.Controls.Add(this.ck7a);
            this.groupBox5.Controls.Add(this.ckTodos);
            this.groupBox5.Controls.Add(this.ck6a);
            this.groupBox5.Controls.Add(this.ck4a);
            this.groupBox5.Controls.Add(this.ck3a);
            this.groupBox5.Controls.Add(this.ck5a);
            this.groupBox5.Controls.Add(this.ck2a);
            this.groupBox5.ForeColor = System.Drawing.Color.White;
            this.groupBox5.Location = new System.Drawing.Point(6, 270);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(351, 68);
            this.groupBox5.TabIndex = 41;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Dia da Semana";
            // 
            // ck1a
            // 
            this.ck1a.AutoSize = true;
            this.ck1a.Location = new System.Drawing.Point(274, 28);
            this.ck1a.Name = "ck1a";
            this.ck1a.Size = new System.Drawing.Size(56, 22);
            this.ck1a.TabIndex = 5;
            this.ck1a.Text = "Dom";
            this.ck1a.UseVisualStyleBackColor = true;
            this.ck1a.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ck2a_MouseClick);
            // 
            // ck7a
            // 
            this.ck7a.AutoSize = true;
            this.ck7a.Location = new System.Drawing.Point(225, 28);
            this.ck7a.Name = "ck7a";
            this.ck7a.Size = new System.Drawing.Size(49, 22);
            this.ck7a.TabIndex = 4;
            this.ck7a.Text = "Sab";
            this.ck7a.UseVisualStyleBackColor = true;
            this.ck7a.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ck2a_MouseClick);
            // 
            // ckTodos
            // 
            this.ckTodos.AutoSize = true;
            this.ckTodos.Location = new System.Drawing.Point(336, 3);
            this.ckTodos.Name = "ckTodos";
            this.ckTodos.Size = new System.Drawing.Size(15, 14);
            this.ckTodos.TabIndex = 43;
            this.ckTodos.UseVisualStyleBackColor = true;
            this.ckTodos.CheckedChanged += new System.EventHandler(this.ckTodos_CheckedChanged);
            // 
            // ck6a
            // 
            this.ck6a.AutoSize = true;
            this.ck6a.Location = new System.Drawing.Point(184, 29);
            this.ck6a.Name = "ck6a";
            this.ck6a.Size = new System.Drawing.Size(41, 22);
            this.ck6a.TabIndex = 3;
            this.ck6a.Text = "6a";
            this.ck6a.UseVisualStyleBackColor = true;
            this.ck6a.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ck2a_MouseClick);
            // 
            // ck4a
            // 
            this.ck4a.AutoSize = true;
            this.ck4a.Location = new System.Drawing.Point(102, 28);
            this.ck4a.Name = "ck4a";
            this.ck4a.Size = new System.Drawing.Size(41, 22);
            this.ck4a.TabIndex = 2;
            this.ck4a.Text = "4a";
            this.ck4a.UseVisualStyleBackColor = true;
            this.ck4a.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ck2a_MouseClick);
            // 
            // ck3a
            // 
            this.ck3a.AutoSize = true;
            this.ck3a.Location = new System.Drawing.Point(61, 28);
            this.ck3a.Name = "ck3a";
            this.ck3a.Size = new System.Drawing.Size(41, 22);
            this.ck3a.TabIndex = 1;
            this.ck3a.Text = "3a";
            this.ck3a.UseVisualStyleBackColor = true;
            this.ck3a.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ck2a_MouseClick);
            // 
            // ck5a
            // 
            this.ck5a.AutoSize = true;
            this.ck5a.Location = new System.Drawing.Point(143, 28);
            this.ck5a.Name = "ck5a";
            this.ck5a.Size = new System.Drawing.Size(41, 22);
            this.ck5a.TabIndex = 2;
            this.ck5a.Text = "5a";
            this.ck5a.UseVisualStyleBackColor = true;
            this.ck5a.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ck2a_MouseClick);
            // 
            // ck2a
            // 
            this.ck2a.AutoSize = true;
            this.ck2a.Location = new System.Drawing.Point(20, 28);
            this.ck2a.Name = "ck2a";
            this.ck2a.Size = new System.Drawing.Size(41, 22);
            this.ck2a.TabIndex = 0;
            this.ck2a.Text = "2a";
            this.ck2a.UseVisualStyleBackColor = true;
            this.ck2a.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ck2a_MouseClick);
            // 
            // HorInicio
            // 
            this.HorInicio.ForeColor = System.Drawing.SystemColors.WindowText; // Mono's MaskedTextBox takes the group box's white
            this.HorInicio.Location = new System.Drawing.Point(257, 182);
            this.HorInicio.Mask = "90:00:00";
            this.HorInicio.Name = "HorInicio";
            this.HorInicio.Size = new System.Drawing.Size(63, 26);
            this.HorInicio.TabIndex = 1;
            this.HorInicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.HorInicio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HorInicio_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(205, 185);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 18);
            this.label2.TabIndex = 36;
            this.label2.Text = "Inicio:";
            // 
            // btnAltE
            // 
            this.btnAltE.Enabled = false;
            this.btnAltE.ForeColor = System.Drawing.Color.Black;
            this.btnAltE.Image = global::ProgramadorBBB.Properties.Resources.Salvar;
            this.btnAltE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAltE.Location = new System.Drawing.Point(148, 214);
            this.btnAltE.Name = "btnAltE";
            this.btnAltE.Size = new System.Drawing.Size(60, 60);
            this.btnAltE.TabIndex = 6;
            this.btnAltE.Text = "Salvar";
            this.btnAltE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAltE.UseVisualStyleBackColor = true;
            this.btnAltE.Click += new System.EventHandler(this.btnAltE_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 182);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 18);
            this.label7.TabIndex = 19;
            this.label7.Text = "Grupos:";
            // 
            // cboGrupos
            // 
            this.cboGrupos.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboGrupos.FormattingEnabled = true;
            this.cboGrupos.Items.AddRange(new object[] {
            "TFIS",
            "TFCO",
            "ATUA"});
            this.cboGrupos.Location = new System.Drawing.Point(67, 181);
            this.cboGrupos.Name = "cboGrupos";
            this.cboGrupos.Size = new System.Drawing.Size(76, 25);
            this.cboGrupos.TabIndex = 0;
            this.cboGrupos.Click += new System.EventHandler(this.cboGrupos_Click);
            // 
            // btnAddE
            // 
            this.btnAddE.ForeColor = System.Drawing.Color.Black;
            this.btnAddE.Image = global::ProgramadorBBB.Properties.Resources.Novo;
            this.btnAddE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAddE.Location = new System.Drawing.Point(92, 214);
            this.btnAddE.Name = "btnAddE";
            this.btnAddE.Size = new System.Drawing.Size(50, 60);
            this.btnAddE.TabIndex = 5;
            this.btnAddE.Text = "Add";
            this.btnAddE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAddE.UseVisualStyleBackColor = true;
            this.btnAddE.Click += new System.EventHandler(this.btnAddE_Click);
            // 
            // btnDelE
            // 
            this.btnDelE.ForeColor = System.Drawing.Color.Black;
            this.btnDelE.Image = global::ProgramadorBBB.Properties.Resources.Delete;
            this.btnDelE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDelE.Location = new System.Drawing.Point(214, 214);
            this.btnDelE.Name = "btnDelE";
            this.btnDelE.Size = new System.Drawing.Size(50, 60);
            this.btnDelE.TabIndex = 7;
            this.btnDelE.Text = "Del";
            this.btnDelE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDelE.UseVisualStyleBackColor = true;
            this.btnDelE.Click += new System.EventHandler(this.btnDelE_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(651, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "000";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDiaSemana
            // 
            this.lblDiaSemana.AutoSize = true;
            this.lblDiaSemana.Location = new System.Drawing.Point(92, 90);
            this.lblDiaSemana.Name = "lblDiaSemana";
            this.lblDiaSemana.Size = new System.Drawing.Size(57, 18);
            this.lblDiaSemana.TabIndex = 48;
            this.lblDiaSemana.Text = "Grupos:";
            this.lblDiaSemana.TextChanged += new System.EventHandler(this.lblDiaSemana_TextChanged);
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold);
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(667, 249);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 18);
            this.label6.TabIndex = 46;
            this.label6.Text = "Peso D:";
            // 
            // btnDelD
            // 
            this.btnDelD.Image = global::ProgramadorBBB.Properties.Resources.ParaCima;
            this.btnDelD.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDelD.Location = new System.Drawing.Point(852, 215);
            this.btnDelD.Name = "btnDelD";
            this.btnDelD.Size = new System.Drawing.Size(60, 60);
            this.btnDelD.TabIndex = 42;
            this.btnDelD.Text = "Del";
            this.btnDelD.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDelD.UseVisualStyleBackColor = true;
            this.btnDelD.Click += new System.EventHandler(this.btnDelD_Click);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(686, 224);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 18);
            this.label5.TabIndex = 45;
            this.label5.Text = "HW:";
            // 
            // btnInsD
            // 
            this.btnInsD.Image = global::ProgramadorBBB.Properties.Resources.ParaBaixo;
            this.btnInsD.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnInsD.Location = new System.Drawing.Point(791, 215);
            this.btnInsD.Name = "btnInsD";
            this.btnInsD.Size = new System.Drawing.Size(60, 60);
            this.btnInsD.TabIndex = 41;
            this.btnInsD.Text = "Inserir";
            this.btnInsD.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnInsD.UseVisualStyleBackColor = true;
            this.btnInsD.Click += new System.EventHandler(this.btnInsD_Click);
            // 
            // txtNumHWDet
            // 
            this.txtNumHWDet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtNumHWDet.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNumHWDet.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumHWDet.Location = new System.Drawing.Point(720, 223);
            this.txtNumHWDet.Name = "txtNumHWDet";
            this.txtNumHWDet.Size = new System.Drawing.Size(50, 23);
            this.txtNumHWDet.TabIndex = 44;
            this.txtNumHWDet.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.dtgDetAssociados);
            this.groupBox7.Controls.Add(this.lblCodDetGrupo);
            this.groupBox7.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold);
            this.groupBox7.ForeColor = System.Drawing.Color.White;
            this.groupBox7.Location = new System.Drawing.Point(672, 281);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(244, 189);
            this.groupBox7.TabIndex = 13;
            this.groupBox7.TabStop = false;
            // 
            // dtgDetAssociados
            // 
            this.dtgDetAssociados.AllowUserToAddRows = false;
            this.dtgDetAssociados.AllowUserToDeleteRows = false;
            this.dtgDetAssociados.AllowUserToResizeColumns = false;
            this.dtgDetAssociados.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            this.dtgDetAssociados.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dtgDetAssociados.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtgDetAssociados.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dtgDetAssociados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgDetAssociados.Location = new System.Drawing.Point(15, 18);
            this.dtgDetAssociados.Name = "dtgDetAssociados";
            this.dtgDetAssociados.RowHeadersWidth = 25;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            this.dtgDetAssociados.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dtgDetAssociados.Size = new System.Drawing.Size(215, 163);
            this.dtgDetAssociados.TabIndex = 11;
            // 
            // lblCodDetGrupo
            // 
            this.lblCodDetGrupo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCodDetGrupo.AutoSize = true;
            this.lblCodDetGrupo.Location = new System.Drawing.Point(197, 158);
            this.lblCodDetGrupo.Name = "lblCodDetGrupo";
            this.lblCodDetGrupo.Size = new System.Drawing.Size(15, 18);
            this.lblCodDetGrupo.TabIndex = 44;
            this.lblCodDetGrupo.Text = "0";
            // 
            // txtPesoDet
            // 
            this.txtPesoDet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtPesoDet.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPesoDet.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPesoDet.Location = new System.Drawing.Point(720, 252);
            this.txtPesoDet.Name = "txtPesoDet";
            this.txtPesoDet.Size = new System.Drawing.Size(50, 23);
            this.txtPesoDet.TabIndex = 43;
            this.txtPesoDet.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.lbxDetDisp);
            this.groupBox6.Controls.Add(this.lblCodDetetor);
            this.groupBox6.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold);
            this.groupBox6.ForeColor = System.Drawing.Color.White;
            this.groupBox6.Location = new System.Drawing.Point(672, 2);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(244, 207);
            this.groupBox6.TabIndex = 12;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Detetores";
            // 
            // lbxDetDisp
            // 
            this.lbxDetDisp.FormattingEnabled = true;
            this.lbxDetDisp.ItemHeight = 18;
            this.lbxDetDisp.Location = new System.Drawing.Point(11, 20);
            this.lbxDetDisp.Name = "lbxDetDisp";
            this.lbxDetDisp.Size = new System.Drawing.Size(222, 166);
            this.lbxDetDisp.TabIndex = 38;
            // 
            // lblCodDetetor
            // 
            this.lblCodDetetor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCodDetetor.AutoSize = true;
            this.lblCodDetetor.Location = new System.Drawing.Point(213, 170);
            this.lblCodDetetor.Name = "lblCodDetetor";
            this.lblCodDetetor.Size = new System.Drawing.Size(15, 18);
            this.lblCodDetetor.TabIndex = 44;
            this.lblCodDetetor.Text = "0";
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.Controls.Add(this.dtgGrupoDet);
            this.groupBox4.Controls.Add(this.lblId);
            this.groupBox4.Controls.Add(this.lblCodGrupoDet);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.txtIDGrupoD);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.CboEstagio);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.txtPesoGD);
            this.groupBox4.Controls.Add(this.btnAltGD);
            this.groupBox4.Controls.Add(this.btnAddGD);
            this.groupBox4.Controls.Add(this.btnDelGD);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.ForeColor = System.Drawing.Color.White;
            this.groupBox4.Location = new System.Drawing.Point(380, 2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(286, 468);
            this.groupBox4.TabIndex = 11;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Grupo Detetores";
            // 
            // dtgGrupoDet
            // 
            this.dtgGrupoDet.AllowUserToAddRows = false;
            this.dtgGrupoDet.AllowUserToDeleteRows = false;
            this.dtgGrupoDet.AllowUserToResizeColumns = false;
            this.dtgGrupoDet.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            this.dtgGrupoDet.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dtgGrupoDet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtgGrupoDet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgGrupoDet.Location = new System.Drawing.Point(7, 20);
            this.dtgGrupoDet.Name = "dtgGrupoDet";
            this.dtgGrupoDet.RowHeadersWidth = 25;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            this.dtgGrupoDet.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dtgGrupoDet.Size = new System.Drawing.Size(272, 367);
            this.dtgGrupoDet.TabIndex = 10;
            this.dtgGrupoDet.SelectionChanged += new System.EventHandler(this.dtgGrupoDet_SelectionChanged);
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.Location = new System.Drawing.Point(129, 225);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(46, 18);
            this.lblId.TabIndex = 44;
            this.lblId.Text = "label8";
            // 
            // lblCodGrupoDet
            // 
            this.lblCodGrupoDet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCodGrupoDet.AutoSize = true;
            this.lblCodGrupoDet.Location = new System.Drawing.Point(246, 0);
            this.lblCodGrupoDet.Name = "lblCodGrupoDet";
            this.lblCodGrupoDet.Size = new System.Drawing.Size(15, 18);
            this.lblCodGrupoDet.TabIndex = 41;
            this.lblCodGrupoDet.Text = "0";
            this.lblCodGrupoDet.TextChanged += new System.EventHandler(this.lblCodGrupoDet_TextChanged);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(45, 291);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 18);
            this.label4.TabIndex = 43;
            this.label4.Text = "ID";
            // 
            // txtIDGrupoD
            // 
            this.txtIDGrupoD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtIDGrupoD.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIDGrupoD.Enabled = false;
            this.txtIDGrupoD.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIDGrupoD.Location = new System.Drawing.Point(83, 291);
            this.txtIDGrupoD.Name = "txtIDGrupoD";
            this.txtIDGrupoD.Size = new System.Drawing.Size(50, 23);
            this.txtIDGrupoD.TabIndex = 42;
            this.txtIDGrupoD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(25, 401);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(30, 18);
            this.label9.TabIndex = 40;
            this.label9.Text = "Est:";
            // 
            // CboEstagio
            // 
            this.CboEstagio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CboEstagio.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CboEstagio.FormattingEnabled = true;
            this.CboEstagio.Items.AddRange(new object[] {
            "DISPENSAVEL",
            "INDISPENSAVEL"});
            this.CboEstagio.Location = new System.Drawing.Point(61, 396);
            this.CboEstagio.Name = "CboEstagio";
            this.CboEstagio.Size = new System.Drawing.Size(50, 23);
            this.CboEstagio.TabIndex = 39;
            this.CboEstagio.SelectedValueChanged += new System.EventHandler(this.CboEstagio_SelectedValueChanged);
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(0, 433);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(55, 18);
            this.label13.TabIndex = 29;
            this.label13.Text = "Peso G:";
            // 
            // txtPesoGD
            // 
            this.txtPesoGD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtPesoGD.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPesoGD.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPesoGD.Location = new System.Drawing.Point(61, 431);
            this.txtPesoGD.Name = "txtPesoGD";
            this.txtPesoGD.Size = new System.Drawing.Size(50, 23);
            this.txtPesoGD.TabIndex = 2;
            this.txtPesoGD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPesoGD.TextChanged += new System.EventHandler(this.txtPesoGD_TextChanged);
            // 
            // btnAltGD
            // 
            this.btnAltGD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAltGD.Enabled = false;
            this.btnAltGD.ForeColor = System.Drawing.Color.Black;
            this.btnAltGD.Image = global::ProgramadorBBB.Properties.Resources.Salvar;
            this.btnAltGD.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAltGD.Location = new System.Drawing.Point(168, 403);
            this.btnAltGD.Name = "btnAltGD";
            this.btnAltGD.Size = new System.Drawing.Size(60, 60);
            this.btnAltGD.TabIndex = 4;
            this.btnAltGD.Text = "Salvar";
            this.btnAltGD.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAltGD.UseVisualStyleBackColor = true;
            this.btnAltGD.Click += new System.EventHandler(this.btnAltGD_Click);
            // 
            // btnAddGD
            // 
            this.btnAddGD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddGD.ForeColor = System.Drawing.Color.Black;
            this.btnAddGD.Image = global::ProgramadorBBB.Properties.Resources.Novo;
            this.btnAddGD.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAddGD.Location = new System.Drawing.Point(117, 403);
            this.btnAddGD.Name = "btnAddGD";
            this.btnAddGD.Size = new System.Drawing.Size(50, 60);
            this.btnAddGD.TabIndex = 3;
            this.btnAddGD.Text = "Add";
            this.btnAddGD.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAddGD.UseVisualStyleBackColor = true;
            this.btnAddGD.Click += new System.EventHandler(this.btnAddGD_Click);
            // 
            // btnDelGD
            // 
            this.btnDelGD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelGD.ForeColor = System.Drawing.Color.Black;
            this.btnDelGD.Image = global::ProgramadorBBB.Properties.Resources.Delete;
            this.btnDelGD.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDelGD.Location = new System.Drawing.Point(229, 403);
            this.btnDelGD.Name = "btnDelGD";
            this.btnDelGD.Size = new System.Drawing.Size(50, 60);
            this.btnDelGD.TabIndex = 5;
            this.btnDelGD.Text = "Del";
            this.btnDelGD.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDelGD.UseVisualStyleBackColor = true;
            this.btnDelGD.Click += new System.EventHandler(this.btnDelGD_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(505, -4);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(15, 18);
            this.label15.TabIndex = 7;
            this.label15.Text = "0";
            // 
            // FrmAneisDetetoresGrupos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BackgroundImage = global::ProgramadorBBB.Properties.Resources.FundoC;
            this.ClientSize = new System.Drawing.Size(932, 509);
            this.Controls.Add(this.tabControl);
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(846, 514);
            this.Name = "FrmAneisDetetoresGrupos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmContrAneis";
            this.Load += new System.EventHandler(this.FrmContrAneis_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgAneis)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageGrupos.ResumeLayout(false);
            this.tabPageGrupos.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgEventosGrupos)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgDetAssociados)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgGrupoDet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dtgAneis;
        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblIDAnel;
        private System.Windows.Forms.Button btnEntrDig;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageGrupos;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox CboEstagio;
        private System.Windows.Forms.DataGridView dtgGrupoDet;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtPesoGD;
        private System.Windows.Forms.Button btnAltGD;
        private System.Windows.Forms.Button btnAddGD;
        private System.Windows.Forms.Button btnDelGD;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblCodGrupoDet;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtIDGrupoD;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ListBox lbxDetDisp;
        private System.Windows.Forms.Button btnDelD;
        private System.Windows.Forms.Button btnInsD;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtNumHWDet;
        private System.Windows.Forms.TextBox txtPesoDet;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridView dtgDetAssociados;
        private System.Windows.Forms.Label lblCodDetetor;
        private System.Windows.Forms.Label lblCodDetGrupo;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView dtgEventosGrupos;
        private System.Windows.Forms.Label lblHorariaGrupoDet;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox ck1a;
        private System.Windows.Forms.CheckBox ck7a;
        private System.Windows.Forms.CheckBox ckTodos;
        private System.Windows.Forms.CheckBox ck6a;
        private System.Windows.Forms.CheckBox ck4a;
        private System.Windows.Forms.CheckBox ck3a;
        private System.Windows.Forms.CheckBox ck5a;
        private System.Windows.Forms.CheckBox ck2a;
        private System.Windows.Forms.MaskedTextBox HorInicio;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnAltE;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cboGrupos;
        private System.Windows.Forms.Button btnAddE;
        private System.Windows.Forms.Button btnDelE;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lblId;
        private System.Windows.Forms.Label lblDiaSemana;

        private ClassGenerica.RotinasFormWindows cmfw = new ClassGenerica.RotinasFormWindows();
        private ClassGenerica.RotinaGenerica rGen = new ClassGenerica.RotinaGenerica();
        private Messagens.ClsMessagens Clmsg = new Messagens.ClsMessagens();
        public ClassDados.ClasseDml cmdBd;
         
        private System.Windows.Forms.BindingSource bdsDados         = new System.Windows.Forms.BindingSource();
        private System.Windows.Forms.BindingSource bdsAneis         = new System.Windows.Forms.BindingSource();
        private System.Windows.Forms.BindingSource bdsComponentes   = new System.Windows.Forms.BindingSource();
        private System.Windows.Forms.BindingSource bdsDetetores     = new System.Windows.Forms.BindingSource();
        private System.Windows.Forms.BindingSource bdsDetetoresDisponiveis = new System.Windows.Forms.BindingSource();
        private System.Windows.Forms.BindingSource bdsDetetoresAssociados  = new System.Windows.Forms.BindingSource();
        private System.Windows.Forms.BindingSource bdsGrupoDet      = new System.Windows.Forms.BindingSource();
        private System.Windows.Forms.BindingSource bdsEventosGrupos = new System.Windows.Forms.BindingSource();
        private System.Windows.Forms.BindingSource bdsEsta          = new System.Windows.Forms.BindingSource();


        public FrmAneisDetetoresGrupos()
        {
            InitializeComponent();
        }

        private static string SqlTexto(string valor)
        {
            return "'" + (valor ?? "").Replace("'", "''") + "'";
        }

        public bool updatBds(ref System.Windows.Forms.BindingSource binds , string sProc , string sParam)
        {
            try
            {
                 System.Data.DataSet ds = cmdBd.Excsel(sProc , sParam);
                 if (cmdBd.SError == null)
                 {
                    binds.Position = 0; // Mono keeps a position past the end of a shorter list
                    binds.DataSource    = ds;
                    binds.DataMember    = ds.Tables[0].TableName;
                    return true;
                 }
                 else
                 {
                     if (!cmdBd.bWeb)
                       System.Windows.Forms.MessageBox.Show(cmdBd.SError, "Aviso", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                     return false;
                 }
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                return false;
                
            }

        }
        private void FrmContrAneis_Load(object sender, EventArgs e)
        {
            
            dtgAneis.DefaultCellStyle.ForeColor = System.Drawing.Color.Black; 
            updatBds(ref bdsAneis,"PPSelAneis",lblId.Text); 
            cmfw.CriaGrid      (ref dtgAneis , "Anel" , "IDAnel" , 50);
            cmfw.CriaGrid      (ref dtgAneis , "Localizacao" , "Localizacao" , 215);
            cmfw.CriaGrid      (ref dtgAneis , "CLAInter" , "CLAIntersecao" , 80 );
            cmfw.setLista      (ref lblIDAnel , "Text" ,  ref bdsAneis , "CodAnel");
            dtgAneis.AutoGenerateColumns= false;
            dtgAneis.DataSource = bdsAneis;

 

            updatBds(ref bdsComponentes,"PPSelComponentes","");
            bdsComponentes.Filter = "DomTipo in ('DV', 'DP')";

            updatBds(ref bdsEsta,"PPSelEstagios", lblIDAnel.Text);
            CboEstagio.DataSource = bdsEsta;
            CboEstagio.DisplayMember = "IDEstagio";
            CboEstagio.ValueMember   = "CodEstagio";
          
            updatBds(ref bdsGrupoDet,"PPSelGrupoDet", "'" + lblIDAnel.Text + "'");
            cmfw.CriaGrid      (ref dtgGrupoDet  , "ID"  , "IDGrupoDet" , 70);
            cmfw.CriaGrid      (ref dtgGrupoDet , "EST"   , "IDEstagio" , 70);
            cmfw.CriaGrid      (ref dtgGrupoDet , "Peso"  , "NumPesoG" , 50);
            cmfw.setLista      (ref lblCodGrupoDet , "Text" ,  ref bdsGrupoDet , "CodGrupoDet");
            cmfw.setLista      (ref txtPesoGD , "Text" ,  ref bdsGrupoDet , "NumPesoG");
            cmfw.setLista      (ref CboEstagio , "Text" ,  ref bdsGrupoDet , "IDEstagio");
            dtgGrupoDet.AutoGenerateColumns= false;
            dtgGrupoDet.DataSource = bdsGrupoDet;


            updatBds(ref bdsDetetoresAssociados, "PPSelDetetoresGrupo" , "'" + lblCodGrupoDet.Text + "'");
            cmfw.CriaGrid      (ref dtgDetAssociados , "Detetor" , "IDDetetor" , 70);
            cmfw.CriaGrid      (ref dtgDetAssociados , "HW" , "NumHW" , 50);
            cmfw.CriaGrid      (ref dtgDetAssociados , "Peso" , "NumPeso" , 50 );
            dtgDetAssociados.AutoGenerateColumns= false;
            dtgDetAssociados.DataSource = bdsDetetoresAssociados;
            cmfw.setLista      (ref lblCodDetGrupo , "Text" ,  ref bdsDetetoresAssociados , "CodDetetoresGrupo");

            updatBds(ref bdsDetetores, "PPSelDetetoresDispGrupo" , "'"+ lblIDAnel.Text + "','" + lblCodGrupoDet.Text + "'");
            lbxDetDisp.DataSource = bdsDetetores;
            lbxDetDisp.DisplayMember = "IDDetetor";
            lbxDetDisp.ValueMember = "CodDetetor";

            cboGrupos.DataSource = bdsGrupoDet;
            cboGrupos.DisplayMember = "IDGrupoDet";
            cboGrupos.ValueMember = "CodGrupoDet";


            updatBds(ref bdsEventosGrupos, "PPSelEventosGrupoDet" , "'" + lblIDAnel.Text + "'");
            cmfw.CriaGrid      (ref dtgEventosGrupos , "GrupoDet" , "IDGrupoDet" , 70);
            cmfw.CriaGrid      (ref dtgEventosGrupos , "Dias" , "DiaSemana" , 80);
            cmfw.CriaGrid      (ref dtgEventosGrupos , "Inicio" , "HorInicio" , 70);
            cmfw.setLista      (ref lblHorariaGrupoDet , "Text" ,  ref bdsEventosGrupos , "CodHorariaGrupoDet");

            cmfw.setLista      (ref cboGrupos , "Text" ,  ref bdsEventosGrupos , "IDGrupoDet");
            cmfw.setLista      (ref HorInicio , "Text" ,  ref bdsEventosGrupos , "HorInicio");
            cmfw.setLista      (ref lblDiaSemana , "Text" ,  ref bdsEventosGrupos , "DiaSemana");

            dtgEventosGrupos.AutoGenerateColumns= false;
            dtgEventosGrupos.DataSource = bdsEventosGrupos;

        }

        private void lblId_TextChanged(object sender, EventArgs e)
        {
            updatBds(ref bdsAneis, "PPSelAneis" , lblId.Text);
 
        }

        private void lblIDAnel_TextChanged(object sender, EventArgs e)
        {
            updatBds(ref bdsDetetores, "PPSelDetetoresDispGrupo" , "'"+ lblIDAnel.Text + "','" + lblCodGrupoDet.Text + "'");
            updatBds(ref bdsEsta, "PPSelEstagios", lblIDAnel.Text);
        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {

        }

        private void btnAddD_Click(object sender, EventArgs e)
        {
            bdsDetetores.AddNew();

        }

        private void ckDP_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void btnEntrDig_Click(object sender, EventArgs e)
        {
            FrmLacoLogico      frm = new FrmLacoLogico();
            frm.cmdBd = cmdBd;
            frm.lblId.Text = lblId.Text;

            frm.ShowDialog();
        }

        private void btnAddGD_Click(object sender, EventArgs e)
        {
              
            bdsGrupoDet.AddNew();
            btnAltGD.Enabled = true;
            btnAddGD.Enabled = false;
            dtgGrupoDet.Enabled = false;
            txtPesoGD.Enabled = true;
            txtIDGrupoD.Enabled = true;
        }

        private void btnAltGD_Click(object sender, EventArgs e)
        {
             
            if (CboEstagio.SelectedValue == null || CboEstagio.SelectedValue.ToString() == "")
                Clmsg.frmA.sMsg = "Selecione Estágio!";
            
            else
            if (txtPesoGD.Text.Trim() == "")
                Clmsg.frmA.sMsg = "Informe o Peso!";
            else
            {
                System.Data.DataSet ds = cmdBd.Excsel("PPSelUltimoGrupoDet","'" + lblIDAnel.Text + "'");

                  if(ds.Tables[0].Rows.Count > 0)
                  {
                    int seq  = System.Convert.ToInt16(ds.Tables[0].Rows[0]["IDGrupoDet"].ToString().Substring(2,3));
                    string s = "000" + (seq + 1).ToString();
                    txtIDGrupoD.Text = "GD" + s.Substring(s.Length - 3, 3);

                  }
                  else
                    txtIDGrupoD.Text = "GD001";
 
                  string sTime; 
    
                  sTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                 
                 


                if (btnAddGD.Enabled == false)
                {
                    System.Text.StringBuilder Parametros = new System.Text.StringBuilder();
                    Parametros.Append(SqlTexto(txtIDGrupoD.Text) +",");
                    Parametros.Append(SqlTexto(lblIDAnel.Text) +",");
                    Parametros.Append(SqlTexto(CboEstagio.SelectedValue.ToString()) +",");
                    Parametros.Append(SqlTexto(txtPesoGD.Text) +",");
                    Parametros.Append(SqlTexto(sTime));
                
                    cmdBd.ExecmdProc("PPInsGrupoDet", Parametros.ToString());

                    if (Clmsg.exibResut(cmdBd.SError, true))
                    {
                        btnAddGD.Enabled    = true;
                        dtgGrupoDet.Enabled = true;
                        btnAltGD.Enabled = false;
                        updatBds(ref bdsGrupoDet, "PPSelGrupoDet", lblIDAnel.Text);
                        
                        
                    }
                }
                else
                {
                    Clmsg.frmP.sMsg = "Confirma Alteração??";
                    if (Clmsg.frmP.bConf)
                    {
                        System.Text.StringBuilder Parametros = new System.Text.StringBuilder();
                        Parametros.Append(SqlTexto(lblCodGrupoDet.Text) +",");
                       
                        Parametros.Append(SqlTexto(CboEstagio.SelectedValue.ToString()) +",");
                   
                        Parametros.Append(SqlTexto(txtPesoGD.Text) +",");
                      
                        Parametros.Append(SqlTexto(sTime));
                        cmdBd.ExecmdProc("PPUpdGrupoDet", Parametros.ToString());
                        if (Clmsg.exibResut(cmdBd.SError, false))
                        {
                            btnAltGD.Enabled = false;
                            updatBds(ref bdsGrupoDet , "PPSelGrupoDet"  , lblIDAnel.Text);
                        }
                    }
                    else{
                        bdsGrupoDet.CancelEdit();
                        btnAltGD.Enabled = false;
                    }
                }
            } 
        }

        private void btnDelGD_Click(object sender, EventArgs e)
        {
            if (btnAltGD.Enabled == true)
            {
                bdsGrupoDet.CancelEdit();
                btnAddGD.Enabled = true;
                dtgGrupoDet.Enabled = true;
                btnAltGD.Enabled = false;
            }
            else
            {
                if (btnAddGD.Enabled == false)
                {
                    bdsGrupoDet.RemoveCurrent();
                    btnAddGD.Enabled = true;
                    dtgGrupoDet.Enabled = true;
                }
                else
                {
                    Clmsg.frmP.sMsg = "Confirma Exclusão??";
                    if (Clmsg.frmP.bConf)
                    {
                        cmdBd.ExecmdProc("PPDelGrupoDet", SqlTexto(lblCodGrupoDet.Text));
                        if (Clmsg.exibResut(cmdBd.SError, false))
                        {
                            updatBds(ref bdsDetetoresAssociados , "PPSelDetetoresGrupo"  , "'" + lblCodGrupoDet.Text + "'");
                            updatBds(ref bdsDetetores , "PPSelDetetoresDispGrupo"  , "'" + lblIDAnel.Text + "','" + lblCodGrupoDet.Text + "'");
                            bdsGrupoDet.RemoveCurrent();
                            btnAltGD.Enabled = false;
                            dtgGrupoDet.Enabled = true;
                        }
                    }
                    else
                    {
                        bdsGrupoDet.CancelEdit();
                        btnAltGD.Enabled = false;
                        dtgGrupoDet.Enabled = true;
                    }
                }
            }
        }

        private void btnAltD_Click_1(object sender, EventArgs e)
        {
   
        }

        private void btnInsD_Click(object sender, EventArgs e)
        {
           
             insDetetor();
            
        }
       private void insDetetor()
       {
            try
            {
                if (lbxDetDisp.SelectedValue.ToString() == "")
                {
                   Clmsg.frmA.sMsg = "Selecione Detetor!";
                   return;
                }

                if (txtNumHWDet.Text == "")
                {
                   Clmsg.frmA.sMsg = "Digite NumHw!";
                   return;
                }

                if (txtPesoDet.Text == "")
                {
                   Clmsg.frmA.sMsg = "Digite o Peso!";
                   return;
                }
            
            
                System.Text.StringBuilder Parametros = new System.Text.StringBuilder();
                Parametros.Append(SqlTexto(lblCodGrupoDet.Text) +",");
                Parametros.Append(SqlTexto(lbxDetDisp.SelectedValue.ToString()) +",");
                Parametros.Append(SqlTexto(txtNumHWDet.Text.Replace(",", ".")) +",");
                Parametros.Append(SqlTexto(txtPesoDet.Text));
                cmdBd.ExecmdProc("PPInsDetetoresGrupo", Parametros.ToString());

                if (Clmsg.exibResut(cmdBd.SError, false))
                {
                    updatBds(ref bdsDetetoresAssociados , "PPSelDetetoresGrupo" , "'" + lblCodGrupoDet.Text + "'");
                    updatBds(ref bdsDetetores , "PPSelDetetoresDispGrupo"  , "'"+  lblIDAnel.Text + "','" + lblCodGrupoDet.Text + "'");  
                    txtNumHWDet.Text = ""; txtPesoDet.Text = "";
                }
            }
            catch (Exception ex)
            {
              Clmsg.frmF.sMsg = "Erro (insDetetor): " + ex.Message;
            }
       }

       private void delDetetor()
       {
            try
            {
                cmdBd.ExecmdProc("PPDelDetetorGrupo", SqlTexto(lblCodDetGrupo.Text));

                if (Clmsg.exibResut(cmdBd.SError, false))
                {
                    updatBds(ref bdsDetetoresAssociados,  "PPSelDetetoresGrupo"          , "'" + lblCodGrupoDet.Text + "'");
                    updatBds(ref bdsDetetores,            "PPSelDetetoresDispGrupo"      , "'" + lblIDAnel.Text + "','" + lblCodGrupoDet.Text + "'"); 
                }
            }
            catch (Exception ex)
            {
                Clmsg.frmF.sMsg = "Erro (delDetetor): " + ex.Message;
            }
       }

        private void dtgAneis_SelectionChanged(object sender, EventArgs e)
        {

            updatBds(ref bdsGrupoDet, "PPSelGrupoDet" , "'"+ lblIDAnel.Text + "'");

 
            updatBds(ref bdsDetetores, "PPSelDetetoresDispGrupo" , "'"+ lblIDAnel.Text + "','" + lblCodGrupoDet.Text + "'");   
            updatBds(ref bdsEsta, "PPSelEstagios", lblIDAnel.Text);

            try
            {
            updatBds(ref bdsEventosGrupos, "PPSelEventosGrupoDet" , "'" + lblIDAnel.Text + "'");
            }
            catch{}
        }

        private void btnDelD_Click(object sender, EventArgs e)
        {
            delDetetor();
        }

        private void dtgGrupoDet_SelectionChanged(object sender, EventArgs e)
        {
            updatBds(ref bdsDetetoresAssociados, "PPSelDetetoresGrupo" , "'" + lblCodGrupoDet.Text + "'");
 
        }

        private void CboEstagio_SelectedValueChanged(object sender, EventArgs e)
        {
            btnAltGD.Enabled=true;
        }

        private void txtPesoGD_TextChanged(object sender, EventArgs e)
        {
            btnAltGD.Enabled=true;
        }

        private void btnAddE_Click(object sender, EventArgs e)
        {
            bdsEventosGrupos.AddNew();
            btnAltE.Enabled = true;
            btnAddE.Enabled = false;
            dtgEventosGrupos.Enabled = false;
            ckTodos.Checked = false;
            cboGrupos.Focus();
            
        }

        private void btnAltE_Click(object sender, EventArgs e)
        {
            string sDias;

            try
            {
              DateTime dtH = Convert.ToDateTime("2018-01-01 " + HorInicio.Text);
            }
            catch
            { 
              Clmsg.frmA.sMsg = "Horário Inválido!";
              HorInicio.Focus();
              return; 
            }

            if (cboGrupos.SelectedValue == null || cboGrupos.Text == "")
            {
                Clmsg.frmA.sMsg = "Selecione um Grupo!";
                cboGrupos.Focus();
                return;
            }

            if (lblIDAnel.Text == null || lblIDAnel.Text == "")
            {
                Clmsg.frmA.sMsg = "Selecione Anel !";
                return;
            }

            if (ck2a.Checked == false)
              if (ck3a.Checked == false)
               if (ck3a.Checked == false)
               if (ck4a.Checked == false)
               if (ck5a.Checked == false)
               if (ck6a.Checked == false)
               if (ck7a.Checked == false)
               if (ck1a.Checked == false)
               {
                   Clmsg.frmA.sMsg = "Informe o dia da Semana!";
                   return;
               }
            sDias = (ck2a.Checked ? "S" : "_") + 
                    (ck3a.Checked ? "T" : "_") + 
                    (ck4a.Checked ? "Q" : "_") +
                    (ck5a.Checked ? "Q" : "_") +
                    (ck6a.Checked ? "S" : "_") +
                    (ck7a.Checked ? "S" : "_") +
                    (ck1a.Checked ? "D" : "_") ;


                if (btnAddE.Enabled == false)
                {
                    System.Text.StringBuilder Parametros = new System.Text.StringBuilder();
                    Parametros.Append(SqlTexto(lblIDAnel.Text) +",");
                    Parametros.Append(SqlTexto(cboGrupos.SelectedValue.ToString()) +",");
                    Parametros.Append(SqlTexto(HorInicio.Text) +",");
                    Parametros.Append(SqlTexto(sDias));
                
                    cmdBd.ExecmdProc("PPInsEventosGrupoDet", Parametros.ToString());

                    if (Clmsg.exibResut(cmdBd.SError, true))
                    {
                        btnAddE.Enabled    = true;
                        dtgEventosGrupos.Enabled = true;
                        btnAltE.Enabled = false;
                        updatBds(ref bdsEventosGrupos, "PPSelEventosGrupoDet" , "'" + lblIDAnel.Text + "'");                    
                    }
                }
                else
                {
                    Clmsg.frmP.sMsg = "Confirma Alteração??";
                    if (Clmsg.frmP.bConf)
                    {
                        System.Text.StringBuilder Parametros = new System.Text.StringBuilder();
                        Parametros.Append(SqlTexto(lblHorariaGrupoDet.Text) +",");
                        Parametros.Append(SqlTexto(cboGrupos.SelectedValue.ToString()) +",");
                        Parametros.Append(SqlTexto(HorInicio.Text) +",");
                        Parametros.Append(SqlTexto(sDias));
                        cmdBd.ExecmdProc("PPUpdEventosGrupoDet", Parametros.ToString());
                        if (Clmsg.exibResut(cmdBd.SError, false))
                        {
                            dtgEventosGrupos.Enabled = true;
                            btnAltE.Enabled = false;
                            updatBds(ref bdsEventosGrupos , "PPSelEventosGrupoDet"  , "'" + lblIDAnel.Text + "'");
                        }
                    }
                    else
                    {
                        dtgEventosGrupos.Enabled = true;
                        bdsEventosGrupos.CancelEdit();
                        btnAltE.Enabled = false;
                    }
                }
        }

        private void btnDelE_Click(object sender, EventArgs e)
        {
            if (btnAltE.Enabled == true)
            {
                bdsEventosGrupos.CancelEdit();
                btnAddE.Enabled = true;
                dtgEventosGrupos.Enabled = true;
                btnAltE.Enabled = false;
            }
            else
            {
                if (btnAddE.Enabled == false)
                {
                    bdsEventosGrupos.RemoveCurrent();
                    btnAddE.Enabled = true;
                    dtgEventosGrupos.Enabled = true;
                }
                else
                {
                    Clmsg.frmP.sMsg = "Confirma Exclusão??";
                    if (Clmsg.frmP.bConf)
                    {
                        cmdBd.ExecmdProc("PPDelEventosGrupoDet", SqlTexto(lblHorariaGrupoDet.Text));
                        if (Clmsg.exibResut(cmdBd.SError, false))
                        {
                            bdsEventosGrupos.RemoveCurrent();
                            btnAltE.Enabled = false;
                            dtgEventosGrupos.Enabled = true;
                        }
                    }
                    else
                    {
                        bdsEventosGrupos.CancelEdit();
                        btnAltE.Enabled = false;
                        dtgEventosGrupos.Enabled = true;
                    }
                }
            }
        }

        private void lbxAnel_SelectedValueChanged(object sender, EventArgs e)
        {
            
        }

        private void ck2a_MouseClick(object sender, MouseEventArgs e)
        {
            btnAltE.Enabled = true;
        }

        private void ck2a_MouseClick_1(object sender, MouseEventArgs e)
        {
            btnAltE.Enabled = true;
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(tabControl.SelectedTab.Text == "TabelaHoraria")
            {
                this.Size = new System.Drawing.Size(830, 539);
            }
            else
            this.Size = new System.Drawing.Size(948, 539);
        }

        private void lblCodGrupoDet_TextChanged(object sender, EventArgs e)
        {
            updatBds(ref bdsDetetores, "PPSelDetetoresDispGrupo" , "'" + lblIDAnel.Text + "','" + lblCodGrupoDet.Text + "'");
            updatBds(ref bdsDetetores, "PPSelDetetoresDispGrupo" , "'" + lblIDAnel.Text + "','" + lblCodGrupoDet.Text + "'");

           
        }

        private void ckTodos_CheckedChanged(object sender, EventArgs e)
        {
            ck2a.Checked = ckTodos.Checked;
            ck3a.Checked = ckTodos.Checked;
            ck4a.Checked = ckTodos.Checked;
            ck5a.Checked = ckTodos.Checked;
            ck6a.Checked = ckTodos.Checked;
            ck7a.Checked = ckTodos.Checked;
            ck1a.Checked = ckTodos.Checked;
        }

        private void HorInicio_KeyPress(object sender, KeyPressEventArgs e)
        {
            btnAltE.Enabled = true;
        }

        private void cboGrupos_Click(object sender, EventArgs e)
        {
            btnAltE.Enabled = true;
        }

        private void lblDiaSemana_TextChanged(object sender, EventArgs e)
        {
            try
            {
             ck2a.Checked =  lblDiaSemana.Text[0] == '_' ? false : true;
             ck3a.Checked =  lblDiaSemana.Text[1] == '_' ? false : true;
             ck4a.Checked =  lblDiaSemana.Text[2] == '_' ? false : true;
             ck5a.Checked =  lblDiaSemana.Text[3] == '_' ? false : true;
             ck6a.Checked =  lblDiaSemana.Text[4] == '_' ? false : true;
             ck7a.Checked =  lblDiaSemana.Text[5] == '_' ? false : true;
             ck1a.Checked =  lblDiaSemana.Text[6] == '_' ? false : true;
            }
            catch
            {

            }
        }

   


    }
}
