namespace ProgramadorBBB
{
    partial class FrmAneisEventos
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAneisEventos));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dtgDados = new System.Windows.Forms.DataGridView();
            this.lblId = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtgAneis = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.lblIDAnel = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.ckDatasEspecial = new System.Windows.Forms.CheckBox();
            this.datEvento = new System.Windows.Forms.DateTimePicker();
            this.ckTodos = new System.Windows.Forms.CheckBox();
            this.ck4a = new System.Windows.Forms.CheckBox();
            this.ck5a = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.ck1a = new System.Windows.Forms.CheckBox();
            this.ck7a = new System.Windows.Forms.CheckBox();
            this.ck6a = new System.Windows.Forms.CheckBox();
            this.ck3a = new System.Windows.Forms.CheckBox();
            this.ck2a = new System.Windows.Forms.CheckBox();
            this.HorInicio = new System.Windows.Forms.MaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnAltE = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.cboPlanos = new System.Windows.Forms.ComboBox();
            this.btnAddE = new System.Windows.Forms.Button();
            this.btnDelE = new System.Windows.Forms.Button();
            this.lblIdEvento = new System.Windows.Forms.Label();
            this.dtgEventos = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.DomTipo = new System.Windows.Forms.Label();
            this.lblDomPiscante = new System.Windows.Forms.Label();
            this.TbEntreVerdes = new System.Windows.Forms.Label();
            this.DiaSemana = new System.Windows.Forms.Label();
            this.lblDatevento = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgDados)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgAneis)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgEventos)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.dtgDados);
            this.groupBox2.Controls.Add(this.lblId);
            this.groupBox2.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.Color.White;
            this.groupBox2.Location = new System.Drawing.Point(7, 483);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(250, 321);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Controladores";
            // 
            // dtgDados
            // 
            this.dtgDados.AllowUserToAddRows = false;
            this.dtgDados.AllowUserToDeleteRows = false;
            this.dtgDados.AllowUserToResizeColumns = false;
            this.dtgDados.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.dtgDados.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgDados.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgDados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgDados.Location = new System.Drawing.Point(4, 17);
            this.dtgDados.Name = "dtgDados";
            this.dtgDados.RowHeadersVisible = false;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtgDados.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dtgDados.Size = new System.Drawing.Size(238, 298);
            this.dtgDados.TabIndex = 10;
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblId.Location = new System.Drawing.Point(651, 17);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(32, 16);
            this.lblId.TabIndex = 4;
            this.lblId.Text = "000";
            this.lblId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblId.TextChanged += new System.EventHandler(this.lblId_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.dtgAneis);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(4, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(432, 421);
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
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            this.dtgAneis.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dtgAneis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgAneis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgAneis.Location = new System.Drawing.Point(4, 17);
            this.dtgAneis.Name = "dtgAneis";
            this.dtgAneis.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtgAneis.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dtgAneis.Size = new System.Drawing.Size(423, 398);
            this.dtgAneis.TabIndex = 10;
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
            // lblIDAnel
            // 
            this.lblIDAnel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblIDAnel.AutoSize = true;
            this.lblIDAnel.Location = new System.Drawing.Point(256, 260);
            this.lblIDAnel.Name = "lblIDAnel";
            this.lblIDAnel.Size = new System.Drawing.Size(47, 18);
            this.lblIDAnel.TabIndex = 27;
            this.lblIDAnel.Text = "TMPE:";
            this.lblIDAnel.TextChanged += new System.EventHandler(this.lblIDAnel_TextChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.ckDatasEspecial);
            this.groupBox3.Controls.Add(this.datEvento);
            this.groupBox3.Controls.Add(this.ckTodos);
            this.groupBox3.Controls.Add(this.ck4a);
            this.groupBox3.Controls.Add(this.ck5a);
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Controls.Add(this.HorInicio);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.btnAltE);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.cboPlanos);
            this.groupBox3.Controls.Add(this.btnAddE);
            this.groupBox3.Controls.Add(this.btnDelE);
            this.groupBox3.Controls.Add(this.lblIdEvento);
            this.groupBox3.Controls.Add(this.dtgEventos);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.DomTipo);
            this.groupBox3.Controls.Add(this.lblDomPiscante);
            this.groupBox3.Controls.Add(this.TbEntreVerdes);
            this.groupBox3.Controls.Add(this.DiaSemana);
            this.groupBox3.Controls.Add(this.lblIDAnel);
            this.groupBox3.Controls.Add(this.lblDatevento);
            this.groupBox3.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            this.groupBox3.Location = new System.Drawing.Point(440, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(469, 419);
            this.groupBox3.TabIndex = 10;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Tabela Horária";
            // 
            // ckDatasEspecial
            // 
            this.ckDatasEspecial.AutoSize = true;
            this.ckDatasEspecial.Location = new System.Drawing.Point(196, 361);
            this.ckDatasEspecial.Name = "ckDatasEspecial";
            this.ckDatasEspecial.Size = new System.Drawing.Size(108, 22);
            this.ckDatasEspecial.TabIndex = 45;
            this.ckDatasEspecial.Text = "Data Especial";
            this.ckDatasEspecial.UseVisualStyleBackColor = true;
            this.ckDatasEspecial.CheckedChanged += new System.EventHandler(this.ckDatasEspecial_CheckedChanged);
            // 
            // datEvento
            // 
            this.datEvento.Location = new System.Drawing.Point(196, 384);
            this.datEvento.Name = "datEvento";
            this.datEvento.Size = new System.Drawing.Size(236, 26);
            this.datEvento.TabIndex = 44;
            this.datEvento.Visible = false;
            this.datEvento.ValueChanged += new System.EventHandler(this.datEvento_ValueChanged);
            // 
            // ckTodos
            // 
            this.ckTodos.AutoSize = true;
            this.ckTodos.Location = new System.Drawing.Point(161, 336);
            this.ckTodos.Name = "ckTodos";
            this.ckTodos.Size = new System.Drawing.Size(15, 14);
            this.ckTodos.TabIndex = 43;
            this.ckTodos.UseVisualStyleBackColor = true;
            this.ckTodos.CheckedChanged += new System.EventHandler(this.ckTodos_CheckedChanged);
            // 
            // ck4a
            // 
            this.ck4a.AutoSize = true;
            this.ck4a.Location = new System.Drawing.Point(92, 352);
            this.ck4a.Name = "ck4a";
            this.ck4a.Size = new System.Drawing.Size(41, 22);
            this.ck4a.TabIndex = 2;
            this.ck4a.Text = "4a";
            this.ck4a.UseVisualStyleBackColor = true;
            this.ck4a.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ck2a_MouseClick);
            // 
            // ck5a
            // 
            this.ck5a.AutoSize = true;
            this.ck5a.Location = new System.Drawing.Point(134, 352);
            this.ck5a.Name = "ck5a";
            this.ck5a.Size = new System.Drawing.Size(41, 22);
            this.ck5a.TabIndex = 2;
            this.ck5a.Text = "5a";
            this.ck5a.UseVisualStyleBackColor = true;
            this.ck5a.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ck2a_MouseClick);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.ck1a);
            this.groupBox4.Controls.Add(this.ck7a);
            this.groupBox4.Controls.Add(this.ck6a);
            this.groupBox4.Controls.Add(this.ck3a);
            this.groupBox4.Controls.Add(this.ck2a);
            this.groupBox4.Location = new System.Drawing.Point(0, 336);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(177, 74);
            this.groupBox4.TabIndex = 41;
            this.groupBox4.TabStop = false;
            // 
            // ck1a
            // 
            this.ck1a.AutoSize = true;
            this.ck1a.Location = new System.Drawing.Point(121, 43);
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
            this.ck7a.Location = new System.Drawing.Point(61, 43);
            this.ck7a.Name = "ck7a";
            this.ck7a.Size = new System.Drawing.Size(49, 22);
            this.ck7a.TabIndex = 4;
            this.ck7a.Text = "Sab";
            this.ck7a.UseVisualStyleBackColor = true;
            this.ck7a.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ck2a_MouseClick);
            // 
            // ck6a
            // 
            this.ck6a.AutoSize = true;
            this.ck6a.Location = new System.Drawing.Point(8, 44);
            this.ck6a.Name = "ck6a";
            this.ck6a.Size = new System.Drawing.Size(41, 22);
            this.ck6a.TabIndex = 3;
            this.ck6a.Text = "6a";
            this.ck6a.UseVisualStyleBackColor = true;
            this.ck6a.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ck2a_MouseClick);
            // 
            // ck3a
            // 
            this.ck3a.AutoSize = true;
            this.ck3a.Location = new System.Drawing.Point(50, 16);
            this.ck3a.Name = "ck3a";
            this.ck3a.Size = new System.Drawing.Size(41, 22);
            this.ck3a.TabIndex = 1;
            this.ck3a.Text = "3a";
            this.ck3a.UseVisualStyleBackColor = true;
            this.ck3a.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ck2a_MouseClick);
            // 
            // ck2a
            // 
            this.ck2a.AutoSize = true;
            this.ck2a.Location = new System.Drawing.Point(8, 16);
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
            this.HorInicio.Location = new System.Drawing.Point(196, 302);
            this.HorInicio.Mask = "90:00:00";
            this.HorInicio.Name = "HorInicio";
            this.HorInicio.Size = new System.Drawing.Size(63, 26);
            this.HorInicio.TabIndex = 1;
            this.HorInicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.HorInicio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HorInicio_KeyPress);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(144, 306);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 18);
            this.label4.TabIndex = 36;
            this.label4.Text = "Inicio:";
            // 
            // btnAltE
            // 
            this.btnAltE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAltE.Enabled = false;
            this.btnAltE.ForeColor = System.Drawing.Color.Black;
            this.btnAltE.Image = global::ProgramadorBBB.Properties.Resources.Salvar;
            this.btnAltE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAltE.Location = new System.Drawing.Point(333, 302);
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
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 306);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 18);
            this.label7.TabIndex = 19;
            this.label7.Text = "Plano:";
            // 
            // cboPlanos
            // 
            this.cboPlanos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboPlanos.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPlanos.FormattingEnabled = true;
            this.cboPlanos.Items.AddRange(new object[] {
            "TFIS",
            "TFCO",
            "ATUA"});
            this.cboPlanos.Location = new System.Drawing.Point(56, 305);
            this.cboPlanos.Name = "cboPlanos";
            this.cboPlanos.Size = new System.Drawing.Size(76, 25);
            this.cboPlanos.TabIndex = 0;
            this.cboPlanos.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cboPlanos_MouseClick);
            // 
            // btnAddE
            // 
            this.btnAddE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddE.ForeColor = System.Drawing.Color.Black;
            this.btnAddE.Image = global::ProgramadorBBB.Properties.Resources.Novo;
            this.btnAddE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAddE.Location = new System.Drawing.Point(282, 302);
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
            this.btnDelE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelE.ForeColor = System.Drawing.Color.Black;
            this.btnDelE.Image = global::ProgramadorBBB.Properties.Resources.Delete;
            this.btnDelE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDelE.Location = new System.Drawing.Point(394, 302);
            this.btnDelE.Name = "btnDelE";
            this.btnDelE.Size = new System.Drawing.Size(50, 60);
            this.btnDelE.TabIndex = 7;
            this.btnDelE.Text = "Del";
            this.btnDelE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDelE.UseVisualStyleBackColor = true;
            this.btnDelE.Click += new System.EventHandler(this.btnDelE_Click);
            // 
            // lblIdEvento
            // 
            this.lblIdEvento.AutoSize = true;
            this.lblIdEvento.Location = new System.Drawing.Point(438, -4);
            this.lblIdEvento.Name = "lblIdEvento";
            this.lblIdEvento.Size = new System.Drawing.Size(15, 18);
            this.lblIdEvento.TabIndex = 7;
            this.lblIdEvento.Text = "0";
            // 
            // dtgEventos
            // 
            this.dtgEventos.AllowUserToAddRows = false;
            this.dtgEventos.AllowUserToDeleteRows = false;
            this.dtgEventos.AllowUserToResizeColumns = false;
            this.dtgEventos.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            this.dtgEventos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dtgEventos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgEventos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgEventos.Location = new System.Drawing.Point(4, 17);
            this.dtgEventos.Name = "dtgEventos";
            this.dtgEventos.RowHeadersWidth = 25;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            this.dtgEventos.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dtgEventos.Size = new System.Drawing.Size(459, 279);
            this.dtgEventos.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(651, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "000";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DomTipo
            // 
            this.DomTipo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DomTipo.AutoSize = true;
            this.DomTipo.Location = new System.Drawing.Point(268, 278);
            this.DomTipo.Name = "DomTipo";
            this.DomTipo.Size = new System.Drawing.Size(35, 18);
            this.DomTipo.TabIndex = 32;
            this.DomTipo.Text = "TVS:";
            // 
            // lblDomPiscante
            // 
            this.lblDomPiscante.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDomPiscante.AutoSize = true;
            this.lblDomPiscante.Location = new System.Drawing.Point(153, 200);
            this.lblDomPiscante.Name = "lblDomPiscante";
            this.lblDomPiscante.Size = new System.Drawing.Size(35, 18);
            this.lblDomPiscante.TabIndex = 34;
            this.lblDomPiscante.Text = "TVS:";
            // 
            // TbEntreVerdes
            // 
            this.TbEntreVerdes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.TbEntreVerdes.AutoSize = true;
            this.TbEntreVerdes.Location = new System.Drawing.Point(175, 200);
            this.TbEntreVerdes.Name = "TbEntreVerdes";
            this.TbEntreVerdes.Size = new System.Drawing.Size(45, 18);
            this.TbEntreVerdes.TabIndex = 39;
            this.TbEntreVerdes.Text = "Modo";
            // 
            // DiaSemana
            // 
            this.DiaSemana.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DiaSemana.AutoSize = true;
            this.DiaSemana.Location = new System.Drawing.Point(153, 200);
            this.DiaSemana.Name = "DiaSemana";
            this.DiaSemana.Size = new System.Drawing.Size(43, 18);
            this.DiaSemana.TabIndex = 42;
            this.DiaSemana.Text = "-------";
            this.DiaSemana.TextChanged += new System.EventHandler(this.DiaSemana_TextChanged);
            // 
            // lblDatevento
            // 
            this.lblDatevento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDatevento.AutoSize = true;
            this.lblDatevento.Location = new System.Drawing.Point(211, 200);
            this.lblDatevento.Name = "lblDatevento";
            this.lblDatevento.Size = new System.Drawing.Size(46, 18);
            this.lblDatevento.TabIndex = 46;
            this.lblDatevento.Text = "Inicio:";
            // 
            // FrmAneisEventos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BackgroundImage = global::ProgramadorBBB.Properties.Resources.FundoC;
            this.ClientSize = new System.Drawing.Size(916, 427);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(932, 466);
            this.Name = "FrmAneisEventos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmContrAneis";
            this.Load += new System.EventHandler(this.FrmContrAneis_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgDados)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgAneis)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgEventos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
