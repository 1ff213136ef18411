using System.Drawing;
using System.Windows.Forms;

namespace ProgramadorBBB
{
    partial class FrmControladores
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
            this.groupBox11 = new GroupBox();
            this.dtgDados = new DataGridView();
            this.labelNomControlador = new Label();
            this.NomControlador = new TextBox();
            this.labelLocalizacao = new Label();
            this.Localizacao = new TextBox();
            this.labelNSMEE = new Label();
            this.NSMEE = new TextBox();
            this.labelNSMEECJ1 = new Label();
            this.NSMEECJ1 = new TextBox();
            this.labelNSMEECJ2 = new Label();
            this.NSMEECJ2 = new TextBox();
            this.labelNSMEECJ3 = new Label();
            this.NSMEECJ3 = new TextBox();
            this.labelNumLatitude = new Label();
            this.NumLatitude = new TextBox();
            this.labelNumLogitude = new Label();
            this.NumLogitude = new TextBox();
            this.labelModControlador = new Label();
            this.ModControlador = new TextBox();
            this.labelFirmwareControlador = new Label();
            this.FirmwareControlador = new TextBox();
            this.labelNumPortaCentral = new Label();
            this.NumPortaCentral = new TextBox();
            this.btnAddA = new Button();
            this.btnAltA = new Button();
            this.btnDelA = new Button();
            this.lblIdControlador = new Label();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgDados)).BeginInit();
            this.SuspendLayout();
            // groupBox11
            this.groupBox11.BackColor = Color.Transparent;
            this.groupBox11.Controls.Add(this.dtgDados);
            this.groupBox11.Controls.Add(this.labelNomControlador);
            this.groupBox11.Controls.Add(this.NomControlador);
            this.groupBox11.Controls.Add(this.labelLocalizacao);
            this.groupBox11.Controls.Add(this.Localizacao);
            this.groupBox11.Controls.Add(this.labelNSMEE);
            this.groupBox11.Controls.Add(this.NSMEE);
            this.groupBox11.Controls.Add(this.labelNSMEECJ1);
            this.groupBox11.Controls.Add(this.NSMEECJ1);
            this.groupBox11.Controls.Add(this.labelNSMEECJ2);
            this.groupBox11.Controls.Add(this.NSMEECJ2);
            this.groupBox11.Controls.Add(this.labelNSMEECJ3);
            this.groupBox11.Controls.Add(this.NSMEECJ3);
            this.groupBox11.Controls.Add(this.labelNumLatitude);
            this.groupBox11.Controls.Add(this.NumLatitude);
            this.groupBox11.Controls.Add(this.labelNumLogitude);
            this.groupBox11.Controls.Add(this.NumLogitude);
            this.groupBox11.Controls.Add(this.labelModControlador);
            this.groupBox11.Controls.Add(this.ModControlador);
            this.groupBox11.Controls.Add(this.labelFirmwareControlador);
            this.groupBox11.Controls.Add(this.FirmwareControlador);
            this.groupBox11.Controls.Add(this.labelNumPortaCentral);
            this.groupBox11.Controls.Add(this.NumPortaCentral);
            this.groupBox11.Controls.Add(this.btnAddA);
            this.groupBox11.Controls.Add(this.btnAltA);
            this.groupBox11.Controls.Add(this.btnDelA);
            this.groupBox11.Controls.Add(this.lblIdControlador);
            this.groupBox11.Font = new Font("Calibri", 11.25F, FontStyle.Bold);
            this.groupBox11.ForeColor = Color.White;
            this.groupBox11.Location = new Point(4, 3);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new Size(692, 474);
            this.groupBox11.Text = "Controladores";
            // dtgDados
            this.dtgDados.AllowUserToAddRows = false;
            this.dtgDados.AllowUserToDeleteRows = false;
            this.dtgDados.Location = new Point(4, 20);
            this.dtgDados.Name = "dtgDados";
            this.dtgDados.ReadOnly = true;
            this.dtgDados.RowHeadersWidth = 25;
            this.dtgDados.Size = new Size(684, 200);
            // labelNomControlador
            this.labelNomControlador.AutoSize = true;
            this.labelNomControlador.Location = new Point(8, 233);
            this.labelNomControlador.Name = "labelNomControlador";
            this.labelNomControlador.Text = "Controlador:";
            // NomControlador
            this.NomControlador.Location = new Point(120, 230);
            this.NomControlador.MaxLength = 50;
            this.NomControlador.Name = "NomControlador";
            this.NomControlador.Size = new Size(120, 26);
            this.NomControlador.TabIndex = 0;
            this.NomControlador.KeyPress += new KeyPressEventHandler(this.Campo_Changed);
            // labelLocalizacao
            this.labelLocalizacao.AutoSize = true;
            this.labelLocalizacao.Location = new Point(8, 263);
            this.labelLocalizacao.Name = "labelLocalizacao";
            this.labelLocalizacao.Text = "Localização:";
            // Localizacao
            this.Localizacao.Location = new Point(120, 260);
            this.Localizacao.MaxLength = 150;
            this.Localizacao.Name = "Localizacao";
            this.Localizacao.Size = new Size(460, 26);
            this.Localizacao.TabIndex = 1;
            this.Localizacao.KeyPress += new KeyPressEventHandler(this.Campo_Changed);
            // labelNSMEE
            this.labelNSMEE.AutoSize = true;
            this.labelNSMEE.Location = new Point(8, 293);
            this.labelNSMEE.Name = "labelNSMEE";
            this.labelNSMEE.Text = "NSMEE:";
            // NSMEE
            this.NSMEE.Location = new Point(120, 290);
            this.NSMEE.MaxLength = 50;
            this.NSMEE.Name = "NSMEE";
            this.NSMEE.Size = new Size(120, 26);
            this.NSMEE.TabIndex = 2;
            this.NSMEE.KeyPress += new KeyPressEventHandler(this.Campo_Changed);
            // labelNSMEECJ1
            this.labelNSMEECJ1.AutoSize = true;
            this.labelNSMEECJ1.Location = new Point(8, 323);
            this.labelNSMEECJ1.Name = "labelNSMEECJ1";
            this.labelNSMEECJ1.Text = "NSMEE CJ1:";
            // NSMEECJ1
            this.NSMEECJ1.Location = new Point(120, 320);
            this.NSMEECJ1.MaxLength = 50;
            this.NSMEECJ1.Name = "NSMEECJ1";
            this.NSMEECJ1.Size = new Size(120, 26);
            this.NSMEECJ1.TabIndex = 3;
            this.NSMEECJ1.KeyPress += new KeyPressEventHandler(this.Campo_Changed);
            // labelNSMEECJ2
            this.labelNSMEECJ2.AutoSize = true;
            this.labelNSMEECJ2.Location = new Point(8, 353);
            this.labelNSMEECJ2.Name = "labelNSMEECJ2";
            this.labelNSMEECJ2.Text = "NSMEE CJ2:";
            // NSMEECJ2
            this.NSMEECJ2.Location = new Point(120, 350);
            this.NSMEECJ2.MaxLength = 50;
            this.NSMEECJ2.Name = "NSMEECJ2";
            this.NSMEECJ2.Size = new Size(120, 26);
            this.NSMEECJ2.TabIndex = 4;
            this.NSMEECJ2.KeyPress += new KeyPressEventHandler(this.Campo_Changed);
            // labelNSMEECJ3
            this.labelNSMEECJ3.AutoSize = true;
            this.labelNSMEECJ3.Location = new Point(8, 383);
            this.labelNSMEECJ3.Name = "labelNSMEECJ3";
            this.labelNSMEECJ3.Text = "NSMEE CJ3:";
            // NSMEECJ3
            this.NSMEECJ3.Location = new Point(120, 380);
            this.NSMEECJ3.MaxLength = 50;
            this.NSMEECJ3.Name = "NSMEECJ3";
            this.NSMEECJ3.Size = new Size(120, 26);
            this.NSMEECJ3.TabIndex = 5;
            this.NSMEECJ3.KeyPress += new KeyPressEventHandler(this.Campo_Changed);
            // labelNumLatitude
            this.labelNumLatitude.AutoSize = true;
            this.labelNumLatitude.Location = new Point(300, 293);
            this.labelNumLatitude.Name = "labelNumLatitude";
            this.labelNumLatitude.Text = "Latitude:";
            // NumLatitude
            this.NumLatitude.Location = new Point(412, 290);
            this.NumLatitude.MaxLength = 30;
            this.NumLatitude.Name = "NumLatitude";
            this.NumLatitude.Size = new Size(150, 26);
            this.NumLatitude.TabIndex = 6;
            this.NumLatitude.KeyPress += new KeyPressEventHandler(this.Campo_Changed);
            // labelNumLogitude
            this.labelNumLogitude.AutoSize = true;
            this.labelNumLogitude.Location = new Point(300, 323);
            this.labelNumLogitude.Name = "labelNumLogitude";
            this.labelNumLogitude.Text = "Longitude:";
            // NumLogitude
            this.NumLogitude.Location = new Point(412, 320);
            this.NumLogitude.MaxLength = 30;
            this.NumLogitude.Name = "NumLogitude";
            this.NumLogitude.Size = new Size(150, 26);
            this.NumLogitude.TabIndex = 7;
            this.NumLogitude.KeyPress += new KeyPressEventHandler(this.Campo_Changed);
            // labelModControlador
            this.labelModControlador.AutoSize = true;
            this.labelModControlador.Location = new Point(300, 353);
            this.labelModControlador.Name = "labelModControlador";
            this.labelModControlador.Text = "Modelo:";
            // ModControlador
            this.ModControlador.Location = new Point(412, 350);
            this.ModControlador.MaxLength = 50;
            this.ModControlador.Name = "ModControlador";
            this.ModControlador.Size = new Size(150, 26);
            this.ModControlador.TabIndex = 8;
            this.ModControlador.KeyPress += new KeyPressEventHandler(this.Campo_Changed);
            // labelFirmwareControlador
            this.labelFirmwareControlador.AutoSize = true;
            this.labelFirmwareControlador.Location = new Point(300, 383);
            this.labelFirmwareControlador.Name = "labelFirmwareControlador";
            this.labelFirmwareControlador.Text = "Firmware:";
            // FirmwareControlador
            this.FirmwareControlador.Location = new Point(412, 380);
            this.FirmwareControlador.MaxLength = 20;
            this.FirmwareControlador.Name = "FirmwareControlador";
            this.FirmwareControlador.Size = new Size(150, 26);
            this.FirmwareControlador.TabIndex = 9;
            this.FirmwareControlador.KeyPress += new KeyPressEventHandler(this.Campo_Changed);
            // labelNumPortaCentral
            this.labelNumPortaCentral.AutoSize = true;
            this.labelNumPortaCentral.Location = new Point(300, 413);
            this.labelNumPortaCentral.Name = "labelNumPortaCentral";
            this.labelNumPortaCentral.Text = "Porta:";
            // NumPortaCentral
            this.NumPortaCentral.Location = new Point(412, 410);
            this.NumPortaCentral.MaxLength = 6;
            this.NumPortaCentral.Name = "NumPortaCentral";
            this.NumPortaCentral.Size = new Size(80, 26);
            this.NumPortaCentral.TabIndex = 10;
            this.NumPortaCentral.KeyPress += new KeyPressEventHandler(this.Campo_Changed);
            // btnAddA
            this.btnAddA.ForeColor = Color.Black;
            this.btnAddA.Image = Properties.Resources.Novo;
            this.btnAddA.ImageAlign = ContentAlignment.TopCenter;
            this.btnAddA.Location = new Point(520, 400);
            this.btnAddA.Name = "btnAddA";
            this.btnAddA.Size = new Size(50, 60);
            this.btnAddA.TabIndex = 11;
            this.btnAddA.Text = "Add";
            this.btnAddA.TextAlign = ContentAlignment.BottomCenter;
            this.btnAddA.Click += new System.EventHandler(this.btnAddA_Click);
            // btnAltA
            this.btnAltA.Enabled = false;
            this.btnAltA.ForeColor = Color.Black;
            this.btnAltA.Image = Properties.Resources.Salvar;
            this.btnAltA.ImageAlign = ContentAlignment.TopCenter;
            this.btnAltA.Location = new Point(571, 400);
            this.btnAltA.Name = "btnAltA";
            this.btnAltA.Size = new Size(60, 60);
            this.btnAltA.TabIndex = 12;
            this.btnAltA.Text = "Salvar";
            this.btnAltA.TextAlign = ContentAlignment.BottomCenter;
            this.btnAltA.Click += new System.EventHandler(this.btnAltA_Click);
            // btnDelA
            this.btnDelA.ForeColor = Color.Black;
            this.btnDelA.Image = Properties.Resources.Delete;
            this.btnDelA.ImageAlign = ContentAlignment.TopCenter;
            this.btnDelA.Location = new Point(632, 400);
            this.btnDelA.Name = "btnDelA";
            this.btnDelA.Size = new Size(50, 60);
            this.btnDelA.TabIndex = 13;
            this.btnDelA.Text = "Del";
            this.btnDelA.TextAlign = ContentAlignment.BottomCenter;
            this.btnDelA.Click += new System.EventHandler(this.btnDelA_Click);
            // lblIdControlador
            this.lblIdControlador.AutoSize = true;
            this.lblIdControlador.Location = new Point(580, -20);
            this.lblIdControlador.Name = "lblIdControlador";
            this.lblIdControlador.Text = "0";
            // form
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(64, 64, 64);
            this.BackgroundImage = Properties.Resources.FundoC;
            this.ClientSize = new Size(700, 480);
            this.Controls.Add(this.groupBox11);
            this.MaximizeBox = false;
            this.Name = "FrmControladores";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FrmControladores";
            this.Load += new System.EventHandler(this.FrmControladores_Load);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgDados)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private GroupBox groupBox11;
        private DataGridView dtgDados;
        private Label labelNomControlador;
        private TextBox NomControlador;
        private Label labelLocalizacao;
        private TextBox Localizacao;
        private Label labelNSMEE;
        private TextBox NSMEE;
        private Label labelNSMEECJ1;
        private TextBox NSMEECJ1;
        private Label labelNSMEECJ2;
        private TextBox NSMEECJ2;
        private Label labelNSMEECJ3;
        private TextBox NSMEECJ3;
        private Label labelNumLatitude;
        private TextBox NumLatitude;
        private Label labelNumLogitude;
        private TextBox NumLogitude;
        private Label labelModControlador;
        private TextBox ModControlador;
        private Label labelFirmwareControlador;
        private TextBox FirmwareControlador;
        private Label labelNumPortaCentral;
        private TextBox NumPortaCentral;
        private Button btnAddA;
        private Button btnAltA;
        private Button btnDelA;
        private Label lblIdControlador;
    }
}
