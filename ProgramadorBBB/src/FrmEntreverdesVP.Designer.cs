namespace ProgramadorBBB
{
    partial class FrmEntreverdesVP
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEntreverdesVP));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtgAneis = new System.Windows.Forms.DataGridView();
            this.lblId = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dtgEntreVerdes = new System.Windows.Forms.DataGridView();
            this.btnAltV = new System.Windows.Forms.Button();
            this.lblIDAnel = new System.Windows.Forms.Label();
            this.rbTab1 = new System.Windows.Forms.RadioButton();
            this.rbTab2 = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgAneis)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgEntreVerdes)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.dtgAneis);
            this.groupBox1.Controls.Add(this.lblId);
            this.groupBox1.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(4, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(180, 421);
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
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.dtgAneis.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgAneis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgAneis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgAneis.Location = new System.Drawing.Point(4, 22);
            this.dtgAneis.Name = "dtgAneis";
            this.dtgAneis.ReadOnly = true;
            this.dtgAneis.RowHeadersVisible = false;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtgAneis.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dtgAneis.Size = new System.Drawing.Size(171, 393);
            this.dtgAneis.TabIndex = 10;
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblId.Location = new System.Drawing.Point(140, 0);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(32, 16);
            this.lblId.TabIndex = 4;
            this.lblId.Text = "000";
            this.lblId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblId.TextChanged += new System.EventHandler(this.lblId_TextChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.dtgEntreVerdes);
            this.groupBox3.Controls.Add(this.btnAltV);
            this.groupBox3.Controls.Add(this.lblIDAnel);
            this.groupBox3.Controls.Add(this.rbTab1);
            this.groupBox3.Controls.Add(this.rbTab2);
            this.groupBox3.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            this.groupBox3.Location = new System.Drawing.Point(188, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(458, 421);
            this.groupBox3.TabIndex = 10;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Entreverdes";
            // 
            // dtgEntreVerdes
            // 
            this.dtgEntreVerdes.AllowUserToAddRows = false;
            this.dtgEntreVerdes.AllowUserToDeleteRows = false;
            this.dtgEntreVerdes.AllowUserToResizeColumns = false;
            this.dtgEntreVerdes.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            this.dtgEntreVerdes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dtgEntreVerdes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgEntreVerdes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgEntreVerdes.Location = new System.Drawing.Point(4, 50);
            this.dtgEntreVerdes.Name = "dtgEntreVerdes";
            this.dtgEntreVerdes.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            this.dtgEntreVerdes.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dtgEntreVerdes.Size = new System.Drawing.Size(383, 365);
            this.dtgEntreVerdes.TabIndex = 10;
            this.dtgEntreVerdes.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dtgEntreVerdes_CellBeginEdit);
            this.dtgEntreVerdes.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dtgEntreVerdes_DataError);
            // 
            // btnAltV
            // 
            this.btnAltV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAltV.Enabled = false;
            this.btnAltV.ForeColor = System.Drawing.Color.Black;
            this.btnAltV.Image = global::ProgramadorBBB.Properties.Resources.Salvar;
            this.btnAltV.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAltV.Location = new System.Drawing.Point(392, 355);
            this.btnAltV.Name = "btnAltV";
            this.btnAltV.Size = new System.Drawing.Size(60, 60);
            this.btnAltV.TabIndex = 6;
            this.btnAltV.Text = "Salvar";
            this.btnAltV.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAltV.UseVisualStyleBackColor = true;
            this.btnAltV.Click += new System.EventHandler(this.btnAltV_Click);
            // 
            // lblIDAnel
            // 
            this.lblIDAnel.AutoSize = true;
            this.lblIDAnel.Location = new System.Drawing.Point(395, 22);
            this.lblIDAnel.Name = "lblIDAnel";
            this.lblIDAnel.Size = new System.Drawing.Size(15, 18);
            this.lblIDAnel.TabIndex = 27;
            this.lblIDAnel.Text = "0";
            this.lblIDAnel.Visible = false;
            this.lblIDAnel.TextChanged += new System.EventHandler(this.lblIDAnel_TextChanged);
            // 
            // rbTab1
            // 
            this.rbTab1.AutoSize = true;
            this.rbTab1.Checked = true;
            this.rbTab1.Location = new System.Drawing.Point(8, 22);
            this.rbTab1.Name = "rbTab1";
            this.rbTab1.Size = new System.Drawing.Size(80, 22);
            this.rbTab1.TabIndex = 1;
            this.rbTab1.TabStop = true;
            this.rbTab1.Text = "Tabela 1";
            this.rbTab1.UseVisualStyleBackColor = true;
            this.rbTab1.CheckedChanged += new System.EventHandler(this.rbTab1_CheckedChanged);
            // 
            // rbTab2
            // 
            this.rbTab2.AutoSize = true;
            this.rbTab2.Location = new System.Drawing.Point(100, 22);
            this.rbTab2.Name = "rbTab2";
            this.rbTab2.Size = new System.Drawing.Size(80, 22);
            this.rbTab2.TabIndex = 2;
            this.rbTab2.Text = "Tabela 2";
            this.rbTab2.UseVisualStyleBackColor = true;
            // 
            // FrmEntreverdesVP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BackgroundImage = global::ProgramadorBBB.Properties.Resources.FundoC;
            this.ClientSize = new System.Drawing.Size(650, 427);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmEntreverdesVP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmEntreverdesVP";
            this.Load += new System.EventHandler(this.FrmEntreverdesVP_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgAneis)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgEntreVerdes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
