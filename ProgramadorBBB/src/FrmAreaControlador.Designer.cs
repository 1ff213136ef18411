using System;

namespace ProgramadorBBB
{
    public partial class FrmAreaControlador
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAreaControlador));
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbSubA = new System.Windows.Forms.RadioButton();
            this.rbAgrup = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.btnCor = new System.Windows.Forms.Button();
            this.pnCor = new System.Windows.Forms.Panel();
            this.btnDelC = new System.Windows.Forms.Button();
            this.btnInsC = new System.Windows.Forms.Button();
            this.lbxContArea = new System.Windows.Forms.ListBox();
            this.lbxContrDisp = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtArea = new System.Windows.Forms.TextBox();
            this.btnAltA = new System.Windows.Forms.Button();
            this.btnAddA = new System.Windows.Forms.Button();
            this.btnDelA = new System.Windows.Forms.Button();
            this.lblIDArea = new System.Windows.Forms.Label();
            this.dtgAneis = new System.Windows.Forms.DataGridView();
            this.label23 = new System.Windows.Forms.Label();
            this.DomManual = new System.Windows.Forms.Label();
            this.DomPlanoEspecial = new System.Windows.Forms.Label();
            this.lblCor = new System.Windows.Forms.Label();
            this.txtCor = new System.Windows.Forms.TextBox();
            this.lblDomTipo = new System.Windows.Forms.Label();
            this.corDlg = new System.Windows.Forms.ColorDialog();
            this.groupBox11.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgAneis)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox11
            // 
            this.groupBox11.BackColor = System.Drawing.Color.Transparent;
            this.groupBox11.Controls.Add(this.groupBox3);
            this.groupBox11.Controls.Add(this.button1);
            this.groupBox11.Controls.Add(this.btnCor);
            this.groupBox11.Controls.Add(this.pnCor);
            this.groupBox11.Controls.Add(this.btnDelC);
            this.groupBox11.Controls.Add(this.btnInsC);
            this.groupBox11.Controls.Add(this.lbxContArea);
            this.groupBox11.Controls.Add(this.lbxContrDisp);
            this.groupBox11.Controls.Add(this.label2);
            this.groupBox11.Controls.Add(this.txtArea);
            this.groupBox11.Controls.Add(this.btnAltA);
            this.groupBox11.Controls.Add(this.btnAddA);
            this.groupBox11.Controls.Add(this.btnDelA);
            this.groupBox11.Controls.Add(this.lblIDArea);
            this.groupBox11.Controls.Add(this.dtgAneis);
            this.groupBox11.Controls.Add(this.label23);
            this.groupBox11.Controls.Add(this.DomManual);
            this.groupBox11.Controls.Add(this.DomPlanoEspecial);
            this.groupBox11.Controls.Add(this.lblCor);
            this.groupBox11.Controls.Add(this.txtCor);
            this.groupBox11.Controls.Add(this.lblDomTipo);
            this.groupBox11.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox11.ForeColor = System.Drawing.Color.White;
            this.groupBox11.Location = new System.Drawing.Point(7, 6);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(721, 386);
            this.groupBox11.TabIndex = 52;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Area";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbSubA);
            this.groupBox3.Controls.Add(this.rbAgrup);
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            this.groupBox3.Location = new System.Drawing.Point(494, 313);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(222, 56);
            this.groupBox3.TabIndex = 74;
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
            // button1
            // 
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Image = global::ProgramadorBBB.Properties.Resources.Delete;
            this.button1.Location = new System.Drawing.Point(377, 323);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(72, 50);
            this.button1.TabIndex = 50;
            this.button1.Text = "Poligono";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnCor
            // 
            this.btnCor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCor.Image = global::ProgramadorBBB.Properties.Resources.BtnCorMin;
            this.btnCor.Location = new System.Drawing.Point(89, 323);
            this.btnCor.Name = "btnCor";
            this.btnCor.Size = new System.Drawing.Size(80, 50);
            this.btnCor.TabIndex = 48;
            this.btnCor.UseVisualStyleBackColor = true;
            this.btnCor.Click += new System.EventHandler(this.btnCor_Click);
            // 
            // pnCor
            // 
            this.pnCor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnCor.Location = new System.Drawing.Point(4, 323);
            this.pnCor.Name = "pnCor";
            this.pnCor.Size = new System.Drawing.Size(80, 50);
            this.pnCor.TabIndex = 47;
            // 
            // btnDelC
            // 
            this.btnDelC.Enabled = false;
            this.btnDelC.Image = global::ProgramadorBBB.Properties.Resources.ParaCima;
            this.btnDelC.Location = new System.Drawing.Point(607, 133);
            this.btnDelC.Name = "btnDelC";
            this.btnDelC.Size = new System.Drawing.Size(50, 50);
            this.btnDelC.TabIndex = 40;
            this.btnDelC.UseVisualStyleBackColor = true;
            this.btnDelC.Click += new System.EventHandler(this.btnDelC_Click);
            // 
            // btnInsC
            // 
            this.btnInsC.Enabled = false;
            this.btnInsC.Image = global::ProgramadorBBB.Properties.Resources.ParaBaixo;
            this.btnInsC.Location = new System.Drawing.Point(551, 133);
            this.btnInsC.Name = "btnInsC";
            this.btnInsC.Size = new System.Drawing.Size(50, 50);
            this.btnInsC.TabIndex = 39;
            this.btnInsC.UseVisualStyleBackColor = true;
            this.btnInsC.Click += new System.EventHandler(this.btnInsC_Click);
            // 
            // lbxContArea
            // 
            this.lbxContArea.FormattingEnabled = true;
            this.lbxContArea.ItemHeight = 18;
            this.lbxContArea.Location = new System.Drawing.Point(494, 189);
            this.lbxContArea.Name = "lbxContArea";
            this.lbxContArea.Size = new System.Drawing.Size(222, 112);
            this.lbxContArea.TabIndex = 38;
            this.lbxContArea.SelectedIndexChanged += new System.EventHandler(this.lbxContArea_SelectedIndexChanged);
            // 
            // lbxContrDisp
            // 
            this.lbxContrDisp.FormattingEnabled = true;
            this.lbxContrDisp.ItemHeight = 18;
            this.lbxContrDisp.Location = new System.Drawing.Point(494, 17);
            this.lbxContrDisp.Name = "lbxContrDisp";
            this.lbxContrDisp.Size = new System.Drawing.Size(222, 112);
            this.lbxContrDisp.TabIndex = 37;
            this.lbxContrDisp.SelectedIndexChanged += new System.EventHandler(this.lbxContrDisp_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(4, 296);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 15);
            this.label2.TabIndex = 24;
            this.label2.Text = "Nome:";
            // 
            // txtArea
            // 
            this.txtArea.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtArea.Location = new System.Drawing.Point(55, 291);
            this.txtArea.MaxLength = 150;
            this.txtArea.Name = "txtArea";
            this.txtArea.Size = new System.Drawing.Size(433, 26);
            this.txtArea.TabIndex = 0;
            this.txtArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Localizacao_KeyPress);
            // 
            // btnAltA
            // 
            this.btnAltA.Enabled = false;
            this.btnAltA.ForeColor = System.Drawing.Color.Black;
            this.btnAltA.Image = global::ProgramadorBBB.Properties.Resources.Salvar;
            this.btnAltA.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAltA.Location = new System.Drawing.Point(224, 323);
            this.btnAltA.Name = "btnAltA";
            this.btnAltA.Size = new System.Drawing.Size(60, 60);
            this.btnAltA.TabIndex = 22;
            this.btnAltA.Text = "Salvar";
            this.btnAltA.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAltA.UseVisualStyleBackColor = true;
            this.btnAltA.Click += new System.EventHandler(this.btnAltP_Click);
            // 
            // btnAddA
            // 
            this.btnAddA.ForeColor = System.Drawing.Color.Black;
            this.btnAddA.Image = global::ProgramadorBBB.Properties.Resources.Novo;
            this.btnAddA.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAddA.Location = new System.Drawing.Point(174, 323);
            this.btnAddA.Name = "btnAddA";
            this.btnAddA.Size = new System.Drawing.Size(50, 60);
            this.btnAddA.TabIndex = 21;
            this.btnAddA.Text = "Add";
            this.btnAddA.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAddA.UseVisualStyleBackColor = true;
            this.btnAddA.Click += new System.EventHandler(this.btnAddA_Click);
            // 
            // btnDelA
            // 
            this.btnDelA.ForeColor = System.Drawing.Color.Black;
            this.btnDelA.Image = global::ProgramadorBBB.Properties.Resources.Delete;
            this.btnDelA.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDelA.Location = new System.Drawing.Point(284, 323);
            this.btnDelA.Name = "btnDelA";
            this.btnDelA.Size = new System.Drawing.Size(50, 60);
            this.btnDelA.TabIndex = 20;
            this.btnDelA.Text = "Del";
            this.btnDelA.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDelA.UseVisualStyleBackColor = true;
            this.btnDelA.Click += new System.EventHandler(this.btnDelA_Click);
            // 
            // lblIDArea
            // 
            this.lblIDArea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIDArea.AutoSize = true;
            this.lblIDArea.Location = new System.Drawing.Point(698, -5);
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
            this.dtgAneis.Size = new System.Drawing.Size(484, 272);
            this.dtgAneis.TabIndex = 10;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(651, 17);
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
            this.lblCor.TextChanged += new System.EventHandler(this.lblCor_TextChanged);
            // 
            // txtCor
            // 
            this.txtCor.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCor.Location = new System.Drawing.Point(89, 122);
            this.txtCor.MaxLength = 150;
            this.txtCor.Name = "txtCor";
            this.txtCor.Size = new System.Drawing.Size(217, 26);
            this.txtCor.TabIndex = 49;
            this.txtCor.TextChanged += new System.EventHandler(this.txtCor_TextChanged);
            // 
            // lblDomTipo
            // 
            this.lblDomTipo.AutoSize = true;
            this.lblDomTipo.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDomTipo.ForeColor = System.Drawing.Color.White;
            this.lblDomTipo.Location = new System.Drawing.Point(338, 148);
            this.lblDomTipo.Name = "lblDomTipo";
            this.lblDomTipo.Size = new System.Drawing.Size(45, 15);
            this.lblDomTipo.TabIndex = 53;
            this.lblDomTipo.Text = "Nome:";
            this.lblDomTipo.TextChanged += new System.EventHandler(this.lblDomTipo_TextChanged);
            // 
            // FrmAreaControlador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BackgroundImage = global::ProgramadorBBB.Properties.Resources.FundoC;
            this.ClientSize = new System.Drawing.Size(735, 395);
            this.Controls.Add(this.groupBox11);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmAreaControlador";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cadastro Rede Semafórica";
            this.Load += new System.EventHandler(this.FrmContrAneis_Load);
            this.Shown += new System.EventHandler(this.FrmAreaControlador_Shown);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgAneis)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
