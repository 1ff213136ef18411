using System.Drawing;
using System.Windows.Forms;

namespace ProgramadorBBB
{
    partial class FrmEstagiosGrupos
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
            this.dtgEstGrupos = new DataGridView();
            this.label2 = new Label();
            this.cboEstagio = new ComboBox();
            this.label3 = new Label();
            this.cboGrupo = new ComboBox();
            this.btnAddEG = new Button();
            this.btnAltEG = new Button();
            this.btnDelEG = new Button();
            this.lblCodEstagioGrupo = new Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgAneis)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgEstGrupos)).BeginInit();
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
            this.groupBox3.Controls.Add(this.dtgEstGrupos);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.cboEstagio);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.cboGrupo);
            this.groupBox3.Controls.Add(this.btnAddEG);
            this.groupBox3.Controls.Add(this.btnAltEG);
            this.groupBox3.Controls.Add(this.btnDelEG);
            this.groupBox3.Controls.Add(this.lblCodEstagioGrupo);
            this.groupBox3.Font = new Font("Calibri", 11.25F, FontStyle.Bold);
            this.groupBox3.ForeColor = Color.White;
            this.groupBox3.Location = new Point(4, 136);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(472, 330);
            this.groupBox3.Text = "Estágios x Grupos";
            // dtgEstGrupos
            this.dtgEstGrupos.AllowUserToAddRows = false;
            this.dtgEstGrupos.AllowUserToDeleteRows = false;
            this.dtgEstGrupos.Location = new Point(4, 20);
            this.dtgEstGrupos.Name = "dtgEstGrupos";
            this.dtgEstGrupos.ReadOnly = true;
            this.dtgEstGrupos.RowHeadersWidth = 25;
            this.dtgEstGrupos.Size = new Size(464, 200);
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 232);
            this.label2.Name = "label2";
            this.label2.Text = "Estágio:";
            // cboEstagio
            this.cboEstagio.Location = new Point(70, 229);
            this.cboEstagio.Name = "cboEstagio";
            this.cboEstagio.Size = new Size(70, 26);
            this.cboEstagio.TabIndex = 0;
            this.cboEstagio.SelectionChangeCommitted += new System.EventHandler(this.Campo_Changed);
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new Point(160, 232);
            this.label3.Name = "label3";
            this.label3.Text = "Grupo:";
            // cboGrupo
            this.cboGrupo.Location = new Point(215, 229);
            this.cboGrupo.Name = "cboGrupo";
            this.cboGrupo.Size = new Size(70, 26);
            this.cboGrupo.TabIndex = 1;
            this.cboGrupo.SelectionChangeCommitted += new System.EventHandler(this.Campo_Changed);
            // btnAddEG
            this.btnAddEG.ForeColor = Color.Black;
            this.btnAddEG.Image = Properties.Resources.Novo;
            this.btnAddEG.ImageAlign = ContentAlignment.TopCenter;
            this.btnAddEG.Location = new Point(282, 264);
            this.btnAddEG.Name = "btnAddEG";
            this.btnAddEG.Size = new Size(50, 60);
            this.btnAddEG.TabIndex = 3;
            this.btnAddEG.Text = "Add";
            this.btnAddEG.TextAlign = ContentAlignment.BottomCenter;
            this.btnAddEG.Click += new System.EventHandler(this.btnAddEG_Click);
            // btnAltEG
            this.btnAltEG.Enabled = false;
            this.btnAltEG.ForeColor = Color.Black;
            this.btnAltEG.Image = Properties.Resources.Salvar;
            this.btnAltEG.ImageAlign = ContentAlignment.TopCenter;
            this.btnAltEG.Location = new Point(333, 264);
            this.btnAltEG.Name = "btnAltEG";
            this.btnAltEG.Size = new Size(60, 60);
            this.btnAltEG.TabIndex = 4;
            this.btnAltEG.Text = "Salvar";
            this.btnAltEG.TextAlign = ContentAlignment.BottomCenter;
            this.btnAltEG.Click += new System.EventHandler(this.btnAltEG_Click);
            // btnDelEG
            this.btnDelEG.ForeColor = Color.Black;
            this.btnDelEG.Image = Properties.Resources.Delete;
            this.btnDelEG.ImageAlign = ContentAlignment.TopCenter;
            this.btnDelEG.Location = new Point(394, 264);
            this.btnDelEG.Name = "btnDelEG";
            this.btnDelEG.Size = new Size(50, 60);
            this.btnDelEG.TabIndex = 5;
            this.btnDelEG.Text = "Del";
            this.btnDelEG.TextAlign = ContentAlignment.BottomCenter;
            this.btnDelEG.Click += new System.EventHandler(this.btnDelEG_Click);
            // lblCodEstagioGrupo
            this.lblCodEstagioGrupo.AutoSize = true;
            this.lblCodEstagioGrupo.Location = new Point(400, -20);
            this.lblCodEstagioGrupo.Name = "lblCodEstagioGrupo";
            this.lblCodEstagioGrupo.Text = "0";
            // form
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(64, 64, 64);
            this.BackgroundImage = Properties.Resources.FundoC;
            this.ClientSize = new Size(480, 470);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.Name = "FrmEstagiosGrupos";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FrmEstagiosGrupos";
            this.Load += new System.EventHandler(this.FrmContrAneis_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgAneis)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgEstGrupos)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private GroupBox groupBox1;
        private DataGridView dtgAneis;
        public Label lblId;
        private Label lblIDAnel;
        private GroupBox groupBox3;
        private DataGridView dtgEstGrupos;
        private Label label2;
        private ComboBox cboEstagio;
        private Label label3;
        private ComboBox cboGrupo;
        private Button btnAddEG;
        private Button btnAltEG;
        private Button btnDelEG;
        private Label lblCodEstagioGrupo;
    }
}
