/*
 * Edits the groups of whichever ring is current in the upper grid. bdsAneis holds the rings from
 * PPSelAneis, and setLista ties its CodAnel to the hidden lblIDAnel, whose TextChanged reloads
 * bdsGrupos through PPSelGrupos. The group columns are tied to the editing fields the same way.
 * Add appends a blank row and locks both grids until Salvar or Del ends the edit. While the edit
 * is open, a disabled btnAddG marks the save as an insert, and each successful save or delete is
 * logged through regMenu.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ProgramadorBBB
{
    public partial class FrmAneisGrupos : Form
    {
        public ClassDados.ClasseDml cmdBd;
        public string sCodUsuario = "0";
        ClassGenerica.RotinasFormWindows cmfw = new ClassGenerica.RotinasFormWindows();
        Messagens.ClsMessagens Clmsg = new Messagens.ClsMessagens();
        BindingSource bdsAneis = new BindingSource();
        BindingSource bdsGrupos = new BindingSource();

        public FrmAneisGrupos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs sProc with sParam and binds the first result table. On error it shows SError unless
        /// bWeb is set, then returns false and leaves the old list bound.
        /// </summary>
        public bool updatBds(ref BindingSource binds, string sProc, string sParam)
        {
            DataSet ds = cmdBd.Excsel(sProc, sParam);
            if (cmdBd.SError != null) { if (!cmdBd.bWeb) MessageBox.Show(cmdBd.SError, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }
            binds.Position = 0; // Mono keeps a position past the end of a shorter list
            binds.DataSource = ds;
            binds.DataMember = ds.Tables[0].TableName;
            return true;
        }

        /// <summary>
        /// Sends an audit record with the form id, the user code, sMsg in single quotes and 'AS' as
        /// the last argument.
        /// </summary>
        void regMenu(string sMsg)
        {
            cmdBd.ExecmdProc("PPRegAuditoriaComandoCental", lblId.Text + "," + sCodUsuario + ",'" + sMsg + "', 'AS'");
        }

        private void FrmContrAneis_Load(object sender, EventArgs e)
        {
            dtgAneis.DefaultCellStyle.ForeColor = Color.Black; dtgGrupos.DefaultCellStyle.ForeColor = Color.Black;
            // Rings load first, so lblIDAnel already holds a value when the groups are queried
            // below.
            updatBds(ref bdsAneis, "PPSelAneis", lblId.Text);
            cmfw.CriaGrid(ref dtgAneis, "Anel", "IDAnel", 50);
            cmfw.CriaGrid(ref dtgAneis, "Localizacao", "Localizacao", 250);
            cmfw.CriaGrid(ref dtgAneis, "CLAInter", "CLAIntersecao", 100);
            cmfw.setLista(ref lblIDAnel, "Text", ref bdsAneis, "CodAnel");
            dtgAneis.AutoGenerateColumns = false;
            dtgAneis.DataSource = bdsAneis;

            // The leading "0" keeps the parameter numeric when lblIDAnel is empty. For example, ""
            // becomes "0" and "5" becomes "05".
            updatBds(ref bdsGrupos, "PPSelGrupos", "0" + lblIDAnel.Text);
            cmfw.CriaGrid(ref dtgGrupos, "Grupo", "IDComponente", 60);
            cmfw.CriaGrid(ref dtgGrupos, "Tipo", "DomTipo", 50);
            cmfw.CriaGrid(ref dtgGrupos, "TVS", "TVS", 50, DataGridViewContentAlignment.MiddleRight);
            cmfw.CriaGrid(ref dtgGrupos, "AIFRA", "AIFRA", 60, false);
            cmfw.CriaGrid(ref dtgGrupos, "Pisca", "DomPiscante", 60, false);
            cmfw.setLista(ref lblCodGrupo, "Text", ref bdsGrupos, "CodGrupo");
            cmfw.setLista(ref IDComponente, "Text", ref bdsGrupos, "IDComponente");
            cmfw.setLista(ref cboDomTipo, "Text", ref bdsGrupos, "DomTipo");
            cmfw.setLista(ref TVS, "Text", ref bdsGrupos, "TVS");
            cmfw.setLista(ref AIFRA, "Text", ref bdsGrupos, "AIFRA");
            cmfw.setLista(ref DomPiscante, "Text", ref bdsGrupos, "DomPiscante");
            dtgGrupos.AutoGenerateColumns = false;
            dtgGrupos.DataSource = bdsGrupos;
        }

        private void lblIDAnel_TextChanged(object sender, EventArgs e)
        {
            updatBds(ref bdsGrupos, "PPSelGrupos", "0" + lblIDAnel.Text);
        }

        /// <summary>
        /// Both hidden labels share this handler, so both checkboxes refresh whichever label
        /// changed. Empty text or "False" unchecks a box, and any other text, such as "True",
        /// checks it.
        /// </summary>
        private void DomPiscante_TextChanged(object sender, EventArgs e)
        {
            ckPiscante.Checked = DomPiscante.Text != "" && DomPiscante.Text != "False";
            ckAIFRA.Checked = AIFRA.Text != "" && AIFRA.Text != "False";
        }

        private void btnAddG_Click(object sender, EventArgs e)
        {
            bdsGrupos.AddNew();
            bdsGrupos.Position = bdsGrupos.Count - 1; // Mono keeps the old row current after AddNew
            // Locking the grids keeps the new row current while it is filled in.
            btnAltG.Enabled = true; btnAddG.Enabled = false; dtgGrupos.Enabled = false; dtgAneis.Enabled = false;
            IDComponente.Focus();
        }

        private void btnAltG_Click(object sender, EventArgs e)
        {
            int iTVS;
            // The checks run in field order and stop at the first failure, focusing that field. A
            // TVS of "12" passes, while "" or "1a" fails.
            if (IDComponente.Text.Trim() == "") { Clmsg.frmA.sMsg = "Selecione um Grupo!"; IDComponente.Focus(); return; }
            if (cboDomTipo.Text != "GV" && cboDomTipo.Text != "GP") { Clmsg.frmA.sMsg = "Selecione um Item!"; cboDomTipo.Focus(); return; }
            if (!int.TryParse(TVS.Text, out iTVS)) { Clmsg.frmA.sMsg = "Informe o TVS!"; TVS.Focus(); return; }
            // Quotes in the group id are doubled, and the booleans are sent as True or False, for
            // example 'A1','GV','12','True','False'.
            string sPar = "'" + IDComponente.Text.Replace("'", "''") + "','" + cboDomTipo.Text + "','" + iTVS + "','" + ckAIFRA.Checked + "','" + ckPiscante.Checked + "'";
            bool bNovo = !btnAddG.Enabled;
            // An insert is keyed by the ring id and an update by the group code, and both are
            // followed by the same field list.
            if (bNovo) cmdBd.ExecmdProc("PPInsGruposXML", lblIDAnel.Text + "," + sPar);
            else cmdBd.ExecmdProc("PPUpdGrupos", lblCodGrupo.Text + "," + sPar);
            // The buttons are reset and the list reloaded only on success, so a failed save stays
            // in edit mode.
            if (Clmsg.exibResut(cmdBd.SError, bNovo))
            {
                regMenu("CAD GRUPOS");
                btnAddG.Enabled = true; btnAltG.Enabled = false; dtgGrupos.Enabled = true; dtgAneis.Enabled = true;
                updatBds(ref bdsGrupos, "PPSelGrupos", "0" + lblIDAnel.Text);
            }
        }

        private void btnDelG_Click(object sender, EventArgs e)
        {
            // During an edit, Del discards the pending change instead of deleting anything.
            if (btnAltG.Enabled)
            {
                bdsGrupos.CancelEdit(); btnAddG.Enabled = true; btnAltG.Enabled = false; dtgGrupos.Enabled = true; dtgAneis.Enabled = true;
                return;
            }
            Clmsg.frmP.sMsg = "Confirma Exclusão??";
            // Deletes by lblCodGrupo only when bConf is true, then removes the row locally without
            // reloading the list.
            if (Clmsg.frmP.bConf)
            {
                cmdBd.ExecmdProc("PPDelGrupos", lblCodGrupo.Text);
                if (Clmsg.exibResut(cmdBd.SError, false))
                {
                    regMenu("DEL GRUPOS");
                    bdsGrupos.RemoveCurrent();
                }
            }
        }

        /// <summary>
        /// Key presses, clicks and combo commits on any field enable Salvar, which updates the
        /// current group unless Add started the edit.
        /// </summary>
        private void Campo_Changed(object sender, EventArgs e)
        {
            btnAltG.Enabled = true;
        }
    }
}
