namespace ProgramadorBBB {
    partial class FrmExportaDados {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExportaDados));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnHora = new System.Windows.Forms.Button();
            this.pgb2 = new System.Windows.Forms.ProgressBar();
            this.ckESP = new System.Windows.Forms.CheckBox();
            this.ckDw = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtIdControlador = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtIPFtp = new System.Windows.Forms.TextBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.pgb = new System.Windows.Forms.ProgressBar();
            this.btnUPLoad = new System.Windows.Forms.Button();
            this.btnExp = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.txtScanIp = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pgbIP = new System.Windows.Forms.ProgressBar();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ckOld = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.btnHora);
            this.groupBox1.Controls.Add(this.pgb2);
            this.groupBox1.Controls.Add(this.ckESP);
            this.groupBox1.Controls.Add(this.ckDw);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtIdControlador);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtIPFtp);
            this.groupBox1.Controls.Add(this.lblMsg);
            this.groupBox1.Controls.Add(this.pgb);
            this.groupBox1.Controls.Add(this.btnUPLoad);
            this.groupBox1.Controls.Add(this.btnExp);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(11, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(488, 194);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Programação ";
            // 
            // btnHora
            // 
            this.btnHora.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHora.Image = global::ProgramadorBBB.Properties.Resources._02_32;
            this.btnHora.Location = new System.Drawing.Point(420, 85);
            this.btnHora.Name = "btnHora";
            this.btnHora.Size = new System.Drawing.Size(38, 38);
            this.btnHora.TabIndex = 14;
            this.btnHora.UseVisualStyleBackColor = true;
            this.btnHora.Visible = false;
            this.btnHora.Click += new System.EventHandler(this.btnHora_Click);
            // 
            // pgb2
            // 
            this.pgb2.ForeColor = System.Drawing.Color.Black;
            this.pgb2.Location = new System.Drawing.Point(223, 13);
            this.pgb2.Name = "pgb2";
            this.pgb2.Size = new System.Drawing.Size(123, 19);
            this.pgb2.TabIndex = 13;
            this.pgb2.Visible = false;
            // 
            // ckESP
            // 
            this.ckESP.AutoSize = true;
            this.ckESP.Location = new System.Drawing.Point(123, 13);
            this.ckESP.Name = "ckESP";
            this.ckESP.Size = new System.Drawing.Size(94, 19);
            this.ckESP.TabIndex = 12;
            this.ckESP.Text = "NT Portátil";
            this.ckESP.UseVisualStyleBackColor = true;
            this.ckESP.CheckedChanged += new System.EventHandler(this.ckESP_CheckedChanged);
            // 
            // ckDw
            // 
            this.ckDw.AutoSize = true;
            this.ckDw.Location = new System.Drawing.Point(392, 13);
            this.ckDw.Name = "ckDw";
            this.ckDw.Size = new System.Drawing.Size(90, 19);
            this.ckDw.TabIndex = 11;
            this.ckDw.Text = "Download";
            this.ckDw.UseVisualStyleBackColor = true;
            this.ckDw.CheckedChanged += new System.EventHandler(this.ckDw_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(238, 167);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "ID Controlador:";
            // 
            // txtIdControlador
            // 
            this.txtIdControlador.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIdControlador.Location = new System.Drawing.Point(337, 162);
            this.txtIdControlador.Name = "txtIdControlador";
            this.txtIdControlador.Size = new System.Drawing.Size(123, 21);
            this.txtIdControlador.TabIndex = 9;
            this.txtIdControlador.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIdControlador.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIdControlador_KeyUp);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(18, 167);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Controlador:";
            // 
            // txtIPFtp
            // 
            this.txtIPFtp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIPFtp.Location = new System.Drawing.Point(100, 162);
            this.txtIPFtp.Name = "txtIPFtp";
            this.txtIPFtp.Size = new System.Drawing.Size(123, 21);
            this.txtIPFtp.TabIndex = 7;
            this.txtIPFtp.Text = "192.168.11.101";
            this.txtIPFtp.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIPFtp_KeyUp);
            // 
            // lblMsg
            // 
            this.lblMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg.ForeColor = System.Drawing.Color.White;
            this.lblMsg.Location = new System.Drawing.Point(18, 136);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(453, 23);
            this.lblMsg.TabIndex = 3;
            this.lblMsg.Text = "----";
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pgb
            // 
            this.pgb.ForeColor = System.Drawing.Color.Black;
            this.pgb.Location = new System.Drawing.Point(45, 40);
            this.pgb.Name = "pgb";
            this.pgb.Size = new System.Drawing.Size(398, 30);
            this.pgb.TabIndex = 2;
            // 
            // btnUPLoad
            // 
            this.btnUPLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUPLoad.ForeColor = System.Drawing.Color.Black;
            this.btnUPLoad.Image = global::ProgramadorBBB.Properties.Resources.Earth_Download_icon32;
            this.btnUPLoad.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUPLoad.Location = new System.Drawing.Point(247, 85);
            this.btnUPLoad.Name = "btnUPLoad";
            this.btnUPLoad.Size = new System.Drawing.Size(171, 41);
            this.btnUPLoad.TabIndex = 1;
            this.btnUPLoad.Text = "     Upload XML";
            this.btnUPLoad.UseVisualStyleBackColor = true;
            this.btnUPLoad.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnExp
            // 
            this.btnExp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExp.ForeColor = System.Drawing.Color.Black;
            this.btnExp.Image = global::ProgramadorBBB.Properties.Resources.agt_update_drivers_icon;
            this.btnExp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExp.Location = new System.Drawing.Point(70, 85);
            this.btnExp.Name = "btnExp";
            this.btnExp.Size = new System.Drawing.Size(171, 41);
            this.btnExp.TabIndex = 0;
            this.btnExp.Text = "     Exportar XML";
            this.btnExp.UseVisualStyleBackColor = true;
            this.btnExp.Click += new System.EventHandler(this.btnExp_Click);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Image = global::ProgramadorBBB.Properties.Resources.Analisar32;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(191, 142);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(47, 41);
            this.button1.TabIndex = 4;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.Black;
            this.textBox1.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.ForeColor = System.Drawing.Color.Lime;
            this.textBox1.Location = new System.Drawing.Point(13, 52);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(227, 87);
            this.textBox1.TabIndex = 1;
            // 
            // txtScanIp
            // 
            this.txtScanIp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtScanIp.Location = new System.Drawing.Point(69, 148);
            this.txtScanIp.Name = "txtScanIp";
            this.txtScanIp.Size = new System.Drawing.Size(116, 21);
            this.txtScanIp.TabIndex = 5;
            this.txtScanIp.Text = "192.168.11.0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(6, 152);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Rede/IP:";
            // 
            // pgbIP
            // 
            this.pgbIP.Location = new System.Drawing.Point(16, 26);
            this.pgbIP.Name = "pgbIP";
            this.pgbIP.Size = new System.Drawing.Size(220, 23);
            this.pgbIP.TabIndex = 7;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.ckOld);
            this.groupBox2.Controls.Add(this.textBox1);
            this.groupBox2.Controls.Add(this.pgbIP);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.txtScanIp);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.Color.White;
            this.groupBox2.Location = new System.Drawing.Point(505, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(250, 194);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Busca RenraRex";
            // 
            // ckOld
            // 
            this.ckOld.AutoSize = true;
            this.ckOld.Location = new System.Drawing.Point(9, 173);
            this.ckOld.Name = "ckOld";
            this.ckOld.Size = new System.Drawing.Size(94, 17);
            this.ckOld.TabIndex = 8;
            this.ckOld.Text = "Versão 1.01";
            this.ckOld.UseVisualStyleBackColor = true;
            this.ckOld.Visible = false;
            // 
            // FrmExportaDados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BackgroundImage = global::ProgramadorBBB.Properties.Resources.FundoC;
            this.ClientSize = new System.Drawing.Size(503, 210);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmExportaDados";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Exportação de Dados";
            this.Load += new System.EventHandler(this.FrmContrAneis_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmExportaDados_KeyUp);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnUPLoad;
        private System.Windows.Forms.Button btnExp;
        private System.Windows.Forms.ProgressBar pgb;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox txtScanIp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar pgbIP;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtIPFtp;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox ckOld;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtIdControlador;
        private System.Windows.Forms.CheckBox ckDw;
        private System.Windows.Forms.CheckBox ckESP;
        private System.Windows.Forms.ProgressBar pgb2;
        private System.Windows.Forms.Button btnHora;
    }
}
