/*
 * Shows four registration forms inside tabs, and each one is built when its tab is selected. The
 * newly built form receives cmdBd and the text of lblId, and two of them also receive sCodUsuario.
 * These values are copied only at that moment, so the caller must set them before the form loads.
 */
using System;
using System.Windows.Forms;

namespace ProgramadorBBB
{
    public partial class FrmAneisEstagiosG : Form
    {
        public ClassDados.ClasseDml cmdBd;
        public string sCodUsuario = "0";

        public FrmAneisEstagiosG()
        {
            InitializeComponent();
        }

        private void FrmAneisEstagiosG_Load(object sender, EventArgs e)
        {
            // The designer sets SelectedIndex before it attaches this handler, so Load calls the
            // handler itself to fill the first tab.
            tabCadastros_SelectedIndexChanged(sender, e);
        }

        // each tab opens its registration screen again, so it shows what the other tabs saved
        private void tabCadastros_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Disposing a child control removes it from tp.Controls, so the loop below ends once
            // the previous form is gone.
            TabPage tp = tabCadastros.SelectedTab;
            while (tp.Controls.Count > 0) tp.Controls[0].Dispose();
            Form frm;
            if (tp == tpAneis) { FrmContrAneis f = new FrmContrAneis(); f.cmdBd = cmdBd; f.lblId.Text = lblId.Text; frm = f; }
            else if (tp == tpEstagios) { FrmAneisEstagios f = new FrmAneisEstagios(); f.cmdBd = cmdBd; f.lblId.Text = lblId.Text; f.sCodUsuario = sCodUsuario; frm = f; }
            else if (tp == tpGrupos) { FrmAneisGrupos f = new FrmAneisGrupos(); f.cmdBd = cmdBd; f.lblId.Text = lblId.Text; f.sCodUsuario = sCodUsuario; frm = f; }
            else { FrmEstagiosGrupos f = new FrmEstagiosGrupos(); f.cmdBd = cmdBd; f.lblId.Text = lblId.Text; frm = f; }
            // A form can be added to a tab only after TopLevel is false, because WinForms refuses
            // to add a top-level control as a child.
            frm.TopLevel = false;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Dock = DockStyle.Fill;
            tp.Controls.Add(frm);
            frm.Show();
        }
    }
}
