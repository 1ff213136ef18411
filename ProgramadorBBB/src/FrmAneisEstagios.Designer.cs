using System.Drawing;
using System.Windows.Forms;

namespace ProgramadorBBB
{
    partial class FrmAneisEstagios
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
            this.groupBox1 = new GroupBox();
            this.dtgAneis = new DataGridView();
            this.lblId = new Label();
            this.lblIDAnel = new Label();
            this.groupBox3 = new GroupBox();
            this.dtgEstagios = new DataGridView();
            this.label2 = new Label();
            this.IDEstagio = new TextBox();
            this.ckDP = new CheckBox();
            this.label3 = new Label();
            this.TMPE = new TextBox();
            this.btnAddE = new Button();
            this.btnAltE = new Button();
            this.btnDelE = new Button();
            this.lblCodEstagio = new Label();
            this.DPrioritaria = new Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgAneis)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgEstagios)).BeginInit();
            this.SuspendLayout();
            // groupBox1
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.Controls.Add(this.dtgAneis);
            this.groupBox1.Controls.Add(this.lblId);
            this.groupBox1.Controls.Add(this.lblIDAnel);
            this.groupBox1.Font = new Font("Calibri", 11.25F, FontStyle.Bold);
            this.groupBox1.ForeColor = Color.White;
            this.groupBox1.Location = new Point(4, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(472, 130);
            this.groupBox1.Text = "Aneis";
            // dtgAneis
            this.dtgAneis.AllowUserToAddRows = false;
            this.dtgAneis.AllowUserToDeleteRows = false;
            this.dtgAneis.Location = new Point(4, 20);
            this.dtgAneis.Name = "dtgAneis";
            this.dtgAneis.ReadOnly = true;
            this.dtgAneis.RowHeadersWidth = 25;
            this.dtgAneis.Size = new Size(464, 104);
            // lblId
            this.lblId.AutoSize = true;
            this.lblId.Location = new Point(400, -20);
            this.lblId.Name = "lblId";
            this.lblId.Text = "000";
            // lblIDAnel
            this.lblIDAnel.AutoSize = true;
            this.lblIDAnel.Location = new Point(440, -20);
            this.lblIDAnel.Name = "lblIDAnel";
            this.lblIDAnel.Text = "0";
            this.lblIDAnel.TextChanged += new System.EventHandler(this.lblIDAnel_TextChanged);
            // groupBox3
            this.groupBox3.BackColor = Color.Transparent;
            this.groupBox3.Controls.Add(this.dtgEstagios);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.IDEstagio);
            this.groupBox3.Controls.Add(this.ckDP);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.TMPE);
            this.groupBox3.Controls.Add(this.btnAddE);
            this.groupBox3.Controls.Add(this.btnAltE);
            this.groupBox3.Controls.Add(this.btnDelE);
            this.groupBox3.Controls.Add(this.lblCodEstagio);
            this.groupBox3.Controls.Add(this.DPrioritaria);
            this.groupBox3.Font = new Font("Calibri", 11.25F, FontStyle.Bold);
            this.groupBox3.ForeColor = Color.White;
            this.groupBox3.Location = new Point(4, 136);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(472, 330);
            this.groupBox3.Text = "Estágios";
            // dtgEstagios
            this.dtgEstagios.AllowUserToAddRows = false;
            this.dtgEstagios.AllowUserToDeleteRows = false;
            this.dtgEstagios.Location = new Point(4, 20);
            this.dtgEstagios.Name = "dtgEstagios";
            this.dtgEstagios.ReadOnly = true;
            this.dtgEstagios.RowHeadersWidth = 25;
            this.dtgEstagios.Size = new Size(464, 200);
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 232);
            this.label2.Name = "label2";
            this.label2.Text = "Estágio:";
            // IDEstagio
            this.IDEstagio.CharacterCasing = CharacterCasing.Upper;
            this.IDEstagio.Location = new Point(70, 229);
            this.IDEstagio.MaxLength = 4;
            this.IDEstagio.Name = "IDEstagio";
            this.IDEstagio.Size = new Size(60, 26);
            this.IDEstagio.TabIndex = 0;
            this.IDEstagio.KeyPress += new KeyPressEventHandler(this.Campo_Changed);
            // ckDP
            this.ckDP.AutoSize = true;
            this.ckDP.Location = new Point(140, 231);
            this.ckDP.Name = "ckDP";
            this.ckDP.TabIndex = 1;
            this.ckDP.Text = "Demanda Prioritária";
            this.ckDP.MouseClick += new MouseEventHandler(this.Campo_Changed);
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new Point(320, 232);
            this.label3.Name = "label3";
            this.label3.Text = "TMPE:";
            // TMPE
            this.TMPE.Location = new Point(370, 229);
            this.TMPE.MaxLength = 3;
            this.TMPE.Name = "TMPE";
            this.TMPE.Size = new Size(50, 26);
            this.TMPE.TabIndex = 2;
            this.TMPE.KeyPress += new KeyPressEventHandler(this.Campo_Changed);
            // btnAddE
            this.btnAddE.ForeColor = Color.Black;
            this.btnAddE.Image = Properties.Resources.Novo;
            this.btnAddE.ImageAlign = ContentAlignment.TopCenter;
            this.btnAddE.Location = new Point(282, 264);
            this.btnAddE.Name = "btnAddE";
            this.btnAddE.Size = new Size(50, 60);
            this.btnAddE.TabIndex = 3;
            this.btnAddE.Text = "Add";
            this.btnAddE.TextAlign = ContentAlignment.BottomCenter;
            this.btnAddE.Click += new System.EventHandler(this.btnAddE_Click);
            // btnAltE
            this.btnAltE.Enabled = false;
            this.btnAltE.ForeColor = Color.Black;
            this.btnAltE.Image = Properties.Resources.Salvar;
            this.btnAltE.ImageAlign = ContentAlignment.TopCenter;
            this.btnAltE.Location = new Point(333, 264);
            this.btnAltE.Name = "btnAltE";
            this.btnAltE.Size = new Size(60, 60);
            this.btnAltE.TabIndex = 4;
            this.btnAltE.Text = "Salvar";
            this.btnAltE.TextAlign = ContentAlignment.BottomCenter;
            this.btnAltE.Click += new System.EventHandler(this.btnAltE_Click);
            // btnDelE
            this.btnDelE.ForeColor = Color.Black;
            this.btnDelE.Image = Properties.Resources.Delete;
            this.btnDelE.ImageAlign = ContentAlignment.TopCenter;
            this.btnDelE.Location = new Point(394, 264);
            this.btnDelE.Name = "btnDelE";
            this.btnDelE.Size = new Size(50, 60);
            this.btnDelE.TabIndex = 5;
            this.btnDelE.Text = "Del";
            this.btnDelE.TextAlign = ContentAlignment.BottomCenter;
            this.btnDelE.Click += new System.EventHandler(this.btnDelE_Click);
            // lblCodEstagio
            this.lblCodEstagio.AutoSize = true;
            this.lblCodEstagio.Location = new Point(400, -20);
            this.lblCodEstagio.Name = "lblCodEstagio";
            this.lblCodEstagio.Text = "0";
            // DPrioritaria
            this.DPrioritaria.AutoSize = true;
            this.DPrioritaria.Location = new Point(440, -20);
            this.DPrioritaria.Name = "DPrioritaria";
            this.DPrioritaria.TextChanged += new System.EventHandler(this.DPrioritaria_TextChanged);
            // form
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(64, 64, 64);
            this.BackgroundImage = Properties.Resources.FundoC;
            this.ClientSize = new Size(480, 470);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.Name = "FrmAneisEstagios";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FrmAneisEstagios";
            this.Load += new System.EventHandler(this.FrmContrAneis_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgAneis)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgEstagios)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private GroupBox groupBox1;
        private DataGridView dtgAneis;
        public Label lblId;
        private Label lblIDAnel;
        private GroupBox groupBox3;
        private DataGridView dtgEstagios;
        private Label label2;
        private TextBox IDEstagio;
        private CheckBox ckDP;
        private Label label3;
        private TextBox TMPE;
        private Button btnAddE;
        private Button btnAltE;
        private Button btnDelE;
        private Label lblCodEstagio;
        private Label DPrioritaria;
    }
}
