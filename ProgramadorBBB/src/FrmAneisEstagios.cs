/*
 * Lists the rings for the intersection code in lblId and the stages of the selected ring, and lets
 * the user add, edit and delete stages. Off-screen labels bound to the BindingSources carry the
 * selected keys. Moving in the rings grid changes lblIDAnel, whose TextChanged reloads the stages.
 * Moving in the stages grid refreshes lblCodEstagio, the edit boxes and DPrioritaria, and
 * DPrioritaria in turn sets the checkbox. A disabled btnAddE marks an unsaved new stage, and each
 * successful change is recorded through the audit procedure.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ProgramadorBBB
{
    public partial class FrmAneisEstagios : Form
    {
        public ClassDados.ClasseDml cmdBd;
        /// <summary>
        /// The user code sent with every audit record; it stays "0" unless the caller sets it.
        /// </summary>
        public string sCodUsuario = "0";
        ClassGenerica.RotinasFormWindows cmfw = new ClassGenerica.RotinasFormWindows();
        Messagens.ClsMessagens Clmsg = new Messagens.ClsMessagens();
        BindingSource bdsAneis = new BindingSource();
        BindingSource bdsEstagios = new BindingSource();

        public FrmAneisEstagios()
        {
            InitializeComponent();
        }

        public bool updatBds(ref BindingSource binds, string sProc, string sParam)
        {
            DataSet ds = cmdBd.Excsel(sProc, sParam);
            // The message box is skipped when cmdBd.bWeb is set. Either way the method returns
            // false and binds keeps its old data.
            if (cmdBd.SError != null) { if (!cmdBd.bWeb) MessageBox.Show(cmdBd.SError, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }
            binds.Position = 0; // Mono keeps a position past the end of a shorter list
            binds.DataSource = ds;
            binds.DataMember = ds.Tables[0].TableName;
            return true;
        }

        void regMenu(string sMsg)
        {
            // The arguments are the intersection code, the user code, the quoted action text and
            // the literal 'AS'.
            cmdBd.ExecmdProc("PPRegAuditoriaComandoCental", lblId.Text + "," + sCodUsuario + ",'" + sMsg + "', 'AS'");
        }

        private void FrmContrAneis_Load(object sender, EventArgs e)
        {
            dtgAneis.DefaultCellStyle.ForeColor = Color.Black; dtgEstagios.DefaultCellStyle.ForeColor = Color.Black;
            updatBds(ref bdsAneis, "PPSelAneis", lblId.Text);
            cmfw.CriaGrid(ref dtgAneis, "Anel", "IDAnel", 50);
            cmfw.CriaGrid(ref dtgAneis, "Localizacao", "Localizacao", 250);
            cmfw.CriaGrid(ref dtgAneis, "CLAInter", "CLAIntersecao", 100);
            // Binding CodAnel to this label makes its TextChanged fire on every ring change, which
            // reloads the stages.
            cmfw.setLista(ref lblIDAnel, "Text", ref bdsAneis, "CodAnel");
            dtgAneis.AutoGenerateColumns = false;
            dtgAneis.DataSource = bdsAneis;

            // The leading "0" keeps the argument numeric when no ring is selected: empty text
            // gives 0, and ring 12 gives 012.
            updatBds(ref bdsEstagios, "PPSelEstagios", "0" + lblIDAnel.Text);
            cmfw.CriaGrid(ref dtgEstagios, "Estagio", "IDEstagio", 70);
            cmfw.CriaGrid(ref dtgEstagios, "DP", "DPrioritaria", 60, false);
            cmfw.CriaGrid(ref dtgEstagios, "TMPE", "TMPE", 60, DataGridViewContentAlignment.MiddleRight);
            cmfw.setLista(ref lblCodEstagio, "Text", ref bdsEstagios, "CodEstagio");
            cmfw.setLista(ref IDEstagio, "Text", ref bdsEstagios, "IDEstagio");
            cmfw.setLista(ref DPrioritaria, "Text", ref bdsEstagios, "DPrioritaria");
            cmfw.setLista(ref TMPE, "Text", ref bdsEstagios, "TMPE");
            dtgEstagios.AutoGenerateColumns = false;
            dtgEstagios.DataSource = bdsEstagios;
        }

        private void lblIDAnel_TextChanged(object sender, EventArgs e)
        {
            updatBds(ref bdsEstagios, "PPSelEstagios", "0" + lblIDAnel.Text);
        }

        private void DPrioritaria_TextChanged(object sender, EventArgs e)
        {
            // The bound text is the row's value as a string. Empty and "False" uncheck the box;
            // anything else checks it.
            ckDP.Checked = DPrioritaria.Text != "" && DPrioritaria.Text != "False";
        }

        private void btnAddE_Click(object sender, EventArgs e)
        {
            bdsEstagios.AddNew();
            bdsEstagios.Position = bdsEstagios.Count - 1; // Mono keeps the old row current after AddNew
            // The grids are locked while the new row is pending, so changing the selection cannot
            // move off it or reload it.
            btnAltE.Enabled = true; btnAddE.Enabled = false; dtgEstagios.Enabled = false; dtgAneis.Enabled = false;
            IDEstagio.Focus();
        }

        private void btnAltE_Click(object sender, EventArgs e)
        {
            int iTMPE;
            if (IDEstagio.Text.Trim() == "") { Clmsg.frmA.sMsg = "Informe o Estagio!"; IDEstagio.Focus(); return; }
            if (!int.TryParse(TMPE.Text, out iTMPE)) { Clmsg.frmA.sMsg = "Informe o TMPE!"; TMPE.Focus(); return; }
            // Every value is quoted. ckDP.Checked is sent as True or False, and any quotes in the
            // stage name are doubled.
            string sPar = "'" + IDEstagio.Text.Replace("'", "''") + "','" + ckDP.Checked + "','" + iTMPE + "'";
            // A disabled Add button means btnAddE_Click started an insert. In that case the ring
            // code is sent to the insert procedure instead of the stage code.
            bool bNovo = !btnAddE.Enabled;
            if (bNovo) cmdBd.ExecmdProc("PPInsEstagiosXML", lblIDAnel.Text + "," + sPar);
            else cmdBd.ExecmdProc("PPUpdEstagios", lblCodEstagio.Text + "," + sPar);
            // Only inserts show the success dialog. On failure the edit state stays so the user
            // can correct the data and retry.
            if (Clmsg.exibResut(cmdBd.SError, bNovo))
            {
                regMenu("CAD ESTAGIOS");
                btnAddE.Enabled = true; btnAltE.Enabled = false; dtgEstagios.Enabled = true; dtgAneis.Enabled = true;
                updatBds(ref bdsEstagios, "PPSelEstagios", "0" + lblIDAnel.Text);
            }
        }

        private void btnDelE_Click(object sender, EventArgs e)
        {
            // While a save is pending, Del acts as Cancel. It cancels the current row edit, which
            // drops a row added by Add, and restores the buttons and grids without calling the
            // database.
            if (btnAltE.Enabled)
            {
                bdsEstagios.CancelEdit(); btnAddE.Enabled = true; btnAltE.Enabled = false; dtgEstagios.Enabled = true; dtgAneis.Enabled = true;
                return;
            }
            Clmsg.frmP.sMsg = "Confirma Exclusão??";
            if (Clmsg.frmP.bConf)
            {
                cmdBd.ExecmdProc("PPDelEstagios", lblCodEstagio.Text);
                if (Clmsg.exibResut(cmdBd.SError, false))
                {
                    regMenu("DEL ESTAGIOS");
                    // Removes the row from the local list instead of reloading the stages from the
                    // database.
                    bdsEstagios.RemoveCurrent();
                }
            }
        }

        /// <summary>
        /// Wired to key presses in both text boxes and to mouse clicks on the checkbox, so any edit
        /// enables Save.
        /// </summary>
        private void Campo_Changed(object sender, EventArgs e)
        {
            btnAltE.Enabled = true;
        }
    }
}
