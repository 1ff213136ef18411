namespace EmuladoBBB47
{
    partial class FrmEmuladorNT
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
            this.pnlTopo = new System.Windows.Forms.Panel();
            this.lblControlador = new System.Windows.Forms.Label();
            this.btnIniciar = new System.Windows.Forms.Button();
            this.btnParar = new System.Windows.Forms.Button();
            this.pnlAneis = new System.Windows.Forms.FlowLayoutPanel();
            this.lbxEventos = new System.Windows.Forms.ListBox();
            this.pnlTopo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTopo
            // 
            this.pnlTopo.Controls.Add(this.lblControlador);
            this.pnlTopo.Controls.Add(this.btnIniciar);
            this.pnlTopo.Controls.Add(this.btnParar);
            this.pnlTopo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopo.Location = new System.Drawing.Point(0, 0);
            this.pnlTopo.Name = "pnlTopo";
            this.pnlTopo.Size = new System.Drawing.Size(884, 40);
            this.pnlTopo.TabIndex = 0;
            // 
            // lblControlador
            // 
            this.lblControlador.AutoSize = true;
            this.lblControlador.Location = new System.Drawing.Point(12, 13);
            this.lblControlador.Name = "lblControlador";
            this.lblControlador.Size = new System.Drawing.Size(65, 13);
            this.lblControlador.TabIndex = 0;
            this.lblControlador.Text = "Controlador:";
            // 
            // btnIniciar
            // 
            this.btnIniciar.Location = new System.Drawing.Point(680, 8);
            this.btnIniciar.Name = "btnIniciar";
            this.btnIniciar.Size = new System.Drawing.Size(90, 25);
            this.btnIniciar.TabIndex = 1;
            this.btnIniciar.Text = "Iniciar";
            this.btnIniciar.UseVisualStyleBackColor = true;
            this.btnIniciar.Click += new System.EventHandler(this.btnIniciar_Click);
            // 
            // btnParar
            // 
            this.btnParar.Enabled = false;
            this.btnParar.Location = new System.Drawing.Point(780, 8);
            this.btnParar.Name = "btnParar";
            this.btnParar.Size = new System.Drawing.Size(90, 25);
            this.btnParar.TabIndex = 2;
            this.btnParar.Text = "Parar";
            this.btnParar.UseVisualStyleBackColor = true;
            this.btnParar.Click += new System.EventHandler(this.btnParar_Click);
            // 
            // pnlAneis
            // 
            this.pnlAneis.AutoScroll = true;
            this.pnlAneis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAneis.Location = new System.Drawing.Point(0, 40);
            this.pnlAneis.Name = "pnlAneis";
            this.pnlAneis.Size = new System.Drawing.Size(884, 371);
            this.pnlAneis.TabIndex = 3;
            // 
            // lbxEventos
            // 
            this.lbxEventos.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbxEventos.FormattingEnabled = true;
            this.lbxEventos.Location = new System.Drawing.Point(0, 411);
            this.lbxEventos.Name = "lbxEventos";
            this.lbxEventos.Size = new System.Drawing.Size(884, 150);
            this.lbxEventos.TabIndex = 4;
            // 
            // FrmEmuladorNT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.pnlAneis);
            this.Controls.Add(this.lbxEventos);
            this.Controls.Add(this.pnlTopo);
            this.Name = "FrmEmuladorNT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Emulador NT - Planos";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEmuladorNT_FormClosing);
            this.Load += new System.EventHandler(this.FrmEmuladorNT_Load);
            this.pnlTopo.ResumeLayout(false);
            this.pnlTopo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTopo;
        private System.Windows.Forms.Label lblControlador;
        private System.Windows.Forms.Button btnIniciar;
        private System.Windows.Forms.Button btnParar;
        private System.Windows.Forms.FlowLayoutPanel pnlAneis;
        private System.Windows.Forms.ListBox lbxEventos;
    }
}
