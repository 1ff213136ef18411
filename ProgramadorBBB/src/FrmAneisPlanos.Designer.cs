namespace ProgramadorBBB
{
    partial class FrmAneisPlanos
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAneisPlanos));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.dtgAneis = new System.Windows.Forms.DataGridView();
            this.lblId = new System.Windows.Forms.Label();
            this.lblIDAnel = new System.Windows.Forms.Label();
            this.dtgPlanos = new System.Windows.Forms.DataGridView();
            this.lblCodPlano = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtIDPlano = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboModo = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNumCiclo = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtNumDefasagem = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cboTbEntreVerdes = new System.Windows.Forms.ComboBox();
            this.btnAddP = new System.Windows.Forms.Button();
            this.btnAltP = new System.Windows.Forms.Button();
            this.btnDelP = new System.Windows.Forms.Button();
            this.dtgPlanoEstagio = new System.Windows.Forms.DataGridView();
            this.lblCodPlanoEstagio = new System.Windows.Forms.Label();
            this.DomDispensavel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.CboEstagio = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtNumSeq = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cboEstagioAlter = new System.Windows.Forms.ComboBox();
            this.ckDispensavel = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtTempoVD = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtTempoETV = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtTempoMinVd = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtTempoMaxVd = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtTempoIncVd = new System.Windows.Forms.TextBox();
            this.btnAddPE = new System.Windows.Forms.Button();
            this.btnAltPE = new System.Windows.Forms.Button();
            this.btnDelPE = new System.Windows.Forms.Button();
            this.dtgPlanoGrupos = new System.Windows.Forms.DataGridView();
            this.lblCodGrupo = new System.Windows.Forms.Label();
            this.DomAtivo = new System.Windows.Forms.Label();
            this.ckAtivo = new System.Windows.Forms.CheckBox();
            this.btnAltG = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgAneis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgPlanos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgPlanoEstagio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgPlanoGrupos)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewCellStyle1 / 2
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtgAneis);
            this.groupBox1.Controls.Add(this.lblId);
            this.groupBox1.Controls.Add(this.lblIDAnel);
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(4, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(330, 150);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Aneis";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dtgPlanos);
            this.groupBox3.Controls.Add(this.lblCodPlano);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.txtIDPlano);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.cboModo);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.txtNumCiclo);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.txtNumDefasagem);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.cboTbEntreVerdes);
            this.groupBox3.Controls.Add(this.btnAddP);
            this.groupBox3.Controls.Add(this.btnAltP);
            this.groupBox3.Controls.Add(this.btnDelP);
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            this.groupBox3.Location = new System.Drawing.Point(4, 156);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(330, 420);
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Planos";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.dtgPlanoEstagio);
            this.groupBox4.Controls.Add(this.lblCodPlanoEstagio);
            this.groupBox4.Controls.Add(this.DomDispensavel);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.CboEstagio);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.txtNumSeq);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.cboEstagioAlter);
            this.groupBox4.Controls.Add(this.ckDispensavel);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.txtTempoVD);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.txtTempoETV);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.txtTempoMinVd);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.txtTempoMaxVd);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.txtTempoIncVd);
            this.groupBox4.Controls.Add(this.btnAddPE);
            this.groupBox4.Controls.Add(this.btnAltPE);
            this.groupBox4.Controls.Add(this.btnDelPE);
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.ForeColor = System.Drawing.Color.White;
            this.groupBox4.Location = new System.Drawing.Point(338, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(440, 573);
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Estágios do Plano";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.dtgPlanoGrupos);
            this.groupBox5.Controls.Add(this.lblCodGrupo);
            this.groupBox5.Controls.Add(this.DomAtivo);
            this.groupBox5.Controls.Add(this.ckAtivo);
            this.groupBox5.Controls.Add(this.btnAltG);
            this.groupBox5.BackColor = System.Drawing.Color.Transparent;
            this.groupBox5.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.ForeColor = System.Drawing.Color.White;
            this.groupBox5.Location = new System.Drawing.Point(782, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(200, 573);
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Grupos do Plano";
            // 
            // dtgAneis
            // 
            this.dtgAneis.AllowUserToAddRows = false;
            this.dtgAneis.AllowUserToDeleteRows = false;
            this.dtgAneis.AllowUserToResizeRows = false;
            this.dtgAneis.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgAneis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgAneis.Location = new System.Drawing.Point(4, 20);
            this.dtgAneis.Name = "dtgAneis";
            this.dtgAneis.RowHeadersWidth = 25;
            this.dtgAneis.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dtgAneis.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgAneis.Size = new System.Drawing.Size(322, 124);
            this.dtgAneis.TabIndex = 10;
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.Location = new System.Drawing.Point(20, 60);
            this.lblId.Name = "lblId";
            this.lblId.Text = "000";
            this.lblId.TextChanged += new System.EventHandler(this.lblId_TextChanged);
            // 
            // lblIDAnel
            // 
            this.lblIDAnel.AutoSize = true;
            this.lblIDAnel.Location = new System.Drawing.Point(20, 80);
            this.lblIDAnel.Name = "lblIDAnel";
            this.lblIDAnel.Text = "0";
            this.lblIDAnel.TextChanged += new System.EventHandler(this.lblIDAnel_TextChanged);
            // 
            // dtgPlanos
            // 
            this.dtgPlanos.AllowUserToAddRows = false;
            this.dtgPlanos.AllowUserToDeleteRows = false;
            this.dtgPlanos.AllowUserToResizeRows = false;
            this.dtgPlanos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgPlanos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgPlanos.Location = new System.Drawing.Point(4, 20);
            this.dtgPlanos.Name = "dtgPlanos";
            this.dtgPlanos.RowHeadersWidth = 25;
            this.dtgPlanos.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dtgPlanos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgPlanos.Size = new System.Drawing.Size(322, 250);
            this.dtgPlanos.TabIndex = 10;
            // 
            // lblCodPlano
            // 
            this.lblCodPlano.AutoSize = true;
            this.lblCodPlano.Location = new System.Drawing.Point(20, 100);
            this.lblCodPlano.Name = "lblCodPlano";
            this.lblCodPlano.Text = "";
            this.lblCodPlano.TextChanged += new System.EventHandler(this.lblCodPlano_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 283);
            this.label2.Name = "label2";
            this.label2.Text = "Plano:";
            // 
            // txtIDPlano
            // 
            this.txtIDPlano.Location = new System.Drawing.Point(56, 280);
            this.txtIDPlano.MaxLength = 4;
            this.txtIDPlano.Name = "txtIDPlano";
            this.txtIDPlano.Size = new System.Drawing.Size(60, 26);
            this.txtIDPlano.TabIndex = 0;
            this.txtIDPlano.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIDPlano.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Plano_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(124, 283);
            this.label3.Name = "label3";
            this.label3.Text = "Modo:";
            // 
            // cboModo
            // 
            this.cboModo.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboModo.FormattingEnabled = true;
            this.cboModo.Items.AddRange(new object[] {
            "TFIS",
            "TFCO",
            "ATUA",
            "ATCO",
            "ATMC",
            "PISC"});
            this.cboModo.Location = new System.Drawing.Point(172, 280);
            this.cboModo.Name = "cboModo";
            this.cboModo.Size = new System.Drawing.Size(76, 25);
            this.cboModo.TabIndex = 1;
            this.cboModo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cboModo_MouseClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 317);
            this.label4.Name = "label4";
            this.label4.Text = "Ciclo:";
            // 
            // txtNumCiclo
            // 
            this.txtNumCiclo.Location = new System.Drawing.Point(56, 314);
            this.txtNumCiclo.Name = "txtNumCiclo";
            this.txtNumCiclo.Size = new System.Drawing.Size(45, 26);
            this.txtNumCiclo.TabIndex = 2;
            this.txtNumCiclo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNumCiclo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Plano_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(106, 317);
            this.label5.Name = "label5";
            this.label5.Text = "Defas:";
            // 
            // txtNumDefasagem
            // 
            this.txtNumDefasagem.Location = new System.Drawing.Point(158, 314);
            this.txtNumDefasagem.Name = "txtNumDefasagem";
            this.txtNumDefasagem.Size = new System.Drawing.Size(45, 26);
            this.txtNumDefasagem.TabIndex = 3;
            this.txtNumDefasagem.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNumDefasagem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Plano_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(210, 317);
            this.label6.Name = "label6";
            this.label6.Text = "Tb EV:";
            // 
            // cboTbEntreVerdes
            // 
            this.cboTbEntreVerdes.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTbEntreVerdes.FormattingEnabled = true;
            this.cboTbEntreVerdes.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cboTbEntreVerdes.Location = new System.Drawing.Point(262, 314);
            this.cboTbEntreVerdes.Name = "cboTbEntreVerdes";
            this.cboTbEntreVerdes.Size = new System.Drawing.Size(45, 25);
            this.cboTbEntreVerdes.TabIndex = 4;
            this.cboTbEntreVerdes.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cboModo_MouseClick);
            // 
            // btnAddP
            // 
            this.btnAddP.ForeColor = System.Drawing.Color.Black;
            this.btnAddP.Image = global::ProgramadorBBB.Properties.Resources.Novo;
            this.btnAddP.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAddP.Location = new System.Drawing.Point(100, 350);
            this.btnAddP.Name = "btnAddP";
            this.btnAddP.Size = new System.Drawing.Size(50, 60);
            this.btnAddP.Text = "Add";
            this.btnAddP.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAddP.UseVisualStyleBackColor = true;
            this.btnAddP.Click += new System.EventHandler(this.btnAddP_Click);
            // 
            // btnAltP
            // 
            this.btnAltP.Enabled = false;
            this.btnAltP.ForeColor = System.Drawing.Color.Black;
            this.btnAltP.Image = global::ProgramadorBBB.Properties.Resources.Salvar;
            this.btnAltP.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAltP.Location = new System.Drawing.Point(151, 350);
            this.btnAltP.Name = "btnAltP";
            this.btnAltP.Size = new System.Drawing.Size(60, 60);
            this.btnAltP.Text = "Salvar";
            this.btnAltP.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAltP.UseVisualStyleBackColor = true;
            this.btnAltP.Click += new System.EventHandler(this.btnAltP_Click);
            // 
            // btnDelP
            // 
            this.btnDelP.ForeColor = System.Drawing.Color.Black;
            this.btnDelP.Image = global::ProgramadorBBB.Properties.Resources.Delete;
            this.btnDelP.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDelP.Location = new System.Drawing.Point(212, 350);
            this.btnDelP.Name = "btnDelP";
            this.btnDelP.Size = new System.Drawing.Size(50, 60);
            this.btnDelP.Text = "Del";
            this.btnDelP.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDelP.UseVisualStyleBackColor = true;
            this.btnDelP.Click += new System.EventHandler(this.btnDelP_Click);
            // 
            // dtgPlanoEstagio
            // 
            this.dtgPlanoEstagio.AllowUserToAddRows = false;
            this.dtgPlanoEstagio.AllowUserToDeleteRows = false;
            this.dtgPlanoEstagio.AllowUserToResizeRows = false;
            this.dtgPlanoEstagio.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgPlanoEstagio.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgPlanoEstagio.Location = new System.Drawing.Point(4, 20);
            this.dtgPlanoEstagio.Name = "dtgPlanoEstagio";
            this.dtgPlanoEstagio.RowHeadersWidth = 25;
            this.dtgPlanoEstagio.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dtgPlanoEstagio.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgPlanoEstagio.Size = new System.Drawing.Size(432, 380);
            this.dtgPlanoEstagio.TabIndex = 10;
            // 
            // lblCodPlanoEstagio
            // 
            this.lblCodPlanoEstagio.AutoSize = true;
            this.lblCodPlanoEstagio.Location = new System.Drawing.Point(20, 100);
            this.lblCodPlanoEstagio.Name = "lblCodPlanoEstagio";
            this.lblCodPlanoEstagio.Text = "";
            // 
            // DomDispensavel
            // 
            this.DomDispensavel.AutoSize = true;
            this.DomDispensavel.Location = new System.Drawing.Point(20, 120);
            this.DomDispensavel.Name = "DomDispensavel";
            this.DomDispensavel.Text = "";
            this.DomDispensavel.TextChanged += new System.EventHandler(this.DomDispensavel_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 413);
            this.label7.Name = "label7";
            this.label7.Text = "Estágio:";
            // 
            // CboEstagio
            // 
            this.CboEstagio.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CboEstagio.FormattingEnabled = true;
            this.CboEstagio.Location = new System.Drawing.Point(70, 410);
            this.CboEstagio.Name = "CboEstagio";
            this.CboEstagio.Size = new System.Drawing.Size(62, 25);
            this.CboEstagio.TabIndex = 0;
            this.CboEstagio.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Estagio_MouseClick);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(138, 413);
            this.label8.Name = "label8";
            this.label8.Text = "Seq:";
            // 
            // txtNumSeq
            // 
            this.txtNumSeq.Location = new System.Drawing.Point(174, 410);
            this.txtNumSeq.Name = "txtNumSeq";
            this.txtNumSeq.Size = new System.Drawing.Size(40, 26);
            this.txtNumSeq.TabIndex = 1;
            this.txtNumSeq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNumSeq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Estagio_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(218, 413);
            this.label9.Name = "label9";
            this.label9.Text = "Alter:";
            // 
            // cboEstagioAlter
            // 
            this.cboEstagioAlter.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboEstagioAlter.FormattingEnabled = true;
            this.cboEstagioAlter.Items.AddRange(new object[] {
            "",
            "A",
            "V"});
            this.cboEstagioAlter.Location = new System.Drawing.Point(264, 410);
            this.cboEstagioAlter.Name = "cboEstagioAlter";
            this.cboEstagioAlter.Size = new System.Drawing.Size(46, 25);
            this.cboEstagioAlter.TabIndex = 2;
            this.cboEstagioAlter.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Estagio_MouseClick);
            // 
            // ckDispensavel
            // 
            this.ckDispensavel.AutoSize = true;
            this.ckDispensavel.Location = new System.Drawing.Point(316, 412);
            this.ckDispensavel.Name = "ckDispensavel";
            this.ckDispensavel.Text = "Dispensável";
            this.ckDispensavel.UseVisualStyleBackColor = true;
            this.ckDispensavel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Estagio_MouseClick);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 447);
            this.label10.Name = "label10";
            this.label10.Text = "Verde:";
            // 
            // txtTempoVD
            // 
            this.txtTempoVD.Location = new System.Drawing.Point(58, 444);
            this.txtTempoVD.Name = "txtTempoVD";
            this.txtTempoVD.Size = new System.Drawing.Size(40, 26);
            this.txtTempoVD.TabIndex = 3;
            this.txtTempoVD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTempoVD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Estagio_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(102, 447);
            this.label11.Name = "label11";
            this.label11.Text = "ETV:";
            // 
            // txtTempoETV
            // 
            this.txtTempoETV.Location = new System.Drawing.Point(138, 444);
            this.txtTempoETV.Name = "txtTempoETV";
            this.txtTempoETV.Size = new System.Drawing.Size(40, 26);
            this.txtTempoETV.TabIndex = 4;
            this.txtTempoETV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTempoETV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Estagio_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(182, 447);
            this.label12.Name = "label12";
            this.label12.Text = "Mín:";
            // 
            // txtTempoMinVd
            // 
            this.txtTempoMinVd.Location = new System.Drawing.Point(220, 444);
            this.txtTempoMinVd.Name = "txtTempoMinVd";
            this.txtTempoMinVd.Size = new System.Drawing.Size(40, 26);
            this.txtTempoMinVd.TabIndex = 5;
            this.txtTempoMinVd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTempoMinVd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Estagio_KeyPress);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(264, 447);
            this.label13.Name = "label13";
            this.label13.Text = "Máx:";
            // 
            // txtTempoMaxVd
            // 
            this.txtTempoMaxVd.Location = new System.Drawing.Point(304, 444);
            this.txtTempoMaxVd.Name = "txtTempoMaxVd";
            this.txtTempoMaxVd.Size = new System.Drawing.Size(40, 26);
            this.txtTempoMaxVd.TabIndex = 6;
            this.txtTempoMaxVd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTempoMaxVd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Estagio_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(348, 447);
            this.label14.Name = "label14";
            this.label14.Text = "Inc:";
            // 
            // txtTempoIncVd
            // 
            this.txtTempoIncVd.Location = new System.Drawing.Point(382, 444);
            this.txtTempoIncVd.Name = "txtTempoIncVd";
            this.txtTempoIncVd.Size = new System.Drawing.Size(40, 26);
            this.txtTempoIncVd.TabIndex = 7;
            this.txtTempoIncVd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTempoIncVd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Estagio_KeyPress);
            // 
            // btnAddPE
            // 
            this.btnAddPE.ForeColor = System.Drawing.Color.Black;
            this.btnAddPE.Image = global::ProgramadorBBB.Properties.Resources.Novo;
            this.btnAddPE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAddPE.Location = new System.Drawing.Point(150, 490);
            this.btnAddPE.Name = "btnAddPE";
            this.btnAddPE.Size = new System.Drawing.Size(50, 60);
            this.btnAddPE.Text = "Add";
            this.btnAddPE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAddPE.UseVisualStyleBackColor = true;
            this.btnAddPE.Click += new System.EventHandler(this.btnAddPE_Click);
            // 
            // btnAltPE
            // 
            this.btnAltPE.Enabled = false;
            this.btnAltPE.ForeColor = System.Drawing.Color.Black;
            this.btnAltPE.Image = global::ProgramadorBBB.Properties.Resources.Salvar;
            this.btnAltPE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAltPE.Location = new System.Drawing.Point(201, 490);
            this.btnAltPE.Name = "btnAltPE";
            this.btnAltPE.Size = new System.Drawing.Size(60, 60);
            this.btnAltPE.Text = "Salvar";
            this.btnAltPE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAltPE.UseVisualStyleBackColor = true;
            this.btnAltPE.Click += new System.EventHandler(this.btnAltPE_Click);
            // 
            // btnDelPE
            // 
            this.btnDelPE.ForeColor = System.Drawing.Color.Black;
            this.btnDelPE.Image = global::ProgramadorBBB.Properties.Resources.Delete;
            this.btnDelPE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDelPE.Location = new System.Drawing.Point(262, 490);
            this.btnDelPE.Name = "btnDelPE";
            this.btnDelPE.Size = new System.Drawing.Size(50, 60);
            this.btnDelPE.Text = "Del";
            this.btnDelPE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDelPE.UseVisualStyleBackColor = true;
            this.btnDelPE.Click += new System.EventHandler(this.btnDelPE_Click);
            // 
            // dtgPlanoGrupos
            // 
            this.dtgPlanoGrupos.AllowUserToAddRows = false;
            this.dtgPlanoGrupos.AllowUserToDeleteRows = false;
            this.dtgPlanoGrupos.AllowUserToResizeRows = false;
            this.dtgPlanoGrupos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgPlanoGrupos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgPlanoGrupos.Location = new System.Drawing.Point(4, 20);
            this.dtgPlanoGrupos.Name = "dtgPlanoGrupos";
            this.dtgPlanoGrupos.RowHeadersWidth = 25;
            this.dtgPlanoGrupos.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dtgPlanoGrupos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgPlanoGrupos.Size = new System.Drawing.Size(192, 450);
            this.dtgPlanoGrupos.TabIndex = 10;
            // 
            // lblCodGrupo
            // 
            this.lblCodGrupo.AutoSize = true;
            this.lblCodGrupo.Location = new System.Drawing.Point(20, 100);
            this.lblCodGrupo.Name = "lblCodGrupo";
            this.lblCodGrupo.Text = "";
            // 
            // DomAtivo
            // 
            this.DomAtivo.AutoSize = true;
            this.DomAtivo.Location = new System.Drawing.Point(20, 120);
            this.DomAtivo.Name = "DomAtivo";
            this.DomAtivo.Text = "";
            this.DomAtivo.TextChanged += new System.EventHandler(this.DomAtivo_TextChanged);
            // 
            // ckAtivo
            // 
            this.ckAtivo.AutoSize = true;
            this.ckAtivo.Location = new System.Drawing.Point(20, 495);
            this.ckAtivo.Name = "ckAtivo";
            this.ckAtivo.Text = "Ativo";
            this.ckAtivo.UseVisualStyleBackColor = true;
            this.ckAtivo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ckAtivo_MouseClick);
            // 
            // btnAltG
            // 
            this.btnAltG.Enabled = false;
            this.btnAltG.ForeColor = System.Drawing.Color.Black;
            this.btnAltG.Image = global::ProgramadorBBB.Properties.Resources.Salvar;
            this.btnAltG.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAltG.Location = new System.Drawing.Point(100, 480);
            this.btnAltG.Name = "btnAltG";
            this.btnAltG.Size = new System.Drawing.Size(60, 60);
            this.btnAltG.Text = "Salvar";
            this.btnAltG.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAltG.UseVisualStyleBackColor = true;
            this.btnAltG.Click += new System.EventHandler(this.btnAltG_Click);
            // 
            // FrmAneisPlanos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BackgroundImage = global::ProgramadorBBB.Properties.Resources.FundoC;
            this.ClientSize = new System.Drawing.Size(988, 580);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox5);
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmAneisPlanos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmAneisPlanos";
            this.Load += new System.EventHandler(this.FrmAneisPlanos_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgAneis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgPlanos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgPlanoEstagio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgPlanoGrupos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dtgAneis;
        public System.Windows.Forms.Label lblId;
        private System.Windows.Forms.Label lblIDAnel;
        private System.Windows.Forms.DataGridView dtgPlanos;
        private System.Windows.Forms.Label lblCodPlano;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtIDPlano;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboModo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtNumCiclo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtNumDefasagem;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cboTbEntreVerdes;
        private System.Windows.Forms.Button btnAddP;
        private System.Windows.Forms.Button btnAltP;
        private System.Windows.Forms.Button btnDelP;
        private System.Windows.Forms.DataGridView dtgPlanoEstagio;
        private System.Windows.Forms.Label lblCodPlanoEstagio;
        private System.Windows.Forms.Label DomDispensavel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox CboEstagio;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtNumSeq;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cboEstagioAlter;
        private System.Windows.Forms.CheckBox ckDispensavel;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtTempoVD;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtTempoETV;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtTempoMinVd;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtTempoMaxVd;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtTempoIncVd;
        private System.Windows.Forms.Button btnAddPE;
        private System.Windows.Forms.Button btnAltPE;
        private System.Windows.Forms.Button btnDelPE;
        private System.Windows.Forms.DataGridView dtgPlanoGrupos;
        private System.Windows.Forms.Label lblCodGrupo;
        private System.Windows.Forms.Label DomAtivo;
        private System.Windows.Forms.CheckBox ckAtivo;
        private System.Windows.Forms.Button btnAltG;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
    }
}
