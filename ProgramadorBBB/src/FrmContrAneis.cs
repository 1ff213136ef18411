/*
 * Lets the user list, add, edit and delete the rings (Aneis) of one controller, whose id is in
 * lblId's text. updatBds fills bdsAneis from PPSelAneis, and the grid, the text boxes, lblIDAnel
 * and the two flag fields are all bound to its current row. Add, Save and Del share one state:
 * Save enabled means a new row or an edit is pending, and Add disabled during a save marks it as
 * an insert. Add is turned off once four rings exist, and only the last ring may be deleted.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ProgramadorBBB
{
    public partial class FrmContrAneis : Form
    {
        /// <summary>
        /// Must be assigned before the form loads; every query and command goes through it, and its
        /// SError is read after each one.
        /// </summary>
        public ClassDados.ClasseDml cmdBd;
        public string sNomControlador = "";
        ClassGenerica.RotinasFormWindows cmfw = new ClassGenerica.RotinasFormWindows();
        Messagens.ClsMessagens Clmsg = new Messagens.ClsMessagens();
        BindingSource bdsAneis = new BindingSource();
        /// <summary>
        /// Each box is bound to the column with the same name as the box, and this order is also
        /// the parameter order sent to PPInsAneis and PPUpdAneis.
        /// </summary>
        TextBox[] txtCampos;

        public FrmContrAneis()
        {
            InitializeComponent();
            txtCampos = new TextBox[] { Localizacao, CLAIntersecao, NSMEE, NumLatitude, NumLongitude };
        }

        /// <summary>
        /// On a non-null SError it shows the error (unless bWeb), returns false and leaves binds as
        /// it was; otherwise it binds to the first table of the returned DataSet.
        /// </summary>
        public bool updatBds(ref BindingSource binds, string sProc, string sParam)
        {
            DataSet ds = cmdBd.Excsel(sProc, sParam);
            if (cmdBd.SError != null) { if (!cmdBd.bWeb) MessageBox.Show(cmdBd.SError, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }
            binds.DataSource = ds;
            binds.DataMember = ds.Tables[0].TableName;
            return true;
        }

        private void FrmContrAneis_Load(object sender, EventArgs e)
        {
            groupBox11.Text = "Aneis " + sNomControlador;
            dtgAneis.DefaultCellStyle.ForeColor = Color.Black;
            // Loaded before the bindings below so that the columns they name already exist on
            // bdsAneis.
            updatBds(ref bdsAneis, "PPSelAneis", lblId.Text);
            cmfw.CriaGrid(ref dtgAneis, "Anel", "IDAnel", 50);
            cmfw.CriaGrid(ref dtgAneis, "Localizacao", "Localizacao", 250);
            cmfw.CriaGrid(ref dtgAneis, "CLAInter", "CLAIntersecao", 100);
            cmfw.CriaGrid(ref dtgAneis, "NSMEE", "NSMEE", 80);
            cmfw.setLista(ref lblIDAnel, "Text", ref bdsAneis, "CodAnel");
            // The copy to t is needed because a foreach variable cannot be passed by ref.
            foreach (TextBox txt in txtCampos) { TextBox t = txt; cmfw.setLista(ref t, "Text", ref bdsAneis, t.Name); }
            cmfw.setLista(ref DomManual, "Text", ref bdsAneis, "DomManual");
            cmfw.setLista(ref DomPlanoEspecial, "Text", ref bdsAneis, "DomPlanoEspecial");
            dtgAneis.AutoGenerateColumns = false;
            dtgAneis.DataSource = bdsAneis;
            // Caps rings at four: with 3 rows Add stays enabled, with 4 it is disabled.
            btnAddA.Enabled = bdsAneis.Count < 4;
        }

        private void DomManual_TextChanged(object sender, EventArgs e)
        {
            // Any text other than empty or "False" checks the box, so "True" checks it.
            ckManual.Checked = DomManual.Text != "" && DomManual.Text != "False";
        }

        private void DomPlanoEspecial_TextChanged(object sender, EventArgs e)
        {
            ckPlanoEspecial.Checked = DomPlanoEspecial.Text != "" && DomPlanoEspecial.Text != "False";
        }

        private void btnAddA_Click(object sender, EventArgs e)
        {
            bdsAneis.AddNew();
            bdsAneis.Position = bdsAneis.Count - 1; // Mono keeps the old row current after AddNew
            // Locking the grid keeps the new row current until Save or Del; the disabled Add is
            // what btnAltA_Click reads as "insert".
            btnAltA.Enabled = true; btnAddA.Enabled = false; dtgAneis.Enabled = false;
            Localizacao.Focus();
        }

        private void btnAltA_Click(object sender, EventArgs e)
        {
            if (Localizacao.Text.Trim() == "") { Clmsg.frmA.sMsg = "Informe a Localização!"; Localizacao.Focus(); return; }
            string sPar = "";
            // Each value is quoted with inner quotes doubled and followed by a comma, so a'b
            // becomes 'a''b', and the two flags can follow.
            foreach (TextBox t in txtCampos) sPar += "'" + t.Text.Replace("'", "''") + "',";
            // bool formats as True/False, which the TextChanged handlers read back after a reload.
            sPar += "'" + ckManual.Checked + "','" + ckPlanoEspecial.Checked + "'";
            bool bNovo = !btnAddA.Enabled;
            // Insert sends the controller id, the fields, the flags and a final 'S'; update sends
            // the ring code instead and no 'S'.
            if (bNovo) cmdBd.ExecmdProc("PPInsAneis", lblId.Text + "," + sPar + ",'S'");
            else cmdBd.ExecmdProc("PPUpdAneis", lblIDAnel.Text + "," + sPar);
            // Only when exibResut returns true is the list reloaded, which shows the stored row,
            // and the buttons reset; otherwise the edit stays pending.
            if (Clmsg.exibResut(cmdBd.SError, bNovo))
            {
                updatBds(ref bdsAneis, "PPSelAneis", lblId.Text);
                btnAltA.Enabled = false; dtgAneis.Enabled = true; btnAddA.Enabled = bdsAneis.Count < 4;
            }
        }

        private void btnDelA_Click(object sender, EventArgs e)
        {
            // While an edit is pending, Del cancels it instead of deleting.
            if (btnAltA.Enabled)
            {
                bdsAneis.CancelEdit(); btnAltA.Enabled = false; dtgAneis.Enabled = true; btnAddA.Enabled = bdsAneis.Count < 4;
                return;
            }
            // PPInsAneis numbers the rings in order, so only the last one goes
            string sCodAnel = lblIDAnel.Text;
            // MoveLast changes the bound lblIDAnel, so a different code means the selected ring
            // was not the last; on refusal the selection stays on the last ring.
            bdsAneis.MoveLast();
            if (sCodAnel != lblIDAnel.Text) { Clmsg.frmA.sMsg = "Não é o último Anel!"; return; }
            Clmsg.frmP.sMsg = "Confirma Exclusão??";
            if (Clmsg.frmP.bConf)
            {
                cmdBd.ExecmdProc("PPDelAneis", lblIDAnel.Text);
                if (Clmsg.exibResut(cmdBd.SError, false))
                {
                    // Removes the row locally without reloading; it is the last row, since
                    // MoveLast ran above.
                    bdsAneis.RemoveCurrent();
                    btnAddA.Enabled = bdsAneis.Count < 4;
                }
            }
        }

        /// <summary>
        /// Any edit enables Save, which also switches Del to its cancel branch.
        /// </summary>
        private void Campo_Changed(object sender, EventArgs e)
        {
            btnAltA.Enabled = true;
        }
    }
}
