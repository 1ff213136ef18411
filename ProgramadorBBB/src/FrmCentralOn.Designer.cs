namespace ProgramadorBBB
{
    partial class FrmCentralOn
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbxAneis = new System.Windows.Forms.ListBox();
            this.lblRelogio = new System.Windows.Forms.Label();
            this.btnEstado = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbLiberarPlano = new System.Windows.Forms.RadioButton();
            this.rbForcaP = new System.Windows.Forms.RadioButton();
            this.rbFuso = new System.Windows.Forms.RadioButton();
            this.txtFuso = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.GPPlano = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboPlanos = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.hIniPlano = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.hFinPlano = new System.Windows.Forms.MaskedTextBox();
            this.rbAN1234 = new System.Windows.Forms.RadioButton();
            this.rbAn1 = new System.Windows.Forms.RadioButton();
            this.rbAn2 = new System.Windows.Forms.RadioButton();
            this.rbAn3 = new System.Windows.Forms.RadioButton();
            this.rbAn4 = new System.Windows.Forms.RadioButton();
            this.btnArea = new System.Windows.Forms.Button();
            this.txtLogCli = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.GPPlano.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbxAneis);
            this.groupBox1.Controls.Add(this.lblRelogio);
            this.groupBox1.Controls.Add(this.btnEstado);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Size = new System.Drawing.Size(600, 150);
            this.groupBox1.Text = "Estado Controlador";
            this.groupBox1.Name = "groupBox1";
            // 
            // lbxAneis
            // 
            this.lbxAneis.Location = new System.Drawing.Point(10, 20);
            this.lbxAneis.Size = new System.Drawing.Size(580, 95);
            this.lbxAneis.Name = "lbxAneis";
            // 
            // lblRelogio
            // 
            this.lblRelogio.Location = new System.Drawing.Point(10, 122);
            this.lblRelogio.Size = new System.Drawing.Size(400, 20);
            this.lblRelogio.Text = "Horário Controlador:";
            this.lblRelogio.Name = "lblRelogio";
            // 
            // btnEstado
            // 
            this.btnEstado.Location = new System.Drawing.Point(470, 118);
            this.btnEstado.Size = new System.Drawing.Size(120, 26);
            this.btnEstado.Text = "Atualizar Estado";
            this.btnEstado.Name = "btnEstado";
            this.btnEstado.Click += new System.EventHandler(this.btnEstado_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbLiberarPlano);
            this.groupBox2.Controls.Add(this.rbForcaP);
            this.groupBox2.Controls.Add(this.rbFuso);
            this.groupBox2.Controls.Add(this.txtFuso);
            this.groupBox2.Controls.Add(this.btnSend);
            this.groupBox2.Location = new System.Drawing.Point(12, 168);
            this.groupBox2.Size = new System.Drawing.Size(180, 150);
            this.groupBox2.Text = "Comandos";
            this.groupBox2.Name = "groupBox2";
            // 
            // rbLiberarPlano
            // 
            this.rbLiberarPlano.Location = new System.Drawing.Point(10, 22);
            this.rbLiberarPlano.Size = new System.Drawing.Size(110, 20);
            this.rbLiberarPlano.Text = "Liberar Plano";
            this.rbLiberarPlano.Checked = true;
            this.rbLiberarPlano.Name = "rbLiberarPlano";
            // 
            // rbForcaP
            // 
            this.rbForcaP.Location = new System.Drawing.Point(10, 46);
            this.rbForcaP.Size = new System.Drawing.Size(110, 20);
            this.rbForcaP.Text = "Forçar Plano";
            this.rbForcaP.Name = "rbForcaP";
            this.rbForcaP.CheckedChanged += new System.EventHandler(this.rbForcaP_CheckedChanged);
            // 
            // rbFuso
            // 
            this.rbFuso.Location = new System.Drawing.Point(10, 70);
            this.rbFuso.Size = new System.Drawing.Size(60, 20);
            this.rbFuso.Text = "Fuso";
            this.rbFuso.Name = "rbFuso";
            // 
            // txtFuso
            // 
            this.txtFuso.Location = new System.Drawing.Point(76, 70);
            this.txtFuso.Size = new System.Drawing.Size(36, 20);
            this.txtFuso.Text = "-3";
            this.txtFuso.MaxLength = 2;
            this.txtFuso.Name = "txtFuso";
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(10, 108);
            this.btnSend.Size = new System.Drawing.Size(160, 30);
            this.btnSend.Text = "Enviar comando";
            this.btnSend.Name = "btnSend";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // GPPlano
            // 
            this.GPPlano.Controls.Add(this.label1);
            this.GPPlano.Controls.Add(this.cboPlanos);
            this.GPPlano.Controls.Add(this.label2);
            this.GPPlano.Controls.Add(this.hIniPlano);
            this.GPPlano.Controls.Add(this.label3);
            this.GPPlano.Controls.Add(this.hFinPlano);
            this.GPPlano.Controls.Add(this.rbAN1234);
            this.GPPlano.Controls.Add(this.rbAn1);
            this.GPPlano.Controls.Add(this.rbAn2);
            this.GPPlano.Controls.Add(this.rbAn3);
            this.GPPlano.Controls.Add(this.rbAn4);
            this.GPPlano.Location = new System.Drawing.Point(198, 168);
            this.GPPlano.Size = new System.Drawing.Size(414, 110);
            this.GPPlano.Text = "Força Plano";
            this.GPPlano.Enabled = false;
            this.GPPlano.Name = "GPPlano";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 18);
            this.label1.Size = new System.Drawing.Size(60, 16);
            this.label1.Text = "Plano:";
            this.label1.Name = "label1";
            // 
            // cboPlanos
            // 
            this.cboPlanos.Location = new System.Drawing.Point(10, 36);
            this.cboPlanos.Size = new System.Drawing.Size(73, 21);
            this.cboPlanos.Sorted = true;
            this.cboPlanos.Name = "cboPlanos";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(100, 18);
            this.label2.Size = new System.Drawing.Size(80, 16);
            this.label2.Text = "Início:";
            this.label2.Name = "label2";
            // 
            // hIniPlano
            // 
            this.hIniPlano.Location = new System.Drawing.Point(100, 36);
            this.hIniPlano.Size = new System.Drawing.Size(84, 20);
            this.hIniPlano.Mask = "00:00:00";
            this.hIniPlano.Name = "hIniPlano";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(200, 18);
            this.label3.Size = new System.Drawing.Size(80, 16);
            this.label3.Text = "Fim:";
            this.label3.Name = "label3";
            // 
            // hFinPlano
            // 
            this.hFinPlano.Location = new System.Drawing.Point(200, 36);
            this.hFinPlano.Size = new System.Drawing.Size(84, 20);
            this.hFinPlano.Mask = "00:00:00";
            this.hFinPlano.Name = "hFinPlano";
            // 
            // rbAN1234
            // 
            this.rbAN1234.Location = new System.Drawing.Point(10, 74);
            this.rbAN1234.Size = new System.Drawing.Size(80, 20);
            this.rbAN1234.Text = "Anel 1234";
            this.rbAN1234.Checked = true;
            this.rbAN1234.Name = "rbAN1234";
            // 
            // rbAn1
            // 
            this.rbAn1.Location = new System.Drawing.Point(92, 74);
            this.rbAn1.Size = new System.Drawing.Size(62, 20);
            this.rbAn1.Text = "Anel 1";
            this.rbAn1.Name = "rbAn1";
            // 
            // rbAn2
            // 
            this.rbAn2.Location = new System.Drawing.Point(156, 74);
            this.rbAn2.Size = new System.Drawing.Size(62, 20);
            this.rbAn2.Text = "Anel 2";
            this.rbAn2.Name = "rbAn2";
            // 
            // rbAn3
            // 
            this.rbAn3.Location = new System.Drawing.Point(220, 74);
            this.rbAn3.Size = new System.Drawing.Size(62, 20);
            this.rbAn3.Text = "Anel 3";
            this.rbAn3.Name = "rbAn3";
            // 
            // rbAn4
            // 
            this.rbAn4.Location = new System.Drawing.Point(284, 74);
            this.rbAn4.Size = new System.Drawing.Size(62, 20);
            this.rbAn4.Text = "Anel 4";
            this.rbAn4.Name = "rbAn4";
            // 
            // btnArea
            // 
            this.btnArea.Location = new System.Drawing.Point(198, 286);
            this.btnArea.Size = new System.Drawing.Size(160, 30);
            this.btnArea.Text = "Comando Área";
            this.btnArea.Name = "btnArea";
            this.btnArea.Click += new System.EventHandler(this.btnArea_Click);
            // 
            // txtLogCli
            // 
            this.txtLogCli.Location = new System.Drawing.Point(12, 326);
            this.txtLogCli.Size = new System.Drawing.Size(600, 160);
            this.txtLogCli.Multiline = true;
            this.txtLogCli.ReadOnly = true;
            this.txtLogCli.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLogCli.BackColor = System.Drawing.Color.Black;
            this.txtLogCli.ForeColor = System.Drawing.Color.Lime;
            this.txtLogCli.Name = "txtLogCli";
            // 
            // FrmCentralOn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 498);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.GPPlano);
            this.Controls.Add(this.btnArea);
            this.Controls.Add(this.txtLogCli);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmCentralOn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Comandos Controlador";
            this.Load += new System.EventHandler(this.FrmCentralOn_Load);
            this.Shown += new System.EventHandler(this.FrmCentralOn_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCentralOn_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.GPPlano.ResumeLayout(false);
            this.GPPlano.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox lbxAneis;
        private System.Windows.Forms.Label lblRelogio;
        private System.Windows.Forms.Button btnEstado;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbLiberarPlano;
        private System.Windows.Forms.RadioButton rbForcaP;
        private System.Windows.Forms.RadioButton rbFuso;
        private System.Windows.Forms.TextBox txtFuso;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.GroupBox GPPlano;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboPlanos;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MaskedTextBox hIniPlano;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MaskedTextBox hFinPlano;
        private System.Windows.Forms.RadioButton rbAN1234;
        private System.Windows.Forms.RadioButton rbAn1;
        private System.Windows.Forms.RadioButton rbAn2;
        private System.Windows.Forms.RadioButton rbAn3;
        private System.Windows.Forms.RadioButton rbAn4;
        private System.Windows.Forms.Button btnArea;
        private System.Windows.Forms.TextBox txtLogCli;
    }
}
