using System.Drawing;
using System.Windows.Forms;

namespace ProgramadorBBB
{
    partial class FrmAneisEstagiosG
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
            this.tabCadastros = new TabControl();
            this.tpAneis = new TabPage();
            this.tpEstagios = new TabPage();
            this.tpGrupos = new TabPage();
            this.tpEstagiosGrupos = new TabPage();
            this.lblId = new Label();
            this.tabCadastros.SuspendLayout();
            this.SuspendLayout();
            // tabCadastros
            this.tabCadastros.Controls.Add(this.tpAneis);
            this.tabCadastros.Controls.Add(this.tpEstagios);
            this.tabCadastros.Controls.Add(this.tpGrupos);
            this.tabCadastros.Controls.Add(this.tpEstagiosGrupos);
            this.tabCadastros.Dock = DockStyle.Fill;
            this.tabCadastros.Name = "tabCadastros";
            this.tabCadastros.SelectedIndex = 0;
            this.tabCadastros.SelectedIndexChanged += new System.EventHandler(this.tabCadastros_SelectedIndexChanged);
            // tpAneis
            this.tpAneis.Name = "tpAneis";
            this.tpAneis.Text = "Anéis";
            // tpEstagios
            this.tpEstagios.Name = "tpEstagios";
            this.tpEstagios.Text = "Estágios";
            // tpGrupos
            this.tpGrupos.Name = "tpGrupos";
            this.tpGrupos.Text = "Grupos";
            // tpEstagiosGrupos
            this.tpEstagiosGrupos.Name = "tpEstagiosGrupos";
            this.tpEstagiosGrupos.Text = "Estágios Grupos";
            // lblId
            this.lblId.AutoSize = true;
            this.lblId.Location = new Point(400, -20);
            this.lblId.Name = "lblId";
            this.lblId.Text = "000";
            // form
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(64, 64, 64);
            this.ClientSize = new Size(490, 510);
            this.Controls.Add(this.tabCadastros);
            this.Controls.Add(this.lblId);
            this.MaximizeBox = false;
            this.Name = "FrmAneisEstagiosG";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FrmAneisEstagiosG";
            this.Load += new System.EventHandler(this.FrmAneisEstagiosG_Load);
            this.tabCadastros.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private TabControl tabCadastros;
        private TabPage tpAneis;
        private TabPage tpEstagios;
        private TabPage tpGrupos;
        private TabPage tpEstagiosGrupos;
        public Label lblId;
    }
}
