namespace ProgramadorBBB
{
    partial class FrmConflitoVerde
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConflitoVerde));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtgConflito = new System.Windows.Forms.DataGridView();
            this.btnAltC = new System.Windows.Forms.Button();
            this.lblId = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgConflito)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.dtgConflito);
            this.groupBox1.Controls.Add(this.btnAltC);
            this.groupBox1.Controls.Add(this.lblId);
            this.groupBox1.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(4, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(752, 421);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Verdes Conflitantes";
            // 
            // dtgConflito
            // 
            this.dtgConflito.AllowUserToAddRows = false;
            this.dtgConflito.AllowUserToDeleteRows = false;
            this.dtgConflito.AllowUserToResizeColumns = false;
            this.dtgConflito.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.dtgConflito.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgConflito.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgConflito.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgConflito.Location = new System.Drawing.Point(4, 22);
            this.dtgConflito.Name = "dtgConflito";
            this.dtgConflito.RowHeadersVisible = false;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            this.dtgConflito.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dtgConflito.Size = new System.Drawing.Size(677, 393);
            this.dtgConflito.TabIndex = 10;
            this.dtgConflito.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dtgConflito_CellBeginEdit);
            // 
            // btnAltC
            // 
            this.btnAltC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAltC.Enabled = false;
            this.btnAltC.ForeColor = System.Drawing.Color.Black;
            this.btnAltC.Image = global::ProgramadorBBB.Properties.Resources.Salvar;
            this.btnAltC.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAltC.Location = new System.Drawing.Point(686, 355);
            this.btnAltC.Name = "btnAltC";
            this.btnAltC.Size = new System.Drawing.Size(60, 60);
            this.btnAltC.TabIndex = 6;
            this.btnAltC.Text = "Salvar";
            this.btnAltC.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAltC.UseVisualStyleBackColor = true;
            this.btnAltC.Click += new System.EventHandler(this.btnAltC_Click);
            // 
            // lblId
            // 
            this.lblId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblId.AutoSize = true;
            this.lblId.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblId.Location = new System.Drawing.Point(700, 22);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(32, 16);
            this.lblId.TabIndex = 4;
            this.lblId.Text = "000";
            this.lblId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmConflitoVerde
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BackgroundImage = global::ProgramadorBBB.Properties.Resources.FundoC;
            this.ClientSize = new System.Drawing.Size(760, 427);
            this.Controls.Add(this.groupBox1);
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmConflitoVerde";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmConflitoVerde";
            this.Load += new System.EventHandler(this.FrmConflitoVerde_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgConflito)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
