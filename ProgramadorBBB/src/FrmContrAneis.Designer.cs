using System.Drawing;
using System.Windows.Forms;

namespace ProgramadorBBB
{
    partial class FrmContrAneis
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
            this.dtgAneis = new DataGridView();
            this.labelLocalizacao = new Label();
            this.Localizacao = new TextBox();
            this.labelCLAIntersecao = new Label();
            this.CLAIntersecao = new TextBox();
            this.labelNSMEE = new Label();
            this.NSMEE = new TextBox();
            this.labelNumLatitude = new Label();
            this.NumLatitude = new TextBox();
            this.labelNumLongitude = new Label();
            this.NumLongitude = new TextBox();
            this.ckManual = new CheckBox();
            this.ckPlanoEspecial = new CheckBox();
            this.btnAddA = new Button();
            this.btnAltA = new Button();
            this.btnDelA = new Button();
            this.lblId = new Label();
            this.lblIDAnel = new Label();
            this.DomManual = new Label();
            this.DomPlanoEspecial = new Label();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgAneis)).BeginInit();
            this.SuspendLayout();
            // groupBox11
            this.groupBox11.BackColor = Color.Transparent;
            this.groupBox11.Controls.Add(this.dtgAneis);
            this.groupBox11.Controls.Add(this.labelLocalizacao);
            this.groupBox11.Controls.Add(this.Localizacao);
            this.groupBox11.Controls.Add(this.labelCLAIntersecao);
            this.groupBox11.Controls.Add(this.CLAIntersecao);
            this.groupBox11.Controls.Add(this.labelNSMEE);
            this.groupBox11.Controls.Add(this.NSMEE);
            this.groupBox11.Controls.Add(this.labelNumLatitude);
            this.groupBox11.Controls.Add(this.NumLatitude);
            this.groupBox11.Controls.Add(this.labelNumLongitude);
            this.groupBox11.Controls.Add(this.NumLongitude);
            this.groupBox11.Controls.Add(this.ckManual);
            this.groupBox11.Controls.Add(this.ckPlanoEspecial);
            this.groupBox11.Controls.Add(this.btnAddA);
            this.groupBox11.Controls.Add(this.btnAltA);
            this.groupBox11.Controls.Add(this.btnDelA);
            this.groupBox11.Controls.Add(this.lblId);
            this.groupBox11.Controls.Add(this.lblIDAnel);
            this.groupBox11.Controls.Add(this.DomManual);
            this.groupBox11.Controls.Add(this.DomPlanoEspecial);
            this.groupBox11.Font = new Font("Calibri", 11.25F, FontStyle.Bold);
            this.groupBox11.ForeColor = Color.White;
            this.groupBox11.Location = new Point(4, 3);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new Size(472, 414);
            this.groupBox11.Text = "Aneis";
            // dtgAneis
            this.dtgAneis.AllowUserToAddRows = false;
            this.dtgAneis.AllowUserToDeleteRows = false;
            this.dtgAneis.Location = new Point(4, 20);
            this.dtgAneis.Name = "dtgAneis";
            this.dtgAneis.ReadOnly = true;
            this.dtgAneis.RowHeadersWidth = 25;
            this.dtgAneis.Size = new Size(464, 160);
            // labelLocalizacao
            this.labelLocalizacao.AutoSize = true;
            this.labelLocalizacao.Location = new Point(8, 193);
            this.labelLocalizacao.Name = "labelLocalizacao";
            this.labelLocalizacao.Text = "Localização:";
            // Localizacao
            this.Localizacao.Location = new Point(120, 190);
            this.Localizacao.MaxLength = 150;
            this.Localizacao.Name = "Localizacao";
            this.Localizacao.Size = new Size(340, 26);
            this.Localizacao.TabIndex = 0;
            this.Localizacao.KeyPress += new KeyPressEventHandler(this.Campo_Changed);
            // labelCLAIntersecao
            this.labelCLAIntersecao.AutoSize = true;
            this.labelCLAIntersecao.Location = new Point(8, 223);
            this.labelCLAIntersecao.Name = "labelCLAIntersecao";
            this.labelCLAIntersecao.Text = "CLA Interseção:";
            // CLAIntersecao
            this.CLAIntersecao.Location = new Point(120, 220);
            this.CLAIntersecao.MaxLength = 50;
            this.CLAIntersecao.Name = "CLAIntersecao";
            this.CLAIntersecao.Size = new Size(150, 26);
            this.CLAIntersecao.TabIndex = 1;
            this.CLAIntersecao.KeyPress += new KeyPressEventHandler(this.Campo_Changed);
            // labelNSMEE
            this.labelNSMEE.AutoSize = true;
            this.labelNSMEE.Location = new Point(8, 253);
            this.labelNSMEE.Name = "labelNSMEE";
            this.labelNSMEE.Text = "NSMEE:";
            // NSMEE
            this.NSMEE.Location = new Point(120, 250);
            this.NSMEE.MaxLength = 50;
            this.NSMEE.Name = "NSMEE";
            this.NSMEE.Size = new Size(150, 26);
            this.NSMEE.TabIndex = 2;
            this.NSMEE.KeyPress += new KeyPressEventHandler(this.Campo_Changed);
            // labelNumLatitude
            this.labelNumLatitude.AutoSize = true;
            this.labelNumLatitude.Location = new Point(8, 283);
            this.labelNumLatitude.Name = "labelNumLatitude";
            this.labelNumLatitude.Text = "Latitude:";
            // NumLatitude
            this.NumLatitude.Location = new Point(120, 280);
            this.NumLatitude.MaxLength = 30;
            this.NumLatitude.Name = "NumLatitude";
            this.NumLatitude.Size = new Size(150, 26);
            this.NumLatitude.TabIndex = 3;
            this.NumLatitude.KeyPress += new KeyPressEventHandler(this.Campo_Changed);
            // labelNumLongitude
            this.labelNumLongitude.AutoSize = true;
            this.labelNumLongitude.Location = new Point(8, 313);
            this.labelNumLongitude.Name = "labelNumLongitude";
            this.labelNumLongitude.Text = "Longitude:";
            // NumLongitude
            this.NumLongitude.Location = new Point(120, 310);
            this.NumLongitude.MaxLength = 30;
            this.NumLongitude.Name = "NumLongitude";
            this.NumLongitude.Size = new Size(150, 26);
            this.NumLongitude.TabIndex = 4;
            this.NumLongitude.KeyPress += new KeyPressEventHandler(this.Campo_Changed);
            // ckManual
            this.ckManual.AutoSize = true;
            this.ckManual.Location = new Point(290, 222);
            this.ckManual.Name = "ckManual";
            this.ckManual.TabIndex = 5;
            this.ckManual.Text = "Manual";
            this.ckManual.MouseClick += new MouseEventHandler(this.Campo_Changed);
            // ckPlanoEspecial
            this.ckPlanoEspecial.AutoSize = true;
            this.ckPlanoEspecial.Location = new Point(290, 252);
            this.ckPlanoEspecial.Name = "ckPlanoEspecial";
            this.ckPlanoEspecial.TabIndex = 6;
            this.ckPlanoEspecial.Text = "Plano Especial";
            this.ckPlanoEspecial.MouseClick += new MouseEventHandler(this.Campo_Changed);
            // btnAddA
            this.btnAddA.ForeColor = Color.Black;
            this.btnAddA.Image = Properties.Resources.Novo;
            this.btnAddA.ImageAlign = ContentAlignment.TopCenter;
            this.btnAddA.Location = new Point(300, 340);
            this.btnAddA.Name = "btnAddA";
            this.btnAddA.Size = new Size(50, 60);
            this.btnAddA.TabIndex = 7;
            this.btnAddA.Text = "Add";
            this.btnAddA.TextAlign = ContentAlignment.BottomCenter;
            this.btnAddA.Click += new System.EventHandler(this.btnAddA_Click);
            // btnAltA
            this.btnAltA.Enabled = false;
            this.btnAltA.ForeColor = Color.Black;
            this.btnAltA.Image = Properties.Resources.Salvar;
            this.btnAltA.ImageAlign = ContentAlignment.TopCenter;
            this.btnAltA.Location = new Point(351, 340);
            this.btnAltA.Name = "btnAltA";
            this.btnAltA.Size = new Size(60, 60);
            this.btnAltA.TabIndex = 8;
            this.btnAltA.Text = "Salvar";
            this.btnAltA.TextAlign = ContentAlignment.BottomCenter;
            this.btnAltA.Click += new System.EventHandler(this.btnAltA_Click);
            // btnDelA
            this.btnDelA.ForeColor = Color.Black;
            this.btnDelA.Image = Properties.Resources.Delete;
            this.btnDelA.ImageAlign = ContentAlignment.TopCenter;
            this.btnDelA.Location = new Point(412, 340);
            this.btnDelA.Name = "btnDelA";
            this.btnDelA.Size = new Size(50, 60);
            this.btnDelA.TabIndex = 9;
            this.btnDelA.Text = "Del";
            this.btnDelA.TextAlign = ContentAlignment.BottomCenter;
            this.btnDelA.Click += new System.EventHandler(this.btnDelA_Click);
            // lblId
            this.lblId.AutoSize = true;
            this.lblId.Location = new Point(360, -20);
            this.lblId.Name = "lblId";
            this.lblId.Text = "0";
            // lblIDAnel
            this.lblIDAnel.AutoSize = true;
            this.lblIDAnel.Location = new Point(390, -20);
            this.lblIDAnel.Name = "lblIDAnel";
            this.lblIDAnel.Text = "0";
            // DomManual
            this.DomManual.AutoSize = true;
            this.DomManual.Location = new Point(420, -20);
            this.DomManual.Name = "DomManual";
            this.DomManual.Text = "0";
            this.DomManual.TextChanged += new System.EventHandler(this.DomManual_TextChanged);
            // DomPlanoEspecial
            this.DomPlanoEspecial.AutoSize = true;
            this.DomPlanoEspecial.Location = new Point(450, -20);
            this.DomPlanoEspecial.Name = "DomPlanoEspecial";
            this.DomPlanoEspecial.Text = "0";
            this.DomPlanoEspecial.TextChanged += new System.EventHandler(this.DomPlanoEspecial_TextChanged);
            // form
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(64, 64, 64);
            this.BackgroundImage = Properties.Resources.FundoC;
            this.ClientSize = new Size(480, 420);
            this.Controls.Add(this.groupBox11);
            this.MaximizeBox = false;
            this.Name = "FrmContrAneis";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FrmContrAneis";
            this.Load += new System.EventHandler(this.FrmContrAneis_Load);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgAneis)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private GroupBox groupBox11;
        private DataGridView dtgAneis;
        private Label labelLocalizacao;
        private TextBox Localizacao;
        private Label labelCLAIntersecao;
        private TextBox CLAIntersecao;
        private Label labelNSMEE;
        private TextBox NSMEE;
        private Label labelNumLatitude;
        private TextBox NumLatitude;
        private Label labelNumLongitude;
        private TextBox NumLongitude;
        private CheckBox ckManual;
        private CheckBox ckPlanoEspecial;
        private Button btnAddA;
        private Button btnAltA;
        private Button btnDelA;
        public Label lblId;
        private Label lblIDAnel;
        private Label DomManual;
        private Label DomPlanoEspecial;
    }
}
