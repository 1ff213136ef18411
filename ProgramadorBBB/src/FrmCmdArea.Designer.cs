namespace ProgramadorBBB
{
    partial class FrmCmdArea
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCmdArea));
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtgCM = new System.Windows.Forms.DataGridView();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbSubA = new System.Windows.Forms.RadioButton();
            this.rbAgrup = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtFuso = new System.Windows.Forms.TextBox();
            this.rbFuso = new System.Windows.Forms.RadioButton();
            this.rbForcaP = new System.Windows.Forms.RadioButton();
            this.rbLiberarPlano = new System.Windows.Forms.RadioButton();
            this.btnSend = new System.Windows.Forms.Button();
            this.lbxTemp = new System.Windows.Forms.ListBox();
            this.lblIDArea = new System.Windows.Forms.Label();
            this.dtgAneis = new System.Windows.Forms.DataGridView();
            this.label23 = new System.Windows.Forms.Label();
            this.DomManual = new System.Windows.Forms.Label();
            this.DomPlanoEspecial = new System.Windows.Forms.Label();
            this.lblCor = new System.Windows.Forms.Label();
            this.txtCor = new System.Windows.Forms.TextBox();
            this.btnDelC = new System.Windows.Forms.Button();
            this.btnInsC = new System.Windows.Forms.Button();
            this.lbxContArea = new System.Windows.Forms.ListBox();
            this.lbxContrDisp = new System.Windows.Forms.ListBox();
            this.corDlg = new System.Windows.Forms.ColorDialog();
            this.txtLogCli = new System.Windows.Forms.TextBox();
            this.GPPlano = new System.Windows.Forms.GroupBox();
            this.rbAN1234 = new System.Windows.Forms.RadioButton();
            this.rbAn4 = new System.Windows.Forms.RadioButton();
            this.rbAn3 = new System.Windows.Forms.RadioButton();
            this.rbAn2 = new System.Windows.Forms.RadioButton();
            this.rbAn1 = new System.Windows.Forms.RadioButton();
            this.label44 = new System.Windows.Forms.Label();
            this.pDF4 = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.pDF3 = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.pDF2 = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.pDF1 = new System.Windows.Forms.TextBox();
            this.hFinPlano = new System.Windows.Forms.MaskedTextBox();
            this.cboPlanos = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.hIniPlano = new System.Windows.Forms.MaskedTextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lblForcaP = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.dtgLCM = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dtgSA = new System.Windows.Forms.DataGridView();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgCM)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgAneis)).BeginInit();
            this.GPPlano.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgLCM)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgSA)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox11
            // 
            this.groupBox11.BackColor = System.Drawing.Color.Transparent;
            this.groupBox11.Controls.Add(this.label1);
            this.groupBox11.Controls.Add(this.dtgCM);
            this.groupBox11.Controls.Add(this.groupBox3);
            this.groupBox11.Controls.Add(this.groupBox2);
            this.groupBox11.Controls.Add(this.lbxTemp);
            this.groupBox11.Controls.Add(this.lblIDArea);
            this.groupBox11.Controls.Add(this.dtgAneis);
            this.groupBox11.Controls.Add(this.label23);
            this.groupBox11.Controls.Add(this.DomManual);
            this.groupBox11.Controls.Add(this.DomPlanoEspecial);
            this.groupBox11.Controls.Add(this.lblCor);
            this.groupBox11.Controls.Add(this.txtCor);
            this.groupBox11.Controls.Add(this.btnDelC);
            this.groupBox11.Controls.Add(this.btnInsC);
            this.groupBox11.Controls.Add(this.lbxContArea);
            this.groupBox11.Controls.Add(this.lbxContrDisp);
            this.groupBox11.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox11.ForeColor = System.Drawing.Color.White;
            this.groupBox11.Location = new System.Drawing.Point(7, 6);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(723, 527);
            this.groupBox11.TabIndex = 52;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Area";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 265);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 18);
            this.label1.TabIndex = 74;
            this.label1.Text = "Comandos Enviados:";
            // 
            // dtgCM
            // 
            this.dtgCM.AllowUserToAddRows = false;
            this.dtgCM.AllowUserToDeleteRows = false;
            this.dtgCM.AllowUserToResizeColumns = false;
            this.dtgCM.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.dtgCM.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgCM.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgCM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgCM.Location = new System.Drawing.Point(5, 286);
            this.dtgCM.Name = "dtgCM";
            this.dtgCM.RowHeadersWidth = 25;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            this.dtgCM.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dtgCM.Size = new System.Drawing.Size(484, 235);
            this.dtgCM.TabIndex = 12;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbSubA);
            this.groupBox3.Controls.Add(this.rbAgrup);
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            this.groupBox3.Location = new System.Drawing.Point(495, 332);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(222, 56);
            this.groupBox3.TabIndex = 73;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Rede Semafórica";
            // 
            // rbSubA
            // 
            this.rbSubA.AutoSize = true;
            this.rbSubA.Checked = true;
            this.rbSubA.Location = new System.Drawing.Point(8, 21);
            this.rbSubA.Name = "rbSubA";
            this.rbSubA.Size = new System.Drawing.Size(81, 22);
            this.rbSubA.TabIndex = 69;
            this.rbSubA.TabStop = true;
            this.rbSubA.Text = "Sub Áera";
            this.rbSubA.UseVisualStyleBackColor = true;
            this.rbSubA.CheckedChanged += new System.EventHandler(this.rbSubA_CheckedChanged);
            // 
            // rbAgrup
            // 
            this.rbAgrup.AutoSize = true;
            this.rbAgrup.Location = new System.Drawing.Point(111, 21);
            this.rbAgrup.Name = "rbAgrup";
            this.rbAgrup.Size = new System.Drawing.Size(111, 22);
            this.rbAgrup.TabIndex = 70;
            this.rbAgrup.Text = "Agrupamento";
            this.rbAgrup.UseVisualStyleBackColor = true;
            this.rbAgrup.CheckedChanged += new System.EventHandler(this.rbAgrup_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtFuso);
            this.groupBox2.Controls.Add(this.rbFuso);
            this.groupBox2.Controls.Add(this.rbForcaP);
            this.groupBox2.Controls.Add(this.rbLiberarPlano);
            this.groupBox2.Controls.Add(this.btnSend);
            this.groupBox2.ForeColor = System.Drawing.Color.White;
            this.groupBox2.Location = new System.Drawing.Point(495, 391);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(222, 130);
            this.groupBox2.TabIndex = 72;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Comandos";
            // 
            // txtFuso
            // 
            this.txtFuso.Location = new System.Drawing.Point(126, 49);
            this.txtFuso.MaxLength = 2;
            this.txtFuso.Name = "txtFuso";
            this.txtFuso.Size = new System.Drawing.Size(27, 26);
            this.txtFuso.TabIndex = 82;
            this.txtFuso.Text = "-3";
            this.txtFuso.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rbFuso
            // 
            this.rbFuso.AutoSize = true;
            this.rbFuso.Location = new System.Drawing.Point(70, 50);
            this.rbFuso.Name = "rbFuso";
            this.rbFuso.Size = new System.Drawing.Size(55, 22);
            this.rbFuso.TabIndex = 81;
            this.rbFuso.Text = "Fuso";
            this.rbFuso.UseVisualStyleBackColor = true;
            // 
            // rbForcaP
            // 
            this.rbForcaP.AutoSize = true;
            this.rbForcaP.Location = new System.Drawing.Point(8, 21);
            this.rbForcaP.Name = "rbForcaP";
            this.rbForcaP.Size = new System.Drawing.Size(102, 22);
            this.rbForcaP.TabIndex = 69;
            this.rbForcaP.Text = "Forçar Plano";
            this.rbForcaP.UseVisualStyleBackColor = true;
            this.rbForcaP.CheckedChanged += new System.EventHandler(this.rbForcaP_CheckedChanged);
            // 
            // rbLiberarPlano
            // 
            this.rbLiberarPlano.AutoSize = true;
            this.rbLiberarPlano.Checked = true;
            this.rbLiberarPlano.Location = new System.Drawing.Point(111, 21);
            this.rbLiberarPlano.Name = "rbLiberarPlano";
            this.rbLiberarPlano.Size = new System.Drawing.Size(107, 22);
            this.rbLiberarPlano.TabIndex = 70;
            this.rbLiberarPlano.TabStop = true;
            this.rbLiberarPlano.Text = "Liberar Plano";
            this.rbLiberarPlano.UseVisualStyleBackColor = true;
            // 
            // btnSend
            // 
            this.btnSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSend.ForeColor = System.Drawing.Color.Black;
            this.btnSend.Image = global::ProgramadorBBB.Properties.Resources._02_32;
            this.btnSend.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSend.Location = new System.Drawing.Point(38, 84);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(154, 45);
            this.btnSend.TabIndex = 58;
            this.btnSend.Text = "Enviar comando";
            this.btnSend.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // lbxTemp
            // 
            this.lbxTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lbxTemp.FormattingEnabled = true;
            this.lbxTemp.ItemHeight = 18;
            this.lbxTemp.Location = new System.Drawing.Point(495, 17);
            this.lbxTemp.Name = "lbxTemp";
            this.lbxTemp.Size = new System.Drawing.Size(222, 310);
            this.lbxTemp.TabIndex = 71;
            // 
            // lblIDArea
            // 
            this.lblIDArea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIDArea.AutoSize = true;
            this.lblIDArea.Location = new System.Drawing.Point(700, -5);
            this.lblIDArea.Name = "lblIDArea";
            this.lblIDArea.Size = new System.Drawing.Size(15, 18);
            this.lblIDArea.TabIndex = 7;
            this.lblIDArea.Text = "0";
            this.lblIDArea.TextChanged += new System.EventHandler(this.lblIDArea_TextChanged);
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
            this.dtgAneis.RowHeadersWidth = 25;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            this.dtgAneis.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dtgAneis.Size = new System.Drawing.Size(486, 235);
            this.dtgAneis.TabIndex = 10;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(386, 32);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(32, 16);
            this.label23.TabIndex = 4;
            this.label23.Text = "000";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DomManual
            // 
            this.DomManual.AutoSize = true;
            this.DomManual.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DomManual.ForeColor = System.Drawing.Color.White;
            this.DomManual.Location = new System.Drawing.Point(331, 195);
            this.DomManual.Name = "DomManual";
            this.DomManual.Size = new System.Drawing.Size(59, 15);
            this.DomManual.TabIndex = 34;
            this.DomManual.Text = "Logitude:";
            // 
            // DomPlanoEspecial
            // 
            this.DomPlanoEspecial.AutoSize = true;
            this.DomPlanoEspecial.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DomPlanoEspecial.ForeColor = System.Drawing.Color.White;
            this.DomPlanoEspecial.Location = new System.Drawing.Point(332, 195);
            this.DomPlanoEspecial.Name = "DomPlanoEspecial";
            this.DomPlanoEspecial.Size = new System.Drawing.Size(57, 15);
            this.DomPlanoEspecial.TabIndex = 36;
            this.DomPlanoEspecial.Text = "Latitude:";
            // 
            // lblCor
            // 
            this.lblCor.AutoSize = true;
            this.lblCor.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCor.ForeColor = System.Drawing.Color.White;
            this.lblCor.Location = new System.Drawing.Point(342, 148);
            this.lblCor.Name = "lblCor";
            this.lblCor.Size = new System.Drawing.Size(37, 15);
            this.lblCor.TabIndex = 46;
            this.lblCor.Text = "Area:";
            // 
            // txtCor
            // 
            this.txtCor.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCor.Location = new System.Drawing.Point(89, 122);
            this.txtCor.MaxLength = 150;
            this.txtCor.Name = "txtCor";
            this.txtCor.Size = new System.Drawing.Size(217, 26);
            this.txtCor.TabIndex = 49;
            // 
            // btnDelC
            // 
            this.btnDelC.Image = global::ProgramadorBBB.Properties.Resources.Anterior;
            this.btnDelC.Location = new System.Drawing.Point(218, 122);
            this.btnDelC.Name = "btnDelC";
            this.btnDelC.Size = new System.Drawing.Size(50, 50);
            this.btnDelC.TabIndex = 40;
            this.btnDelC.UseVisualStyleBackColor = true;
            this.btnDelC.Click += new System.EventHandler(this.btnDelC_Click);
            // 
            // btnInsC
            // 
            this.btnInsC.Image = global::ProgramadorBBB.Properties.Resources.Proximo;
            this.btnInsC.Location = new System.Drawing.Point(218, 62);
            this.btnInsC.Name = "btnInsC";
            this.btnInsC.Size = new System.Drawing.Size(50, 50);
            this.btnInsC.TabIndex = 39;
            this.btnInsC.UseVisualStyleBackColor = true;
            this.btnInsC.Click += new System.EventHandler(this.btnInsC_Click);
            // 
            // lbxContArea
            // 
            this.lbxContArea.BackColor = System.Drawing.Color.White;
            this.lbxContArea.FormattingEnabled = true;
            this.lbxContArea.ItemHeight = 18;
            this.lbxContArea.Location = new System.Drawing.Point(278, 44);
            this.lbxContArea.Name = "lbxContArea";
            this.lbxContArea.Size = new System.Drawing.Size(196, 148);
            this.lbxContArea.TabIndex = 38;
            // 
            // lbxContrDisp
            // 
            this.lbxContrDisp.FormattingEnabled = true;
            this.lbxContrDisp.ItemHeight = 18;
            this.lbxContrDisp.Location = new System.Drawing.Point(16, 44);
            this.lbxContrDisp.Name = "lbxContrDisp";
            this.lbxContrDisp.Size = new System.Drawing.Size(196, 148);
            this.lbxContrDisp.TabIndex = 37;
            // 
            // txtLogCli
            // 
            this.txtLogCli.BackColor = System.Drawing.Color.Black;
            this.txtLogCli.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLogCli.ForeColor = System.Drawing.Color.Lime;
            this.txtLogCli.Location = new System.Drawing.Point(0, 2);
            this.txtLogCli.Multiline = true;
            this.txtLogCli.Name = "txtLogCli";
            this.txtLogCli.Size = new System.Drawing.Size(508, 397);
            this.txtLogCli.TabIndex = 2;
            // 
            // GPPlano
            // 
            this.GPPlano.BackColor = System.Drawing.Color.Transparent;
            this.GPPlano.Controls.Add(this.rbAN1234);
            this.GPPlano.Controls.Add(this.rbAn4);
            this.GPPlano.Controls.Add(this.rbAn3);
            this.GPPlano.Controls.Add(this.rbAn2);
            this.GPPlano.Controls.Add(this.rbAn1);
            this.GPPlano.Controls.Add(this.label44);
            this.GPPlano.Controls.Add(this.pDF4);
            this.GPPlano.Controls.Add(this.label43);
            this.GPPlano.Controls.Add(this.pDF3);
            this.GPPlano.Controls.Add(this.label41);
            this.GPPlano.Controls.Add(this.pDF2);
            this.GPPlano.Controls.Add(this.label39);
            this.GPPlano.Controls.Add(this.pDF1);
            this.GPPlano.Controls.Add(this.hFinPlano);
            this.GPPlano.Controls.Add(this.cboPlanos);
            this.GPPlano.Controls.Add(this.label34);
            this.GPPlano.Controls.Add(this.label37);
            this.GPPlano.Controls.Add(this.hIniPlano);
            this.GPPlano.Controls.Add(this.label36);
            this.GPPlano.Enabled = false;
            this.GPPlano.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GPPlano.ForeColor = System.Drawing.Color.White;
            this.GPPlano.Location = new System.Drawing.Point(736, 443);
            this.GPPlano.Name = "GPPlano";
            this.GPPlano.Size = new System.Drawing.Size(519, 90);
            this.GPPlano.TabIndex = 75;
            this.GPPlano.TabStop = false;
            this.GPPlano.Text = "Força Plano";
            // 
            // rbAN1234
            // 
            this.rbAN1234.AutoSize = true;
            this.rbAN1234.Checked = true;
            this.rbAN1234.Location = new System.Drawing.Point(430, 63);
            this.rbAN1234.Name = "rbAN1234";
            this.rbAN1234.Size = new System.Drawing.Size(82, 17);
            this.rbAN1234.TabIndex = 85;
            this.rbAN1234.TabStop = true;
            this.rbAN1234.Text = "Anel 1234";
            this.rbAN1234.UseVisualStyleBackColor = true;
            // 
            // rbAn4
            // 
            this.rbAn4.AutoSize = true;
            this.rbAn4.Location = new System.Drawing.Point(329, 63);
            this.rbAn4.Name = "rbAn4";
            this.rbAn4.Size = new System.Drawing.Size(61, 17);
            this.rbAn4.TabIndex = 84;
            this.rbAn4.Text = "Anel 4";
            this.rbAn4.UseVisualStyleBackColor = true;
            // 
            // rbAn3
            // 
            this.rbAn3.AutoSize = true;
            this.rbAn3.Location = new System.Drawing.Point(230, 63);
            this.rbAn3.Name = "rbAn3";
            this.rbAn3.Size = new System.Drawing.Size(61, 17);
            this.rbAn3.TabIndex = 83;
            this.rbAn3.Text = "Anel 3";
            this.rbAn3.UseVisualStyleBackColor = true;
            // 
            // rbAn2
            // 
            this.rbAn2.AutoSize = true;
            this.rbAn2.Location = new System.Drawing.Point(121, 63);
            this.rbAn2.Name = "rbAn2";
            this.rbAn2.Size = new System.Drawing.Size(61, 17);
            this.rbAn2.TabIndex = 82;
            this.rbAn2.Text = "Anel 2";
            this.rbAn2.UseVisualStyleBackColor = true;
            // 
            // rbAn1
            // 
            this.rbAn1.AutoSize = true;
            this.rbAn1.Location = new System.Drawing.Point(16, 61);
            this.rbAn1.Name = "rbAn1";
            this.rbAn1.Size = new System.Drawing.Size(61, 17);
            this.rbAn1.TabIndex = 81;
            this.rbAn1.Text = "Anel 1";
            this.rbAn1.UseVisualStyleBackColor = true;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(450, 16);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(23, 13);
            this.label44.TabIndex = 79;
            this.label44.Text = "D4";
            // 
            // pDF4
            // 
            this.pDF4.Location = new System.Drawing.Point(448, 34);
            this.pDF4.MaxLength = 2;
            this.pDF4.Name = "pDF4";
            this.pDF4.Size = new System.Drawing.Size(29, 20);
            this.pDF4.TabIndex = 6;
            this.pDF4.Text = "X";
            this.pDF4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(405, 16);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(23, 13);
            this.label43.TabIndex = 77;
            this.label43.Text = "D3";
            // 
            // pDF3
            // 
            this.pDF3.Location = new System.Drawing.Point(403, 34);
            this.pDF3.MaxLength = 2;
            this.pDF3.Name = "pDF3";
            this.pDF3.Size = new System.Drawing.Size(29, 20);
            this.pDF3.TabIndex = 5;
            this.pDF3.Text = "X";
            this.pDF3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(360, 16);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(23, 13);
            this.label41.TabIndex = 75;
            this.label41.Text = "D2";
            // 
            // pDF2
            // 
            this.pDF2.Location = new System.Drawing.Point(358, 34);
            this.pDF2.MaxLength = 2;
            this.pDF2.Name = "pDF2";
            this.pDF2.Size = new System.Drawing.Size(29, 20);
            this.pDF2.TabIndex = 4;
            this.pDF2.Text = "X";
            this.pDF2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(313, 16);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(23, 13);
            this.label39.TabIndex = 73;
            this.label39.Text = "D1";
            // 
            // pDF1
            // 
            this.pDF1.Location = new System.Drawing.Point(313, 34);
            this.pDF1.MaxLength = 2;
            this.pDF1.Name = "pDF1";
            this.pDF1.Size = new System.Drawing.Size(29, 20);
            this.pDF1.TabIndex = 3;
            this.pDF1.Text = "X";
            this.pDF1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // hFinPlano
            // 
            this.hFinPlano.ForeColor = System.Drawing.SystemColors.WindowText; // Mono's MaskedTextBox takes the group box's white
            this.hFinPlano.Location = new System.Drawing.Point(193, 36);
            this.hFinPlano.Mask = "00:00:00";
            this.hFinPlano.Name = "hFinPlano";
            this.hFinPlano.Size = new System.Drawing.Size(84, 20);
            this.hFinPlano.TabIndex = 2;
            this.hFinPlano.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cboPlanos
            // 
            this.cboPlanos.FormattingEnabled = true;
            this.cboPlanos.Location = new System.Drawing.Point(16, 34);
            this.cboPlanos.Name = "cboPlanos";
            this.cboPlanos.Size = new System.Drawing.Size(73, 21);
            this.cboPlanos.Sorted = true;
            this.cboPlanos.TabIndex = 0;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(13, 16);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(43, 13);
            this.label34.TabIndex = 67;
            this.label34.Text = "Plano:";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(194, 16);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(38, 13);
            this.label37.TabIndex = 71;
            this.label37.Text = "Final:";
            // 
            // hIniPlano
            // 
            this.hIniPlano.ForeColor = System.Drawing.SystemColors.WindowText; // Mono's MaskedTextBox takes the group box's white
            this.hIniPlano.Location = new System.Drawing.Point(99, 36);
            this.hIniPlano.Mask = "00:00:00";
            this.hIniPlano.Name = "hIniPlano";
            this.hIniPlano.Size = new System.Drawing.Size(84, 20);
            this.hIniPlano.TabIndex = 1;
            this.hIniPlano.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(100, 16);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(44, 13);
            this.label36.TabIndex = 69;
            this.label36.Text = "Início:";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(736, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(519, 425);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.txtLogCli);
            this.tabPage1.Controls.Add(this.lblForcaP);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(511, 397);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Log";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lblForcaP
            // 
            this.lblForcaP.AutoSize = true;
            this.lblForcaP.Location = new System.Drawing.Point(231, 191);
            this.lblForcaP.Name = "lblForcaP";
            this.lblForcaP.Size = new System.Drawing.Size(15, 15);
            this.lblForcaP.TabIndex = 68;
            this.lblForcaP.Text = "0";
            this.lblForcaP.TextChanged += new System.EventHandler(this.lblForcaP_TextChanged);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.dtgLCM);
            this.tabPage5.Location = new System.Drawing.Point(4, 24);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(511, 397);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Log CMD";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // dtgLCM
            // 
            this.dtgLCM.AllowUserToAddRows = false;
            this.dtgLCM.AllowUserToDeleteRows = false;
            this.dtgLCM.AllowUserToResizeColumns = false;
            this.dtgLCM.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            this.dtgLCM.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dtgLCM.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgLCM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgLCM.Location = new System.Drawing.Point(1, 2);
            this.dtgLCM.Name = "dtgLCM";
            this.dtgLCM.RowHeadersWidth = 25;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            this.dtgLCM.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dtgLCM.Size = new System.Drawing.Size(508, 392);
            this.dtgLCM.TabIndex = 13;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dtgSA);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(511, 397);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Histórico Controladores";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dtgSA
            // 
            this.dtgSA.AllowUserToAddRows = false;
            this.dtgSA.AllowUserToDeleteRows = false;
            this.dtgSA.AllowUserToResizeColumns = false;
            this.dtgSA.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            this.dtgSA.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dtgSA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgSA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgSA.Location = new System.Drawing.Point(0, 3);
            this.dtgSA.Name = "dtgSA";
            this.dtgSA.RowHeadersWidth = 25;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            this.dtgSA.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dtgSA.Size = new System.Drawing.Size(508, 392);
            this.dtgSA.TabIndex = 11;
            // 
            // FrmCmdArea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BackgroundImage = global::ProgramadorBBB.Properties.Resources.FundoC;
            this.ClientSize = new System.Drawing.Size(1260, 538);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.GPPlano);
            this.Controls.Add(this.groupBox11);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmCmdArea";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Comando Rede Semafórica (Sub Área e Agrupamento)";
            this.Load += new System.EventHandler(this.FrmContrAneis_Load);
            this.Shown += new System.EventHandler(this.FrmCmdArea_Shown);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgCM)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgAneis)).EndInit();
            this.GPPlano.ResumeLayout(false);
            this.GPPlano.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgLCM)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgSA)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.DataGridView dtgAneis;
        public System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label DomManual;
        private System.Windows.Forms.Label DomPlanoEspecial;
        private System.Windows.Forms.ListBox lbxContArea;
        private System.Windows.Forms.ColorDialog corDlg;
        public System.Windows.Forms.TextBox txtCor;
        public System.Windows.Forms.Label lblIDArea;
        public System.Windows.Forms.Label lblCor;
        private System.Windows.Forms.Button btnDelC;
        private System.Windows.Forms.Button btnInsC;
        private System.Windows.Forms.ListBox lbxContrDisp;
        private System.Windows.Forms.GroupBox GPPlano;
        private System.Windows.Forms.RadioButton rbAN1234;
        private System.Windows.Forms.RadioButton rbAn4;
        private System.Windows.Forms.RadioButton rbAn3;
        private System.Windows.Forms.RadioButton rbAn2;
        private System.Windows.Forms.RadioButton rbAn1;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox pDF4;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox pDF3;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox pDF2;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox pDF1;
        private System.Windows.Forms.MaskedTextBox hFinPlano;
        private System.Windows.Forms.ComboBox cboPlanos;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.MaskedTextBox hIniPlano;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.TextBox txtLogCli;
        private System.Windows.Forms.RadioButton rbLiberarPlano;
        private System.Windows.Forms.RadioButton rbForcaP;
        private System.Windows.Forms.ListBox lbxTemp;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtFuso;
        private System.Windows.Forms.RadioButton rbFuso;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rbSubA;
        private System.Windows.Forms.RadioButton rbAgrup;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView dtgSA;
        private System.Windows.Forms.DataGridView dtgCM;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.DataGridView dtgLCM;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblForcaP;
    }
}
