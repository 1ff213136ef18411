namespace ProgramadorBBB
{
    partial class FrmAssistente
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAssistente));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dtgDados = new System.Windows.Forms.DataGridView();
            this.lblId = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtgAneis = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.lblIDAnel = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button6 = new System.Windows.Forms.Button();
            this.btnCuza = new System.Windows.Forms.Button();
            this.pnMsg = new System.Windows.Forms.Panel();
            this.lblCheca = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.gpbGeral = new System.Windows.Forms.GroupBox();
            this.lblVerdConf = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.gp4 = new System.Windows.Forms.GroupBox();
            this.lblGrupoEst4 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.lblAtrasoGrupo4 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.lblCiclo04 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.lblTranProib04 = new System.Windows.Forms.Label();
            this.lblQtEventos04 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.lblPlanos04 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.lblEntv04 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.lblTVS04 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.lblTmpe04 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.LblQtEst04 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.gp3 = new System.Windows.Forms.GroupBox();
            this.lblGrupoEst3 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.lblAtrasoGrupo3 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.lblCiclo03 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.lblTranProib03 = new System.Windows.Forms.Label();
            this.lblQtEventos03 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.lblPlanos03 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.lblEntv03 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.lblTVS03 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.lblTmpe03 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.LblQtEst03 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.gp2 = new System.Windows.Forms.GroupBox();
            this.lblGrupoEst2 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.lblAtrasoGrupo2 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.lblCiclo02 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblTranProib02 = new System.Windows.Forms.Label();
            this.lblQtEventos02 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblPlanos02 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblEntv02 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblTVS02 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblTmpe02 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.LblQtEst02 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.gp1 = new System.Windows.Forms.GroupBox();
            this.lblGrupoEst1 = new System.Windows.Forms.Label();
            this.lblAtrasoGrupo1 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.lblCiclo01 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblTranProib01 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblQtEventos01 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblPlanos01 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblEntv01 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblTVS01 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblTmpe01 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.LblQtEst01 = new System.Windows.Forms.Label();
            this.lbl01 = new System.Windows.Forms.Label();
            this.gpPG = new System.Windows.Forms.GroupBox();
            this.ckRadar = new System.Windows.Forms.CheckBox();
            this.label45 = new System.Windows.Forms.Label();
            this.btnComandos = new System.Windows.Forms.Button();
            this.label43 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.btnExportar = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.gpIS = new System.Windows.Forms.GroupBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.btn08 = new System.Windows.Forms.Button();
            this.btn07 = new System.Windows.Forms.Button();
            this.btn06 = new System.Windows.Forms.Button();
            this.gpCB = new System.Windows.Forms.GroupBox();
            this.btnFull = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.QtAneis = new System.Windows.Forms.Label();
            this.btn05 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.btn04 = new System.Windows.Forms.Button();
            this.btn03 = new System.Windows.Forms.Button();
            this.btn02 = new System.Windows.Forms.Button();
            this.btn01 = new System.Windows.Forms.Button();
            this.label47 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnProg = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgDados)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgAneis)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.pnMsg.SuspendLayout();
            this.gpbGeral.SuspendLayout();
            this.gp4.SuspendLayout();
            this.gp3.SuspendLayout();
            this.gp2.SuspendLayout();
            this.gp1.SuspendLayout();
            this.gpPG.SuspendLayout();
            this.gpIS.SuspendLayout();
            this.gpCB.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.dtgDados);
            this.groupBox2.Controls.Add(this.lblId);
            this.groupBox2.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.Color.White;
            this.groupBox2.Location = new System.Drawing.Point(37, 253);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(250, 253);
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
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.dtgDados.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgDados.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dtgDados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgDados.Location = new System.Drawing.Point(4, 17);
            this.dtgDados.Name = "dtgDados";
            this.dtgDados.RowHeadersVisible = false;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtgDados.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dtgDados.Size = new System.Drawing.Size(238, 230);
            this.dtgDados.TabIndex = 10;
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblId.Location = new System.Drawing.Point(651, 17);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(31, 16);
            this.lblId.TabIndex = 4;
            this.lblId.Text = "000";
            this.lblId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblId.TextChanged += new System.EventHandler(this.lblId_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.dtgAneis);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblIDAnel);
            this.groupBox1.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(34, 247);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(250, 251);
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
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            this.dtgAneis.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dtgAneis.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dtgAneis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgAneis.Location = new System.Drawing.Point(4, 17);
            this.dtgAneis.Name = "dtgAneis";
            this.dtgAneis.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtgAneis.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dtgAneis.Size = new System.Drawing.Size(238, 228);
            this.dtgAneis.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(651, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "000";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIDAnel
            // 
            this.lblIDAnel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblIDAnel.AutoSize = true;
            this.lblIDAnel.Location = new System.Drawing.Point(76, 136);
            this.lblIDAnel.Name = "lblIDAnel";
            this.lblIDAnel.Size = new System.Drawing.Size(47, 18);
            this.lblIDAnel.TabIndex = 27;
            this.lblIDAnel.Text = "TMPE:";
            this.lblIDAnel.TextChanged += new System.EventHandler(this.lblIDAnel_TextChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Controls.Add(this.pnMsg);
            this.groupBox3.Controls.Add(this.button3);
            this.groupBox3.Controls.Add(this.gpbGeral);
            this.groupBox3.Controls.Add(this.gp4);
            this.groupBox3.Controls.Add(this.gp3);
            this.groupBox3.Controls.Add(this.gp2);
            this.groupBox3.Controls.Add(this.gp1);
            this.groupBox3.Controls.Add(this.gpPG);
            this.groupBox3.Controls.Add(this.gpIS);
            this.groupBox3.Controls.Add(this.gpCB);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            this.groupBox3.Location = new System.Drawing.Point(8, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(867, 540);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnProg);
            this.groupBox4.Controls.Add(this.button6);
            this.groupBox4.Controls.Add(this.btnCuza);
            this.groupBox4.ForeColor = System.Drawing.Color.Yellow;
            this.groupBox4.Location = new System.Drawing.Point(435, 456);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(413, 73);
            this.groupBox4.TabIndex = 19;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Ferramentas";
            // 
            // button6
            // 
            this.button6.ForeColor = System.Drawing.Color.Black;
            this.button6.Image = global::ProgramadorBBB.Properties.Resources.LoteFilme32;
            this.button6.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button6.Location = new System.Drawing.Point(24, 22);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(108, 45);
            this.button6.TabIndex = 20;
            this.button6.Text = "Emulador Planos";
            this.button6.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click_2);
            // 
            // btnCuza
            // 
            this.btnCuza.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCuza.ForeColor = System.Drawing.Color.Black;
            this.btnCuza.Image = global::ProgramadorBBB.Properties.Resources.PreAnalise32;
            this.btnCuza.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCuza.Location = new System.Drawing.Point(148, 22);
            this.btnCuza.Name = "btnCuza";
            this.btnCuza.Size = new System.Drawing.Size(108, 45);
            this.btnCuza.TabIndex = 19;
            this.btnCuza.Text = "Cruzamento";
            this.btnCuza.UseVisualStyleBackColor = true;
            this.btnCuza.Click += new System.EventHandler(this.button6_Click_1);
            // 
            // pnMsg
            // 
            this.pnMsg.BackColor = System.Drawing.Color.Maroon;
            this.pnMsg.Controls.Add(this.lblCheca);
            this.pnMsg.Location = new System.Drawing.Point(336, 319);
            this.pnMsg.Name = "pnMsg";
            this.pnMsg.Size = new System.Drawing.Size(201, 40);
            this.pnMsg.TabIndex = 18;
            this.pnMsg.Visible = false;
            // 
            // lblCheca
            // 
            this.lblCheca.AutoSize = true;
            this.lblCheca.Font = new System.Drawing.Font("Calibri", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCheca.Location = new System.Drawing.Point(21, 2);
            this.lblCheca.Name = "lblCheca";
            this.lblCheca.Size = new System.Drawing.Size(159, 36);
            this.lblCheca.TabIndex = 9;
            this.lblCheca.Text = "Checando...";
            // 
            // button3
            // 
            this.button3.ForeColor = System.Drawing.Color.Black;
            this.button3.Image = global::ProgramadorBBB.Properties.Resources.agt_update_drivers_icon;
            this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button3.Location = new System.Drawing.Point(315, 480);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(103, 37);
            this.button3.TabIndex = 13;
            this.button3.Text = "Validar";
            this.button3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click_2);
            // 
            // gpbGeral
            // 
            this.gpbGeral.Controls.Add(this.lblVerdConf);
            this.gpbGeral.Controls.Add(this.label10);
            this.gpbGeral.ForeColor = System.Drawing.Color.Yellow;
            this.gpbGeral.Location = new System.Drawing.Point(8, 469);
            this.gpbGeral.Name = "gpbGeral";
            this.gpbGeral.Size = new System.Drawing.Size(300, 50);
            this.gpbGeral.TabIndex = 12;
            this.gpbGeral.TabStop = false;
            this.gpbGeral.Text = "Geral";
            this.gpbGeral.Enter += new System.EventHandler(this.groupBox11_Enter);
            // 
            // lblVerdConf
            // 
            this.lblVerdConf.AutoSize = true;
            this.lblVerdConf.ForeColor = System.Drawing.Color.White;
            this.lblVerdConf.Location = new System.Drawing.Point(230, 22);
            this.lblVerdConf.Name = "lblVerdConf";
            this.lblVerdConf.Size = new System.Drawing.Size(22, 18);
            this.lblVerdConf.TabIndex = 15;
            this.lblVerdConf.Text = "00";
            this.lblVerdConf.TextChanged += new System.EventHandler(this.lblTmpe01_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(79, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(145, 18);
            this.label10.TabIndex = 14;
            this.label10.Text = "Verde ConflitanteOk?:";
            // 
            // gp4
            // 
            this.gp4.Controls.Add(this.lblGrupoEst4);
            this.gp4.Controls.Add(this.label59);
            this.gp4.Controls.Add(this.lblAtrasoGrupo4);
            this.gp4.Controls.Add(this.label55);
            this.gp4.Controls.Add(this.lblCiclo04);
            this.gp4.Controls.Add(this.label23);
            this.gp4.Controls.Add(this.label39);
            this.gp4.Controls.Add(this.lblTranProib04);
            this.gp4.Controls.Add(this.lblQtEventos04);
            this.gp4.Controls.Add(this.label42);
            this.gp4.Controls.Add(this.lblPlanos04);
            this.gp4.Controls.Add(this.label44);
            this.gp4.Controls.Add(this.lblEntv04);
            this.gp4.Controls.Add(this.label46);
            this.gp4.Controls.Add(this.lblTVS04);
            this.gp4.Controls.Add(this.label48);
            this.gp4.Controls.Add(this.lblTmpe04);
            this.gp4.Controls.Add(this.label50);
            this.gp4.Controls.Add(this.LblQtEst04);
            this.gp4.Controls.Add(this.label52);
            this.gp4.ForeColor = System.Drawing.Color.Yellow;
            this.gp4.Location = new System.Drawing.Point(435, 332);
            this.gp4.Name = "gp4";
            this.gp4.Size = new System.Drawing.Size(425, 123);
            this.gp4.TabIndex = 11;
            this.gp4.TabStop = false;
            this.gp4.Text = "Dados Anel 04";
            // 
            // lblGrupoEst4
            // 
            this.lblGrupoEst4.AutoSize = true;
            this.lblGrupoEst4.ForeColor = System.Drawing.Color.White;
            this.lblGrupoEst4.Location = new System.Drawing.Point(379, 94);
            this.lblGrupoEst4.Name = "lblGrupoEst4";
            this.lblGrupoEst4.Size = new System.Drawing.Size(22, 18);
            this.lblGrupoEst4.TabIndex = 37;
            this.lblGrupoEst4.Text = "00";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.ForeColor = System.Drawing.Color.White;
            this.label59.Location = new System.Drawing.Point(298, 94);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(79, 18);
            this.label59.TabIndex = 36;
            this.label59.Text = "Grupo Est?:";
            // 
            // lblAtrasoGrupo4
            // 
            this.lblAtrasoGrupo4.AutoSize = true;
            this.lblAtrasoGrupo4.ForeColor = System.Drawing.Color.White;
            this.lblAtrasoGrupo4.Location = new System.Drawing.Point(265, 93);
            this.lblAtrasoGrupo4.Name = "lblAtrasoGrupo4";
            this.lblAtrasoGrupo4.Size = new System.Drawing.Size(22, 18);
            this.lblAtrasoGrupo4.TabIndex = 35;
            this.lblAtrasoGrupo4.Text = "00";
            this.lblAtrasoGrupo4.TextChanged += new System.EventHandler(this.lblTmpe01_TextChanged);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.ForeColor = System.Drawing.Color.White;
            this.label55.Location = new System.Drawing.Point(179, 93);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(86, 18);
            this.label55.TabIndex = 34;
            this.label55.Text = "Atras Grupo:";
            // 
            // lblCiclo04
            // 
            this.lblCiclo04.AutoSize = true;
            this.lblCiclo04.ForeColor = System.Drawing.Color.White;
            this.lblCiclo04.Location = new System.Drawing.Point(131, 94);
            this.lblCiclo04.Name = "lblCiclo04";
            this.lblCiclo04.Size = new System.Drawing.Size(22, 18);
            this.lblCiclo04.TabIndex = 33;
            this.lblCiclo04.Text = "00";
            this.lblCiclo04.TextChanged += new System.EventHandler(this.lblTmpe01_TextChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.Color.White;
            this.label23.Location = new System.Drawing.Point(8, 93);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(117, 18);
            this.label23.TabIndex = 32;
            this.label23.Text = "Tempo Ciclo  Ok?:";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.ForeColor = System.Drawing.Color.White;
            this.label39.Location = new System.Drawing.Point(179, 69);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(151, 18);
            this.label39.TabIndex = 28;
            this.label39.Text = "Transição Proibida Ok?:";
            // 
            // lblTranProib04
            // 
            this.lblTranProib04.AutoSize = true;
            this.lblTranProib04.ForeColor = System.Drawing.Color.White;
            this.lblTranProib04.Location = new System.Drawing.Point(379, 69);
            this.lblTranProib04.Name = "lblTranProib04";
            this.lblTranProib04.Size = new System.Drawing.Size(22, 18);
            this.lblTranProib04.TabIndex = 29;
            this.lblTranProib04.Text = "00";
            this.lblTranProib04.TextChanged += new System.EventHandler(this.lblTmpe01_TextChanged);
            // 
            // lblQtEventos04
            // 
            this.lblQtEventos04.AutoSize = true;
            this.lblQtEventos04.ForeColor = System.Drawing.Color.White;
            this.lblQtEventos04.Location = new System.Drawing.Point(131, 67);
            this.lblQtEventos04.Name = "lblQtEventos04";
            this.lblQtEventos04.Size = new System.Drawing.Size(22, 18);
            this.lblQtEventos04.TabIndex = 31;
            this.lblQtEventos04.Text = "00";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.ForeColor = System.Drawing.Color.White;
            this.label42.Location = new System.Drawing.Point(9, 69);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(102, 18);
            this.label42.TabIndex = 30;
            this.label42.Text = "Quant Eventos:";
            // 
            // lblPlanos04
            // 
            this.lblPlanos04.AutoSize = true;
            this.lblPlanos04.ForeColor = System.Drawing.Color.White;
            this.lblPlanos04.Location = new System.Drawing.Point(131, 43);
            this.lblPlanos04.Name = "lblPlanos04";
            this.lblPlanos04.Size = new System.Drawing.Size(22, 18);
            this.lblPlanos04.TabIndex = 27;
            this.lblPlanos04.Text = "00";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.ForeColor = System.Drawing.Color.White;
            this.label44.Location = new System.Drawing.Point(8, 45);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(94, 18);
            this.label44.TabIndex = 26;
            this.label44.Text = "Quant Planos:";
            // 
            // lblEntv04
            // 
            this.lblEntv04.AutoSize = true;
            this.lblEntv04.ForeColor = System.Drawing.Color.White;
            this.lblEntv04.Location = new System.Drawing.Point(379, 45);
            this.lblEntv04.Name = "lblEntv04";
            this.lblEntv04.Size = new System.Drawing.Size(22, 18);
            this.lblEntv04.TabIndex = 25;
            this.lblEntv04.Text = "00";
            this.lblEntv04.TextChanged += new System.EventHandler(this.lblTmpe01_TextChanged);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.ForeColor = System.Drawing.Color.White;
            this.label46.Location = new System.Drawing.Point(179, 45);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(139, 18);
            this.label46.TabIndex = 24;
            this.label46.Text = "Tab EntreVerdes Ok?:";
            // 
            // lblTVS04
            // 
            this.lblTVS04.AutoSize = true;
            this.lblTVS04.ForeColor = System.Drawing.Color.White;
            this.lblTVS04.Location = new System.Drawing.Point(379, 21);
            this.lblTVS04.Name = "lblTVS04";
            this.lblTVS04.Size = new System.Drawing.Size(22, 18);
            this.lblTVS04.TabIndex = 23;
            this.lblTVS04.Text = "00";
            this.lblTVS04.TextChanged += new System.EventHandler(this.lblTmpe01_TextChanged);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.ForeColor = System.Drawing.Color.White;
            this.label48.Location = new System.Drawing.Point(314, 21);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(62, 18);
            this.label48.TabIndex = 22;
            this.label48.Text = "TVS Ok?:";
            // 
            // lblTmpe04
            // 
            this.lblTmpe04.AutoSize = true;
            this.lblTmpe04.ForeColor = System.Drawing.Color.White;
            this.lblTmpe04.Location = new System.Drawing.Point(265, 21);
            this.lblTmpe04.Name = "lblTmpe04";
            this.lblTmpe04.Size = new System.Drawing.Size(22, 18);
            this.lblTmpe04.TabIndex = 21;
            this.lblTmpe04.Text = "00";
            this.lblTmpe04.TextChanged += new System.EventHandler(this.lblTmpe01_TextChanged);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.ForeColor = System.Drawing.Color.White;
            this.label50.Location = new System.Drawing.Point(179, 21);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(74, 18);
            this.label50.TabIndex = 20;
            this.label50.Text = "TMPE Ok?:";
            // 
            // LblQtEst04
            // 
            this.LblQtEst04.AutoSize = true;
            this.LblQtEst04.ForeColor = System.Drawing.Color.White;
            this.LblQtEst04.Location = new System.Drawing.Point(131, 21);
            this.LblQtEst04.Name = "LblQtEst04";
            this.LblQtEst04.Size = new System.Drawing.Size(22, 18);
            this.LblQtEst04.TabIndex = 19;
            this.LblQtEst04.Text = "00";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.ForeColor = System.Drawing.Color.White;
            this.label52.Location = new System.Drawing.Point(8, 21);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(103, 18);
            this.label52.TabIndex = 18;
            this.label52.Text = "Quant Estágios:";
            // 
            // gp3
            // 
            this.gp3.Controls.Add(this.lblGrupoEst3);
            this.gp3.Controls.Add(this.label61);
            this.gp3.Controls.Add(this.lblAtrasoGrupo3);
            this.gp3.Controls.Add(this.label57);
            this.gp3.Controls.Add(this.lblCiclo03);
            this.gp3.Controls.Add(this.label19);
            this.gp3.Controls.Add(this.label25);
            this.gp3.Controls.Add(this.lblTranProib03);
            this.gp3.Controls.Add(this.lblQtEventos03);
            this.gp3.Controls.Add(this.label28);
            this.gp3.Controls.Add(this.lblPlanos03);
            this.gp3.Controls.Add(this.label30);
            this.gp3.Controls.Add(this.lblEntv03);
            this.gp3.Controls.Add(this.label32);
            this.gp3.Controls.Add(this.lblTVS03);
            this.gp3.Controls.Add(this.label34);
            this.gp3.Controls.Add(this.lblTmpe03);
            this.gp3.Controls.Add(this.label36);
            this.gp3.Controls.Add(this.LblQtEst03);
            this.gp3.Controls.Add(this.label38);
            this.gp3.ForeColor = System.Drawing.Color.Yellow;
            this.gp3.Location = new System.Drawing.Point(6, 332);
            this.gp3.Name = "gp3";
            this.gp3.Size = new System.Drawing.Size(425, 123);
            this.gp3.TabIndex = 10;
            this.gp3.TabStop = false;
            this.gp3.Text = "Dados Anel 03";
            // 
            // lblGrupoEst3
            // 
            this.lblGrupoEst3.AutoSize = true;
            this.lblGrupoEst3.ForeColor = System.Drawing.Color.White;
            this.lblGrupoEst3.Location = new System.Drawing.Point(381, 94);
            this.lblGrupoEst3.Name = "lblGrupoEst3";
            this.lblGrupoEst3.Size = new System.Drawing.Size(22, 18);
            this.lblGrupoEst3.TabIndex = 37;
            this.lblGrupoEst3.Text = "00";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.ForeColor = System.Drawing.Color.White;
            this.label61.Location = new System.Drawing.Point(300, 94);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(79, 18);
            this.label61.TabIndex = 36;
            this.label61.Text = "Grupo Est?:";
            // 
            // lblAtrasoGrupo3
            // 
            this.lblAtrasoGrupo3.AutoSize = true;
            this.lblAtrasoGrupo3.ForeColor = System.Drawing.Color.White;
            this.lblAtrasoGrupo3.Location = new System.Drawing.Point(268, 93);
            this.lblAtrasoGrupo3.Name = "lblAtrasoGrupo3";
            this.lblAtrasoGrupo3.Size = new System.Drawing.Size(22, 18);
            this.lblAtrasoGrupo3.TabIndex = 35;
            this.lblAtrasoGrupo3.Text = "00";
            this.lblAtrasoGrupo3.TextChanged += new System.EventHandler(this.lblTmpe01_TextChanged);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.ForeColor = System.Drawing.Color.White;
            this.label57.Location = new System.Drawing.Point(180, 93);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(86, 18);
            this.label57.TabIndex = 34;
            this.label57.Text = "Atras Grupo:";
            // 
            // lblCiclo03
            // 
            this.lblCiclo03.AutoSize = true;
            this.lblCiclo03.ForeColor = System.Drawing.Color.White;
            this.lblCiclo03.Location = new System.Drawing.Point(131, 93);
            this.lblCiclo03.Name = "lblCiclo03";
            this.lblCiclo03.Size = new System.Drawing.Size(22, 18);
            this.lblCiclo03.TabIndex = 33;
            this.lblCiclo03.Text = "00";
            this.lblCiclo03.TextChanged += new System.EventHandler(this.lblTmpe01_TextChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.White;
            this.label19.Location = new System.Drawing.Point(9, 93);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(114, 18);
            this.label19.TabIndex = 32;
            this.label19.Text = "Tempo Ciclo Ok?:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.ForeColor = System.Drawing.Color.White;
            this.label25.Location = new System.Drawing.Point(180, 69);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(151, 18);
            this.label25.TabIndex = 28;
            this.label25.Text = "Transição Proibida Ok?:";
            // 
            // lblTranProib03
            // 
            this.lblTranProib03.AutoSize = true;
            this.lblTranProib03.ForeColor = System.Drawing.Color.White;
            this.lblTranProib03.Location = new System.Drawing.Point(382, 69);
            this.lblTranProib03.Name = "lblTranProib03";
            this.lblTranProib03.Size = new System.Drawing.Size(22, 18);
            this.lblTranProib03.TabIndex = 29;
            this.lblTranProib03.Text = "00";
            this.lblTranProib03.TextChanged += new System.EventHandler(this.lblTmpe01_TextChanged);
            // 
            // lblQtEventos03
            // 
            this.lblQtEventos03.AutoSize = true;
            this.lblQtEventos03.ForeColor = System.Drawing.Color.White;
            this.lblQtEventos03.Location = new System.Drawing.Point(131, 69);
            this.lblQtEventos03.Name = "lblQtEventos03";
            this.lblQtEventos03.Size = new System.Drawing.Size(22, 18);
            this.lblQtEventos03.TabIndex = 31;
            this.lblQtEventos03.Text = "00";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.White;
            this.label28.Location = new System.Drawing.Point(9, 69);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(102, 18);
            this.label28.TabIndex = 30;
            this.label28.Text = "Quant Eventos:";
            // 
            // lblPlanos03
            // 
            this.lblPlanos03.AutoSize = true;
            this.lblPlanos03.ForeColor = System.Drawing.Color.White;
            this.lblPlanos03.Location = new System.Drawing.Point(131, 45);
            this.lblPlanos03.Name = "lblPlanos03";
            this.lblPlanos03.Size = new System.Drawing.Size(22, 18);
            this.lblPlanos03.TabIndex = 27;
            this.lblPlanos03.Text = "00";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.White;
            this.label30.Location = new System.Drawing.Point(8, 45);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(94, 18);
            this.label30.TabIndex = 26;
            this.label30.Text = "Quant Planos:";
            // 
            // lblEntv03
            // 
            this.lblEntv03.AutoSize = true;
            this.lblEntv03.ForeColor = System.Drawing.Color.White;
            this.lblEntv03.Location = new System.Drawing.Point(382, 45);
            this.lblEntv03.Name = "lblEntv03";
            this.lblEntv03.Size = new System.Drawing.Size(22, 18);
            this.lblEntv03.TabIndex = 25;
            this.lblEntv03.Text = "00";
            this.lblEntv03.TextChanged += new System.EventHandler(this.lblTmpe01_TextChanged);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.White;
            this.label32.Location = new System.Drawing.Point(182, 45);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(139, 18);
            this.label32.TabIndex = 24;
            this.label32.Text = "Tab EntreVerdes Ok?:";
            // 
            // lblTVS03
            // 
            this.lblTVS03.AutoSize = true;
            this.lblTVS03.ForeColor = System.Drawing.Color.White;
            this.lblTVS03.Location = new System.Drawing.Point(382, 21);
            this.lblTVS03.Name = "lblTVS03";
            this.lblTVS03.Size = new System.Drawing.Size(22, 18);
            this.lblTVS03.TabIndex = 23;
            this.lblTVS03.Text = "00";
            this.lblTVS03.TextChanged += new System.EventHandler(this.lblTmpe01_TextChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.Color.White;
            this.label34.Location = new System.Drawing.Point(314, 21);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(62, 18);
            this.label34.TabIndex = 22;
            this.label34.Text = "TVS Ok?:";
            // 
            // lblTmpe03
            // 
            this.lblTmpe03.AutoSize = true;
            this.lblTmpe03.ForeColor = System.Drawing.Color.White;
            this.lblTmpe03.Location = new System.Drawing.Point(263, 21);
            this.lblTmpe03.Name = "lblTmpe03";
            this.lblTmpe03.Size = new System.Drawing.Size(22, 18);
            this.lblTmpe03.TabIndex = 21;
            this.lblTmpe03.Text = "00";
            this.lblTmpe03.TextChanged += new System.EventHandler(this.lblTmpe01_TextChanged);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.ForeColor = System.Drawing.Color.White;
            this.label36.Location = new System.Drawing.Point(182, 21);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(74, 18);
            this.label36.TabIndex = 20;
            this.label36.Text = "TMPE Ok?:";
            // 
            // LblQtEst03
            // 
            this.LblQtEst03.AutoSize = true;
            this.LblQtEst03.ForeColor = System.Drawing.Color.White;
            this.LblQtEst03.Location = new System.Drawing.Point(131, 21);
            this.LblQtEst03.Name = "LblQtEst03";
            this.LblQtEst03.Size = new System.Drawing.Size(22, 18);
            this.LblQtEst03.TabIndex = 19;
            this.LblQtEst03.Text = "00";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.ForeColor = System.Drawing.Color.White;
            this.label38.Location = new System.Drawing.Point(8, 21);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(103, 18);
            this.label38.TabIndex = 18;
            this.label38.Text = "Quant Estágios:";
            // 
            // gp2
            // 
            this.gp2.Controls.Add(this.lblGrupoEst2);
            this.gp2.Controls.Add(this.label56);
            this.gp2.Controls.Add(this.lblAtrasoGrupo2);
            this.gp2.Controls.Add(this.label53);
            this.gp2.Controls.Add(this.lblCiclo02);
            this.gp2.Controls.Add(this.label15);
            this.gp2.Controls.Add(this.label4);
            this.gp2.Controls.Add(this.lblTranProib02);
            this.gp2.Controls.Add(this.lblQtEventos02);
            this.gp2.Controls.Add(this.label14);
            this.gp2.Controls.Add(this.lblPlanos02);
            this.gp2.Controls.Add(this.label16);
            this.gp2.Controls.Add(this.lblEntv02);
            this.gp2.Controls.Add(this.label18);
            this.gp2.Controls.Add(this.lblTVS02);
            this.gp2.Controls.Add(this.label20);
            this.gp2.Controls.Add(this.lblTmpe02);
            this.gp2.Controls.Add(this.label22);
            this.gp2.Controls.Add(this.LblQtEst02);
            this.gp2.Controls.Add(this.label24);
            this.gp2.ForeColor = System.Drawing.Color.Yellow;
            this.gp2.Location = new System.Drawing.Point(435, 199);
            this.gp2.Name = "gp2";
            this.gp2.Size = new System.Drawing.Size(425, 123);
            this.gp2.TabIndex = 9;
            this.gp2.TabStop = false;
            this.gp2.Text = "Dados Anel 02";
            // 
            // lblGrupoEst2
            // 
            this.lblGrupoEst2.AutoSize = true;
            this.lblGrupoEst2.ForeColor = System.Drawing.Color.White;
            this.lblGrupoEst2.Location = new System.Drawing.Point(378, 93);
            this.lblGrupoEst2.Name = "lblGrupoEst2";
            this.lblGrupoEst2.Size = new System.Drawing.Size(22, 18);
            this.lblGrupoEst2.TabIndex = 37;
            this.lblGrupoEst2.Text = "00";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.ForeColor = System.Drawing.Color.White;
            this.label56.Location = new System.Drawing.Point(297, 93);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(79, 18);
            this.label56.TabIndex = 36;
            this.label56.Text = "Grupo Est?:";
            // 
            // lblAtrasoGrupo2
            // 
            this.lblAtrasoGrupo2.AutoSize = true;
            this.lblAtrasoGrupo2.ForeColor = System.Drawing.Color.White;
            this.lblAtrasoGrupo2.Location = new System.Drawing.Point(262, 93);
            this.lblAtrasoGrupo2.Name = "lblAtrasoGrupo2";
            this.lblAtrasoGrupo2.Size = new System.Drawing.Size(22, 18);
            this.lblAtrasoGrupo2.TabIndex = 35;
            this.lblAtrasoGrupo2.Text = "00";
            this.lblAtrasoGrupo2.TextChanged += new System.EventHandler(this.lblTmpe01_TextChanged);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.ForeColor = System.Drawing.Color.White;
            this.label53.Location = new System.Drawing.Point(176, 93);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(86, 18);
            this.label53.TabIndex = 34;
            this.label53.Text = "Atras Grupo:";
            // 
            // lblCiclo02
            // 
            this.lblCiclo02.AutoSize = true;
            this.lblCiclo02.ForeColor = System.Drawing.Color.White;
            this.lblCiclo02.Location = new System.Drawing.Point(131, 93);
            this.lblCiclo02.Name = "lblCiclo02";
            this.lblCiclo02.Size = new System.Drawing.Size(22, 18);
            this.lblCiclo02.TabIndex = 33;
            this.lblCiclo02.Text = "00";
            this.lblCiclo02.TextChanged += new System.EventHandler(this.lblTmpe01_TextChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Location = new System.Drawing.Point(8, 93);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(114, 18);
            this.label15.TabIndex = 32;
            this.label15.Text = "Tempo Ciclo Ok?:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(176, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(151, 18);
            this.label4.TabIndex = 28;
            this.label4.Text = "Transição Proibida Ok?:";
            // 
            // lblTranProib02
            // 
            this.lblTranProib02.AutoSize = true;
            this.lblTranProib02.ForeColor = System.Drawing.Color.White;
            this.lblTranProib02.Location = new System.Drawing.Point(379, 69);
            this.lblTranProib02.Name = "lblTranProib02";
            this.lblTranProib02.Size = new System.Drawing.Size(22, 18);
            this.lblTranProib02.TabIndex = 29;
            this.lblTranProib02.Text = "00";
            this.lblTranProib02.TextChanged += new System.EventHandler(this.lblTmpe01_TextChanged);
            // 
            // lblQtEventos02
            // 
            this.lblQtEventos02.AutoSize = true;
            this.lblQtEventos02.ForeColor = System.Drawing.Color.White;
            this.lblQtEventos02.Location = new System.Drawing.Point(131, 69);
            this.lblQtEventos02.Name = "lblQtEventos02";
            this.lblQtEventos02.Size = new System.Drawing.Size(22, 18);
            this.lblQtEventos02.TabIndex = 31;
            this.lblQtEventos02.Text = "00";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(8, 69);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(102, 18);
            this.label14.TabIndex = 30;
            this.label14.Text = "Quant Eventos:";
            // 
            // lblPlanos02
            // 
            this.lblPlanos02.AutoSize = true;
            this.lblPlanos02.ForeColor = System.Drawing.Color.White;
            this.lblPlanos02.Location = new System.Drawing.Point(131, 45);
            this.lblPlanos02.Name = "lblPlanos02";
            this.lblPlanos02.Size = new System.Drawing.Size(22, 18);
            this.lblPlanos02.TabIndex = 27;
            this.lblPlanos02.Text = "00";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Location = new System.Drawing.Point(8, 45);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(94, 18);
            this.label16.TabIndex = 26;
            this.label16.Text = "Quant Planos:";
            // 
            // lblEntv02
            // 
            this.lblEntv02.AutoSize = true;
            this.lblEntv02.ForeColor = System.Drawing.Color.White;
            this.lblEntv02.Location = new System.Drawing.Point(379, 45);
            this.lblEntv02.Name = "lblEntv02";
            this.lblEntv02.Size = new System.Drawing.Size(22, 18);
            this.lblEntv02.TabIndex = 25;
            this.lblEntv02.Text = "00";
            this.lblEntv02.TextChanged += new System.EventHandler(this.lblTmpe01_TextChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.White;
            this.label18.Location = new System.Drawing.Point(176, 45);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(139, 18);
            this.label18.TabIndex = 24;
            this.label18.Text = "Tab EntreVerdes Ok?:";
            // 
            // lblTVS02
            // 
            this.lblTVS02.AutoSize = true;
            this.lblTVS02.ForeColor = System.Drawing.Color.White;
            this.lblTVS02.Location = new System.Drawing.Point(379, 21);
            this.lblTVS02.Name = "lblTVS02";
            this.lblTVS02.Size = new System.Drawing.Size(22, 18);
            this.lblTVS02.TabIndex = 23;
            this.lblTVS02.Text = "00";
            this.lblTVS02.TextChanged += new System.EventHandler(this.lblTmpe01_TextChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.White;
            this.label20.Location = new System.Drawing.Point(314, 21);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(62, 18);
            this.label20.TabIndex = 22;
            this.label20.Text = "TVS Ok?:";
            // 
            // lblTmpe02
            // 
            this.lblTmpe02.AutoSize = true;
            this.lblTmpe02.ForeColor = System.Drawing.Color.White;
            this.lblTmpe02.Location = new System.Drawing.Point(262, 21);
            this.lblTmpe02.Name = "lblTmpe02";
            this.lblTmpe02.Size = new System.Drawing.Size(22, 18);
            this.lblTmpe02.TabIndex = 21;
            this.lblTmpe02.Text = "00";
            this.lblTmpe02.TextChanged += new System.EventHandler(this.lblTmpe01_TextChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.White;
            this.label22.Location = new System.Drawing.Point(176, 21);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(74, 18);
            this.label22.TabIndex = 20;
            this.label22.Text = "TMPE Ok?:";
            // 
            // LblQtEst02
            // 
            this.LblQtEst02.AutoSize = true;
            this.LblQtEst02.ForeColor = System.Drawing.Color.White;
            this.LblQtEst02.Location = new System.Drawing.Point(131, 21);
            this.LblQtEst02.Name = "LblQtEst02";
            this.LblQtEst02.Size = new System.Drawing.Size(22, 18);
            this.LblQtEst02.TabIndex = 19;
            this.LblQtEst02.Text = "00";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.White;
            this.label24.Location = new System.Drawing.Point(8, 21);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(103, 18);
            this.label24.TabIndex = 18;
            this.label24.Text = "Quant Estágios:";
            // 
            // gp1
            // 
            this.gp1.Controls.Add(this.lblGrupoEst1);
            this.gp1.Controls.Add(this.lblAtrasoGrupo1);
            this.gp1.Controls.Add(this.label54);
            this.gp1.Controls.Add(this.label51);
            this.gp1.Controls.Add(this.lblCiclo01);
            this.gp1.Controls.Add(this.label13);
            this.gp1.Controls.Add(this.lblTranProib01);
            this.gp1.Controls.Add(this.label9);
            this.gp1.Controls.Add(this.lblQtEventos01);
            this.gp1.Controls.Add(this.label11);
            this.gp1.Controls.Add(this.lblPlanos01);
            this.gp1.Controls.Add(this.label8);
            this.gp1.Controls.Add(this.lblEntv01);
            this.gp1.Controls.Add(this.label7);
            this.gp1.Controls.Add(this.lblTVS01);
            this.gp1.Controls.Add(this.label6);
            this.gp1.Controls.Add(this.lblTmpe01);
            this.gp1.Controls.Add(this.label5);
            this.gp1.Controls.Add(this.LblQtEst01);
            this.gp1.Controls.Add(this.lbl01);
            this.gp1.ForeColor = System.Drawing.Color.Yellow;
            this.gp1.Location = new System.Drawing.Point(6, 199);
            this.gp1.Name = "gp1";
            this.gp1.Size = new System.Drawing.Size(425, 123);
            this.gp1.TabIndex = 8;
            this.gp1.TabStop = false;
            this.gp1.Text = "Dados Anel 01";
            // 
            // lblGrupoEst1
            // 
            this.lblGrupoEst1.AutoSize = true;
            this.lblGrupoEst1.ForeColor = System.Drawing.Color.White;
            this.lblGrupoEst1.Location = new System.Drawing.Point(380, 95);
            this.lblGrupoEst1.Name = "lblGrupoEst1";
            this.lblGrupoEst1.Size = new System.Drawing.Size(22, 18);
            this.lblGrupoEst1.TabIndex = 17;
            this.lblGrupoEst1.Text = "00";
            // 
            // lblAtrasoGrupo1
            // 
            this.lblAtrasoGrupo1.AutoSize = true;
            this.lblAtrasoGrupo1.ForeColor = System.Drawing.Color.White;
            this.lblAtrasoGrupo1.Location = new System.Drawing.Point(268, 95);
            this.lblAtrasoGrupo1.Name = "lblAtrasoGrupo1";
            this.lblAtrasoGrupo1.Size = new System.Drawing.Size(22, 18);
            this.lblAtrasoGrupo1.TabIndex = 21;
            this.lblAtrasoGrupo1.Text = "00";
            this.lblAtrasoGrupo1.TextChanged += new System.EventHandler(this.lblTmpe01_TextChanged);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.ForeColor = System.Drawing.Color.White;
            this.label54.Location = new System.Drawing.Point(299, 95);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(79, 18);
            this.label54.TabIndex = 16;
            this.label54.Text = "Grupo Est?:";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.ForeColor = System.Drawing.Color.White;
            this.label51.Location = new System.Drawing.Point(178, 95);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(86, 18);
            this.label51.TabIndex = 20;
            this.label51.Text = "Atras Grupo:";
            // 
            // lblCiclo01
            // 
            this.lblCiclo01.AutoSize = true;
            this.lblCiclo01.ForeColor = System.Drawing.Color.White;
            this.lblCiclo01.Location = new System.Drawing.Point(129, 95);
            this.lblCiclo01.Name = "lblCiclo01";
            this.lblCiclo01.Size = new System.Drawing.Size(22, 18);
            this.lblCiclo01.TabIndex = 19;
            this.lblCiclo01.Text = "00";
            this.lblCiclo01.TextChanged += new System.EventHandler(this.lblTmpe01_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(7, 95);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(114, 18);
            this.label13.TabIndex = 18;
            this.label13.Text = "Tempo Ciclo Ok?:";
            // 
            // lblTranProib01
            // 
            this.lblTranProib01.AutoSize = true;
            this.lblTranProib01.ForeColor = System.Drawing.Color.White;
            this.lblTranProib01.Location = new System.Drawing.Point(380, 71);
            this.lblTranProib01.Name = "lblTranProib01";
            this.lblTranProib01.Size = new System.Drawing.Size(22, 18);
            this.lblTranProib01.TabIndex = 13;
            this.lblTranProib01.Text = "00";
            this.lblTranProib01.TextChanged += new System.EventHandler(this.lblTmpe01_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(178, 71);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(151, 18);
            this.label9.TabIndex = 12;
            this.label9.Text = "Transição Proibida Ok?:";
            // 
            // lblQtEventos01
            // 
            this.lblQtEventos01.AutoSize = true;
            this.lblQtEventos01.ForeColor = System.Drawing.Color.White;
            this.lblQtEventos01.Location = new System.Drawing.Point(129, 71);
            this.lblQtEventos01.Name = "lblQtEventos01";
            this.lblQtEventos01.Size = new System.Drawing.Size(22, 18);
            this.lblQtEventos01.TabIndex = 17;
            this.lblQtEventos01.Text = "00";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(7, 71);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(102, 18);
            this.label11.TabIndex = 16;
            this.label11.Text = "Quant Eventos:";
            // 
            // lblPlanos01
            // 
            this.lblPlanos01.AutoSize = true;
            this.lblPlanos01.ForeColor = System.Drawing.Color.White;
            this.lblPlanos01.Location = new System.Drawing.Point(129, 47);
            this.lblPlanos01.Name = "lblPlanos01";
            this.lblPlanos01.Size = new System.Drawing.Size(22, 18);
            this.lblPlanos01.TabIndex = 11;
            this.lblPlanos01.Text = "00";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(6, 47);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(94, 18);
            this.label8.TabIndex = 10;
            this.label8.Text = "Quant Planos:";
            // 
            // lblEntv01
            // 
            this.lblEntv01.AutoSize = true;
            this.lblEntv01.ForeColor = System.Drawing.Color.White;
            this.lblEntv01.Location = new System.Drawing.Point(380, 47);
            this.lblEntv01.Name = "lblEntv01";
            this.lblEntv01.Size = new System.Drawing.Size(22, 18);
            this.lblEntv01.TabIndex = 9;
            this.lblEntv01.Text = "00";
            this.lblEntv01.TextChanged += new System.EventHandler(this.lblTmpe01_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(178, 47);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(139, 18);
            this.label7.TabIndex = 8;
            this.label7.Text = "Tab EntreVerdes Ok?:";
            // 
            // lblTVS01
            // 
            this.lblTVS01.AutoSize = true;
            this.lblTVS01.ForeColor = System.Drawing.Color.White;
            this.lblTVS01.Location = new System.Drawing.Point(380, 23);
            this.lblTVS01.Name = "lblTVS01";
            this.lblTVS01.Size = new System.Drawing.Size(22, 18);
            this.lblTVS01.TabIndex = 7;
            this.lblTVS01.Text = "00";
            this.lblTVS01.TextChanged += new System.EventHandler(this.lblTmpe01_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(312, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 18);
            this.label6.TabIndex = 6;
            this.label6.Text = "TVS Ok?:";
            // 
            // lblTmpe01
            // 
            this.lblTmpe01.AutoSize = true;
            this.lblTmpe01.ForeColor = System.Drawing.Color.White;
            this.lblTmpe01.Location = new System.Drawing.Point(278, 23);
            this.lblTmpe01.Name = "lblTmpe01";
            this.lblTmpe01.Size = new System.Drawing.Size(22, 18);
            this.lblTmpe01.TabIndex = 5;
            this.lblTmpe01.Text = "00";
            this.lblTmpe01.TextChanged += new System.EventHandler(this.lblTmpe01_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(178, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 18);
            this.label5.TabIndex = 4;
            this.label5.Text = "TMPE Ok?:";
            // 
            // LblQtEst01
            // 
            this.LblQtEst01.AutoSize = true;
            this.LblQtEst01.ForeColor = System.Drawing.Color.White;
            this.LblQtEst01.Location = new System.Drawing.Point(129, 23);
            this.LblQtEst01.Name = "LblQtEst01";
            this.LblQtEst01.Size = new System.Drawing.Size(22, 18);
            this.LblQtEst01.TabIndex = 3;
            this.LblQtEst01.Text = "00";
            // 
            // lbl01
            // 
            this.lbl01.AutoSize = true;
            this.lbl01.ForeColor = System.Drawing.Color.White;
            this.lbl01.Location = new System.Drawing.Point(6, 23);
            this.lbl01.Name = "lbl01";
            this.lbl01.Size = new System.Drawing.Size(103, 18);
            this.lbl01.TabIndex = 2;
            this.lbl01.Text = "Quant Estágios:";
            // 
            // gpPG
            // 
            this.gpPG.Controls.Add(this.ckRadar);
            this.gpPG.Controls.Add(this.label45);
            this.gpPG.Controls.Add(this.btnComandos);
            this.gpPG.Controls.Add(this.label43);
            this.gpPG.Controls.Add(this.label41);
            this.gpPG.Controls.Add(this.label40);
            this.gpPG.Controls.Add(this.label37);
            this.gpPG.Controls.Add(this.btnExportar);
            this.gpPG.Controls.Add(this.button4);
            this.gpPG.Controls.Add(this.button5);
            this.gpPG.Controls.Add(this.button2);
            this.gpPG.ForeColor = System.Drawing.Color.Yellow;
            this.gpPG.Location = new System.Drawing.Point(598, 13);
            this.gpPG.Name = "gpPG";
            this.gpPG.Size = new System.Drawing.Size(263, 180);
            this.gpPG.TabIndex = 7;
            this.gpPG.TabStop = false;
            this.gpPG.Text = "Programação";
            this.gpPG.Enter += new System.EventHandler(this.groupBox6_Enter);
            // 
            // ckRadar
            // 
            this.ckRadar.AutoSize = true;
            this.ckRadar.Location = new System.Drawing.Point(244, 112);
            this.ckRadar.Name = "ckRadar";
            this.ckRadar.Size = new System.Drawing.Size(15, 14);
            this.ckRadar.TabIndex = 20;
            this.ckRadar.UseVisualStyleBackColor = true;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.ForeColor = System.Drawing.Color.White;
            this.label45.Location = new System.Drawing.Point(134, 108);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(22, 18);
            this.label45.TabIndex = 15;
            this.label45.Text = "13";
            // 
            // btnComandos
            // 
            this.btnComandos.ForeColor = System.Drawing.Color.Black;
            this.btnComandos.Image = global::ProgramadorBBB.Properties.Resources.agt_update_drivers_icon;
            this.btnComandos.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnComandos.Location = new System.Drawing.Point(130, 104);
            this.btnComandos.Name = "btnComandos";
            this.btnComandos.Size = new System.Drawing.Size(108, 70);
            this.btnComandos.TabIndex = 14;
            this.btnComandos.Text = "   Comandos Controlador";
            this.btnComandos.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnComandos.UseVisualStyleBackColor = true;
            this.btnComandos.Click += new System.EventHandler(this.button6_Click);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.ForeColor = System.Drawing.Color.White;
            this.label43.Location = new System.Drawing.Point(20, 109);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(22, 18);
            this.label43.TabIndex = 13;
            this.label43.Text = "12";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.ForeColor = System.Drawing.Color.White;
            this.label41.Location = new System.Drawing.Point(133, 31);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(22, 18);
            this.label41.TabIndex = 12;
            this.label41.Text = "11";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.ForeColor = System.Drawing.Color.White;
            this.label40.Location = new System.Drawing.Point(134, 28);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(22, 18);
            this.label40.TabIndex = 11;
            this.label40.Text = "12";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.ForeColor = System.Drawing.Color.White;
            this.label37.Location = new System.Drawing.Point(20, 28);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(22, 18);
            this.label37.TabIndex = 10;
            this.label37.Text = "10";
            // 
            // btnExportar
            // 
            this.btnExportar.ForeColor = System.Drawing.Color.Black;
            this.btnExportar.Image = global::ProgramadorBBB.Properties.Resources.agt_update_drivers_icon;
            this.btnExportar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnExportar.Location = new System.Drawing.Point(16, 105);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(108, 69);
            this.btnExportar.TabIndex = 4;
            this.btnExportar.Text = "Exportar Programação";
            this.btnExportar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // button4
            // 
            this.button4.ForeColor = System.Drawing.Color.Black;
            this.button4.Image = global::ProgramadorBBB.Properties.Resources.Editor;
            this.button4.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button4.Location = new System.Drawing.Point(130, 25);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(108, 69);
            this.button4.TabIndex = 1;
            this.button4.Text = "Tabela Horária";
            this.button4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.ForeColor = System.Drawing.Color.Black;
            this.button5.Image = global::ProgramadorBBB.Properties.Resources.LoteFilme32;
            this.button5.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button5.Location = new System.Drawing.Point(16, 25);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(108, 69);
            this.button5.TabIndex = 0;
            this.button5.Text = "Planos Normais ";
            this.button5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button2
            // 
            this.button2.ForeColor = System.Drawing.Color.Black;
            this.button2.Image = global::ProgramadorBBB.Properties.Resources.LoteFilme32;
            this.button2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button2.Location = new System.Drawing.Point(130, 25);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(108, 69);
            this.button2.TabIndex = 5;
            this.button2.Text = "Planos Especiais";
            this.button2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // gpIS
            // 
            this.gpIS.Controls.Add(this.label35);
            this.gpIS.Controls.Add(this.label33);
            this.gpIS.Controls.Add(this.label31);
            this.gpIS.Controls.Add(this.label29);
            this.gpIS.Controls.Add(this.button1);
            this.gpIS.Controls.Add(this.btn08);
            this.gpIS.Controls.Add(this.btn07);
            this.gpIS.Controls.Add(this.btn06);
            this.gpIS.ForeColor = System.Drawing.Color.Yellow;
            this.gpIS.Location = new System.Drawing.Point(335, 13);
            this.gpIS.Name = "gpIS";
            this.gpIS.Size = new System.Drawing.Size(257, 180);
            this.gpIS.TabIndex = 6;
            this.gpIS.TabStop = false;
            this.gpIS.Text = "Itens Segurança";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ForeColor = System.Drawing.Color.White;
            this.label35.Location = new System.Drawing.Point(134, 108);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(22, 18);
            this.label35.TabIndex = 9;
            this.label35.Text = "09";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = System.Drawing.Color.White;
            this.label33.Location = new System.Drawing.Point(19, 108);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(22, 18);
            this.label33.TabIndex = 8;
            this.label33.Text = "08";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.Color.White;
            this.label31.Location = new System.Drawing.Point(133, 28);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(22, 18);
            this.label31.TabIndex = 7;
            this.label31.Text = "07";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.White;
            this.label29.Location = new System.Drawing.Point(20, 28);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(22, 18);
            this.label29.TabIndex = 6;
            this.label29.Text = "06";
            // 
            // button1
            // 
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Image = global::ProgramadorBBB.Properties.Resources.Alerta32;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button1.Location = new System.Drawing.Point(130, 105);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(108, 69);
            this.button1.TabIndex = 5;
            this.button1.Text = "Transições Proibidas";
            this.button1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btn08
            // 
            this.btn08.ForeColor = System.Drawing.Color.Black;
            this.btn08.Image = global::ProgramadorBBB.Properties.Resources.Auditoria32;
            this.btn08.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn08.Location = new System.Drawing.Point(130, 25);
            this.btn08.Name = "btn08";
            this.btn08.Size = new System.Drawing.Size(108, 69);
            this.btn08.TabIndex = 4;
            this.btn08.Text = "Entreverdes Pedestres";
            this.btn08.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn08.UseVisualStyleBackColor = true;
            this.btn08.Click += new System.EventHandler(this.btn08_Click);
            // 
            // btn07
            // 
            this.btn07.ForeColor = System.Drawing.Color.Black;
            this.btn07.Image = global::ProgramadorBBB.Properties.Resources.Auditoria32;
            this.btn07.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn07.Location = new System.Drawing.Point(16, 105);
            this.btn07.Name = "btn07";
            this.btn07.Size = new System.Drawing.Size(108, 69);
            this.btn07.TabIndex = 1;
            this.btn07.Text = "Entreverdes Veiculares";
            this.btn07.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn07.UseVisualStyleBackColor = true;
            this.btn07.Click += new System.EventHandler(this.button3_Click);
            // 
            // btn06
            // 
            this.btn06.ForeColor = System.Drawing.Color.Black;
            this.btn06.Image = global::ProgramadorBBB.Properties.Resources.Alerta32;
            this.btn06.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn06.Location = new System.Drawing.Point(16, 25);
            this.btn06.Name = "btn06";
            this.btn06.Size = new System.Drawing.Size(108, 69);
            this.btn06.TabIndex = 0;
            this.btn06.Text = "Verdes Conflitantes";
            this.btn06.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn06.UseVisualStyleBackColor = true;
            this.btn06.Click += new System.EventHandler(this.btn06_Click);
            // 
            // gpCB
            // 
            this.gpCB.Controls.Add(this.btnFull);
            this.gpCB.Controls.Add(this.label27);
            this.gpCB.Controls.Add(this.label26);
            this.gpCB.Controls.Add(this.label21);
            this.gpCB.Controls.Add(this.label17);
            this.gpCB.Controls.Add(this.label12);
            this.gpCB.Controls.Add(this.QtAneis);
            this.gpCB.Controls.Add(this.btn05);
            this.gpCB.Controls.Add(this.label3);
            this.gpCB.Controls.Add(this.btn04);
            this.gpCB.Controls.Add(this.btn03);
            this.gpCB.Controls.Add(this.btn02);
            this.gpCB.Controls.Add(this.btn01);
            this.gpCB.Controls.Add(this.label47);
            this.gpCB.ForeColor = System.Drawing.Color.Yellow;
            this.gpCB.Location = new System.Drawing.Point(10, 13);
            this.gpCB.Name = "gpCB";
            this.gpCB.Size = new System.Drawing.Size(319, 180);
            this.gpCB.TabIndex = 5;
            this.gpCB.TabStop = false;
            this.gpCB.Text = "Cadastros Básicos";
            // 
            // btnFull
            // 
            this.btnFull.ForeColor = System.Drawing.Color.Black;
            this.btnFull.Image = global::ProgramadorBBB.Properties.Resources.Lotes321;
            this.btnFull.Location = new System.Drawing.Point(213, 100);
            this.btnFull.Name = "btnFull";
            this.btnFull.Size = new System.Drawing.Size(88, 69);
            this.btnFull.TabIndex = 10;
            this.btnFull.Text = "Det ATMC";
            this.btnFull.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnFull.UseVisualStyleBackColor = true;
            this.btnFull.Click += new System.EventHandler(this.btnFull_Click);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.ForeColor = System.Drawing.Color.White;
            this.label27.Location = new System.Drawing.Point(117, 103);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(22, 18);
            this.label27.TabIndex = 9;
            this.label27.Text = "05";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.Color.White;
            this.label26.Location = new System.Drawing.Point(20, 104);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(22, 18);
            this.label26.TabIndex = 8;
            this.label26.Text = "04";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.White;
            this.label21.Location = new System.Drawing.Point(216, 28);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(22, 18);
            this.label21.TabIndex = 7;
            this.label21.Text = "03";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Location = new System.Drawing.Point(117, 28);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(22, 18);
            this.label17.TabIndex = 6;
            this.label17.Text = "02";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(20, 28);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(22, 18);
            this.label12.TabIndex = 5;
            this.label12.Text = "01";
            // 
            // QtAneis
            // 
            this.QtAneis.AutoSize = true;
            this.QtAneis.ForeColor = System.Drawing.Color.White;
            this.QtAneis.Location = new System.Drawing.Point(246, 141);
            this.QtAneis.Name = "QtAneis";
            this.QtAneis.Size = new System.Drawing.Size(22, 18);
            this.QtAneis.TabIndex = 1;
            this.QtAneis.Text = "00";
            // 
            // btn05
            // 
            this.btn05.ForeColor = System.Drawing.Color.Black;
            this.btn05.Image = global::ProgramadorBBB.Properties.Resources.Analise32;
            this.btn05.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn05.Location = new System.Drawing.Point(16, 100);
            this.btn05.Name = "btn05";
            this.btn05.Size = new System.Drawing.Size(88, 69);
            this.btn05.TabIndex = 4;
            this.btn05.Text = "Estágios Grupos";
            this.btn05.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn05.UseVisualStyleBackColor = true;
            this.btn05.Click += new System.EventHandler(this.btn05_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(215, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 18);
            this.label3.TabIndex = 0;
            this.label3.Text = "Quant Anéis:";
            // 
            // btn04
            // 
            this.btn04.ForeColor = System.Drawing.Color.Black;
            this.btn04.Image = global::ProgramadorBBB.Properties.Resources.Importar;
            this.btn04.Location = new System.Drawing.Point(114, 100);
            this.btn04.Name = "btn04";
            this.btn04.Size = new System.Drawing.Size(88, 69);
            this.btn04.TabIndex = 3;
            this.btn04.Text = "Detetores";
            this.btn04.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn04.UseVisualStyleBackColor = true;
            this.btn04.Click += new System.EventHandler(this.btn04_Click);
            // 
            // btn03
            // 
            this.btn03.ForeColor = System.Drawing.Color.Black;
            this.btn03.Image = global::ProgramadorBBB.Properties.Resources.Analise32;
            this.btn03.Location = new System.Drawing.Point(114, 25);
            this.btn03.Name = "btn03";
            this.btn03.Size = new System.Drawing.Size(88, 69);
            this.btn03.TabIndex = 2;
            this.btn03.Text = "Estágios";
            this.btn03.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn03.UseVisualStyleBackColor = true;
            this.btn03.Click += new System.EventHandler(this.btn03_Click);
            // 
            // btn02
            // 
            this.btn02.ForeColor = System.Drawing.Color.Black;
            this.btn02.Image = global::ProgramadorBBB.Properties.Resources.Distri;
            this.btn02.Location = new System.Drawing.Point(213, 25);
            this.btn02.Name = "btn02";
            this.btn02.Size = new System.Drawing.Size(88, 69);
            this.btn02.TabIndex = 1;
            this.btn02.Text = "Grupos";
            this.btn02.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn02.UseVisualStyleBackColor = true;
            this.btn02.Click += new System.EventHandler(this.btn02_Click);
            // 
            // btn01
            // 
            this.btn01.ForeColor = System.Drawing.Color.Black;
            this.btn01.Image = global::ProgramadorBBB.Properties.Resources.PreAnaliseb32;
            this.btn01.Location = new System.Drawing.Point(16, 25);
            this.btn01.Name = "btn01";
            this.btn01.Size = new System.Drawing.Size(88, 69);
            this.btn01.TabIndex = 0;
            this.btn01.Text = "Anéis";
            this.btn01.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn01.UseVisualStyleBackColor = true;
            this.btn01.Click += new System.EventHandler(this.btn01_Click);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.ForeColor = System.Drawing.Color.White;
            this.label47.Location = new System.Drawing.Point(216, 103);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(82, 18);
            this.label47.TabIndex = 11;
            this.label47.Text = "02/03/04/05";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(193, 117);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "000";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnProg
            // 
            this.btnProg.BackColor = System.Drawing.Color.Transparent;
            this.btnProg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProg.ForeColor = System.Drawing.Color.Black;
            this.btnProg.Image = global::ProgramadorBBB.Properties.Resources.Analisar32;
            this.btnProg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProg.Location = new System.Drawing.Point(269, 22);
            this.btnProg.Name = "btnProg";
            this.btnProg.Size = new System.Drawing.Size(138, 45);
            this.btnProg.TabIndex = 21;
            this.btnProg.Text = "Programação";
            this.btnProg.UseVisualStyleBackColor = false;
            this.btnProg.Click += new System.EventHandler(this.btnProg_Click);
            // 
            // FrmAssistente
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ClientSize = new System.Drawing.Size(883, 547);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(899, 586);
            this.Name = "FrmAssistente";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Assistente de Programação";
            this.Load += new System.EventHandler(this.FrmContrAneis_Load);
            this.Shown += new System.EventHandler(this.FrmAssistente_Shown);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgDados)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgAneis)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.pnMsg.ResumeLayout(false);
            this.pnMsg.PerformLayout();
            this.gpbGeral.ResumeLayout(false);
            this.gpbGeral.PerformLayout();
            this.gp4.ResumeLayout(false);
            this.gp4.PerformLayout();
            this.gp3.ResumeLayout(false);
            this.gp3.PerformLayout();
            this.gp2.ResumeLayout(false);
            this.gp2.PerformLayout();
            this.gp1.ResumeLayout(false);
            this.gp1.PerformLayout();
            this.gpPG.ResumeLayout(false);
            this.gpPG.PerformLayout();
            this.gpIS.ResumeLayout(false);
            this.gpIS.PerformLayout();
            this.gpCB.ResumeLayout(false);
            this.gpCB.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView dtgDados;
        public System.Windows.Forms.Label lblId;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dtgAneis;
        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblIDAnel;
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox gpCB;
        private System.Windows.Forms.Button btn01;
        private System.Windows.Forms.Button btn02;
        private System.Windows.Forms.Button btn03;
        private System.Windows.Forms.Button btn04;
        private System.Windows.Forms.GroupBox gpIS;
        private System.Windows.Forms.Button btn07;
        private System.Windows.Forms.Button btn06;
        private System.Windows.Forms.Button btn05;
        private System.Windows.Forms.Button btn08;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox gpPG;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.GroupBox gp1;
        private System.Windows.Forms.Label QtAneis;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox gp4;
        private System.Windows.Forms.GroupBox gp3;
        private System.Windows.Forms.GroupBox gp2;
        private System.Windows.Forms.Label LblQtEst01;
        private System.Windows.Forms.Label lbl01;
        private System.Windows.Forms.Label lblTmpe01;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblTVS01;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblEntv01;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblPlanos01;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblTranProib01;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblVerdConf;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox gpbGeral;
        private System.Windows.Forms.Label lblQtEventos01;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label lblTranProib04;
        private System.Windows.Forms.Label lblQtEventos04;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label lblPlanos04;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label lblEntv04;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label lblTVS04;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label lblTmpe04;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label LblQtEst04;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblTranProib03;
        private System.Windows.Forms.Label lblQtEventos03;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label lblPlanos03;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label lblEntv03;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label lblTVS03;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label lblTmpe03;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label LblQtEst03;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblTranProib02;
        private System.Windows.Forms.Label lblQtEventos02;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblPlanos02;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblEntv02;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblTVS02;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblTmpe02;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label LblQtEst02;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Panel pnMsg;
        private System.Windows.Forms.Label lblCheca;
        private System.Windows.Forms.Label lblCiclo04;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblCiclo03;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblCiclo01;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Button btnComandos;
        private System.Windows.Forms.Button btnFull;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label lblAtrasoGrupo4;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label lblAtrasoGrupo3;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label lblAtrasoGrupo2;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label lblCiclo02;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblAtrasoGrupo1;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Button btnCuza;
        private System.Windows.Forms.CheckBox ckRadar;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Label lblGrupoEst1;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label lblGrupoEst4;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label lblGrupoEst3;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label lblGrupoEst2;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Button btnProg;
    }
}
