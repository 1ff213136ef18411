using System.Drawing;
using System.Windows.Forms;

namespace ProgramadorBBB
{
    partial class FrmAneisGrupos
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
            this.dtgGrupos = new DataGridView();
            this.label2 = new Label();
            this.IDComponente = new TextBox();
            this.ckPiscante = new CheckBox();
            this.label3 = new Label();
            this.TVS = new TextBox();
            this.label4 = new Label();
            this.cboDomTipo = new ComboBox();
            this.ckAIFRA = new CheckBox();
            this.btnAddG = new Button();
            this.btnAltG = new Button();
            this.btnDelG = new Button();
            this.lblCodGrupo = new Label();
            this.DomPiscante = new Label();
            this.AIFRA = new Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgAneis)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgGrupos)).BeginInit();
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
            this.groupBox3.Controls.Add(this.dtgGrupos);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.IDComponente);
            this.groupBox3.Controls.Add(this.ckPiscante);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.TVS);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.cboDomTipo);
            this.groupBox3.Controls.Add(this.ckAIFRA);
            this.groupBox3.Controls.Add(this.AIFRA);
            this.groupBox3.Controls.Add(this.btnAddG);
            this.groupBox3.Controls.Add(this.btnAltG);
            this.groupBox3.Controls.Add(this.btnDelG);
            this.groupBox3.Controls.Add(this.lblCodGrupo);
            this.groupBox3.Controls.Add(this.DomPiscante);
            this.groupBox3.Font = new Font("Calibri", 11.25F, FontStyle.Bold);
            this.groupBox3.ForeColor = Color.White;
            this.groupBox3.Location = new Point(4, 136);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(472, 330);
            this.groupBox3.Text = "Grupos Focais";
            // dtgGrupos
            this.dtgGrupos.AllowUserToAddRows = false;
            this.dtgGrupos.AllowUserToDeleteRows = false;
            this.dtgGrupos.Location = new Point(4, 20);
            this.dtgGrupos.Name = "dtgGrupos";
            this.dtgGrupos.ReadOnly = true;
            this.dtgGrupos.RowHeadersWidth = 25;
            this.dtgGrupos.Size = new Size(464, 200);
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 232);
            this.label2.Name = "label2";
            this.label2.Text = "Grupo:";
            // IDComponente
            this.IDComponente.CharacterCasing = CharacterCasing.Upper;
            this.IDComponente.Location = new Point(70, 229);
            this.IDComponente.MaxLength = 4;
            this.IDComponente.Name = "IDComponente";
            this.IDComponente.Size = new Size(60, 26);
            this.IDComponente.TabIndex = 0;
            this.IDComponente.KeyPress += new KeyPressEventHandler(this.Campo_Changed);
            // ckPiscante
            this.ckPiscante.AutoSize = true;
            this.ckPiscante.Location = new Point(8, 270);
            this.ckPiscante.Name = "ckPiscante";
            this.ckPiscante.TabIndex = 4;
            this.ckPiscante.Text = "Piscante";
            this.ckPiscante.MouseClick += new MouseEventHandler(this.Campo_Changed);
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new Point(245, 232);
            this.label3.Name = "label3";
            this.label3.Text = "TVS:";
            // TVS
            this.TVS.Location = new Point(282, 229);
            this.TVS.MaxLength = 3;
            this.TVS.Name = "TVS";
            this.TVS.Size = new Size(40, 26);
            this.TVS.TabIndex = 2;
            this.TVS.KeyPress += new KeyPressEventHandler(this.Campo_Changed);
            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new Point(138, 232);
            this.label4.Name = "label4";
            this.label4.Text = "Tipo:";
            // cboDomTipo
            this.cboDomTipo.Items.AddRange(new object[] { "GV", "GP" });
            this.cboDomTipo.Location = new Point(180, 228);
            this.cboDomTipo.Name = "cboDomTipo";
            this.cboDomTipo.Size = new Size(55, 26);
            this.cboDomTipo.TabIndex = 1;
            this.cboDomTipo.SelectionChangeCommitted += new System.EventHandler(this.Campo_Changed);
            // ckAIFRA
            this.ckAIFRA.AutoSize = true;
            this.ckAIFRA.Location = new Point(335, 231);
            this.ckAIFRA.Name = "ckAIFRA";
            this.ckAIFRA.TabIndex = 3;
            this.ckAIFRA.Text = "AIFRA";
            this.ckAIFRA.MouseClick += new MouseEventHandler(this.Campo_Changed);
            // btnAddG
            this.btnAddG.ForeColor = Color.Black;
            this.btnAddG.Image = Properties.Resources.Novo;
            this.btnAddG.ImageAlign = ContentAlignment.TopCenter;
            this.btnAddG.Location = new Point(282, 264);
            this.btnAddG.Name = "btnAddG";
            this.btnAddG.Size = new Size(50, 60);
            this.btnAddG.TabIndex = 5;
            this.btnAddG.Text = "Add";
            this.btnAddG.TextAlign = ContentAlignment.BottomCenter;
            this.btnAddG.Click += new System.EventHandler(this.btnAddG_Click);
            // btnAltG
            this.btnAltG.Enabled = false;
            this.btnAltG.ForeColor = Color.Black;
            this.btnAltG.Image = Properties.Resources.Salvar;
            this.btnAltG.ImageAlign = ContentAlignment.TopCenter;
            this.btnAltG.Location = new Point(333, 264);
            this.btnAltG.Name = "btnAltG";
            this.btnAltG.Size = new Size(60, 60);
            this.btnAltG.TabIndex = 6;
            this.btnAltG.Text = "Salvar";
            this.btnAltG.TextAlign = ContentAlignment.BottomCenter;
            this.btnAltG.Click += new System.EventHandler(this.btnAltG_Click);
            // btnDelG
            this.btnDelG.ForeColor = Color.Black;
            this.btnDelG.Image = Properties.Resources.Delete;
            this.btnDelG.ImageAlign = ContentAlignment.TopCenter;
            this.btnDelG.Location = new Point(394, 264);
            this.btnDelG.Name = "btnDelG";
            this.btnDelG.Size = new Size(50, 60);
            this.btnDelG.TabIndex = 7;
            this.btnDelG.Text = "Del";
            this.btnDelG.TextAlign = ContentAlignment.BottomCenter;
            this.btnDelG.Click += new System.EventHandler(this.btnDelG_Click);
            // lblCodGrupo
            this.lblCodGrupo.AutoSize = true;
            this.lblCodGrupo.Location = new Point(400, -20);
            this.lblCodGrupo.Name = "lblCodGrupo";
            this.lblCodGrupo.Text = "0";
            // DomPiscante
            this.DomPiscante.AutoSize = true;
            this.DomPiscante.Location = new Point(440, -20);
            this.DomPiscante.Name = "DomPiscante";
            this.DomPiscante.TextChanged += new System.EventHandler(this.DomPiscante_TextChanged);
            // AIFRA
            this.AIFRA.AutoSize = true;
            this.AIFRA.Location = new Point(420, -20);
            this.AIFRA.Name = "AIFRA";
            this.AIFRA.TextChanged += new System.EventHandler(this.DomPiscante_TextChanged);
            // form
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(64, 64, 64);
            this.BackgroundImage = Properties.Resources.FundoC;
            this.ClientSize = new Size(480, 470);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.Name = "FrmAneisGrupos";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FrmAneisGrupos";
            this.Load += new System.EventHandler(this.FrmContrAneis_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgAneis)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgGrupos)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private GroupBox groupBox1;
        private DataGridView dtgAneis;
        public Label lblId;
        private Label lblIDAnel;
        private GroupBox groupBox3;
        private DataGridView dtgGrupos;
        private Label label2;
        private TextBox IDComponente;
        private CheckBox ckPiscante;
        private Label label3;
        private TextBox TVS;
        private Label label4;
        private ComboBox cboDomTipo;
        private CheckBox ckAIFRA;
        private Label AIFRA;
        private Button btnAddG;
        private Button btnAltG;
        private Button btnDelG;
        private Label lblCodGrupo;
        private Label DomPiscante;
    }
}
