/*
 * Maintains the stage-to-group pairs of one ring. Load binds the ring grid and puts the current
 * ring's CodAnel into lblIDAnel. Each change of that label reloads the ring's stages and groups
 * into the two combos and its pairs into dtgEstGrupos. The combos list stages and groups, but
 * their Text is bound to the current pair, so picking an entry edits that row. Button states carry
 * the mode: btnAddEG disabled means a new row is pending, and btnAltEG enabled means unsaved
 * changes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ProgramadorBBB
{
    public partial class FrmEstagiosGrupos : Form
    {
        public ClassDados.ClasseDml cmdBd;
        ClassGenerica.RotinasFormWindows cmfw = new ClassGenerica.RotinasFormWindows();
        Messagens.ClsMessagens Clmsg = new Messagens.ClsMessagens();
        BindingSource bdsAneis = new BindingSource();
        BindingSource bdsEsta = new BindingSource();
        BindingSource bdsGrupos = new BindingSource();
        /// <summary>
        /// Holds the current ring's pairs, and its current row feeds lblCodEstagioGrupo and both
        /// combo texts.
        /// </summary>
        BindingSource bdsEstGrupos = new BindingSource();

        public FrmEstagiosGrupos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Nothing is caught here, so an exception from Excsel, or from a result with no tables,
        /// reaches the caller.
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
        /// The combo lists are attached before their Text is bound to the pair rows. The final call
        /// loads stages, groups and pairs for the ring already current.
        /// </summary>
        private void FrmContrAneis_Load(object sender, EventArgs e)
        {
            dtgAneis.DefaultCellStyle.ForeColor = Color.Black; dtgEstGrupos.DefaultCellStyle.ForeColor = Color.Black;
            updatBds(ref bdsAneis, "PPSelAneis", lblId.Text);
            cmfw.CriaGrid(ref dtgAneis, "Anel", "IDAnel", 50);
            cmfw.CriaGrid(ref dtgAneis, "Localizacao", "Localizacao", 250);
            cmfw.CriaGrid(ref dtgAneis, "CLAInter", "CLAIntersecao", 100);
            cmfw.setLista(ref lblIDAnel, "Text", ref bdsAneis, "CodAnel");
            dtgAneis.AutoGenerateColumns = false;
            dtgAneis.DataSource = bdsAneis;

            cboEstagio.DataSource = bdsEsta;
            cboEstagio.DisplayMember = "IDEstagio"; cboEstagio.ValueMember = "CodEstagio";
            cboGrupo.DataSource = bdsGrupos;
            cboGrupo.DisplayMember = "IDComponente"; cboGrupo.ValueMember = "CodGrupo";
            cmfw.CriaGrid(ref dtgEstGrupos, "Estagio", "IDEstagio", 80);
            cmfw.CriaGrid(ref dtgEstGrupos, "Grupo", "IDComponente", 80);
            cmfw.setLista(ref lblCodEstagioGrupo, "Text", ref bdsEstGrupos, "CodEstagioGrupo");
            cmfw.setLista(ref cboEstagio, "Text", ref bdsEstGrupos, "IDEstagio");
            cmfw.setLista(ref cboGrupo, "Text", ref bdsEstGrupos, "IDComponente");
            dtgEstGrupos.AutoGenerateColumns = false;
            dtgEstGrupos.DataSource = bdsEstGrupos;
            lblIDAnel_TextChanged(sender, e);
        }

        private void lblIDAnel_TextChanged(object sender, EventArgs e)
        {
            // All three lists use the same ring argument. The leading "0" turns an empty label
            // into 0 and ring "3" into 03.
            updatBds(ref bdsEsta, "PPSelEstagios", "0" + lblIDAnel.Text);
            updatBds(ref bdsGrupos, "PPSelGrupos", "0" + lblIDAnel.Text);
            updatBds(ref bdsEstGrupos, "PPSelEstagioGrupos", "0" + lblIDAnel.Text);
        }

        private void btnAddEG_Click(object sender, EventArgs e)
        {
            // Disabling both grids keeps the new row current until it is saved or cancelled. The
            // disabled btnAddEG is what btnAltEG_Click reads as a new row.
            bdsEstGrupos.AddNew();
            bdsEstGrupos.Position = bdsEstGrupos.Count - 1; // Mono keeps the old row current after AddNew
            btnAltEG.Enabled = true; btnAddEG.Enabled = false; dtgEstGrupos.Enabled = false; dtgAneis.Enabled = false;
            cboEstagio.Focus();
        }

        private void btnAltEG_Click(object sender, EventArgs e)
        {
            // Both combos need a selected item and non-empty text before anything is sent.
            if (cboEstagio.SelectedValue == null || cboEstagio.Text == "") { Clmsg.frmA.sMsg = "Selecione Estágio!"; cboEstagio.Focus(); return; }
            if (cboGrupo.SelectedValue == null || cboGrupo.Text == "") { Clmsg.frmA.sMsg = "Selecione um Grupo!"; cboGrupo.Focus(); return; }
            // Single quotes are doubled inside the quoted texts; stage E1 and group G2 give
            // 'E1','G2'.
            string sPar = "'" + cboEstagio.Text.Replace("'", "''") + "','" + cboGrupo.Text.Replace("'", "''") + "'";
            bool bNovo = !btnAddEG.Enabled;
            // New rows are inserted under the ring id. Existing ones are updated through the pair
            // code bound into lblCodEstagioGrupo.
            if (bNovo) cmdBd.ExecmdProc("PPInsEstagioGruposXML", lblIDAnel.Text + "," + sPar);
            else cmdBd.ExecmdProc("PPUpdEstagioGrupos", lblCodEstagioGrupo.Text + "," + sPar);
            // Only on success does the form leave edit mode and reload the pairs, replacing the
            // local row with stored ones.
            if (Clmsg.exibResut(cmdBd.SError, bNovo))
            {
                btnAddEG.Enabled = true; btnAltEG.Enabled = false; dtgEstGrupos.Enabled = true; dtgAneis.Enabled = true;
                updatBds(ref bdsEstGrupos, "PPSelEstagioGrupos", "0" + lblIDAnel.Text);
            }
        }

        private void btnDelEG_Click(object sender, EventArgs e)
        {
            // While changes are pending, Del acts as cancel: CancelEdit drops the unsaved row or
            // edit, and the normal button and grid states return.
            if (btnAltEG.Enabled)
            {
                bdsEstGrupos.CancelEdit(); btnAddEG.Enabled = true; btnAltEG.Enabled = false; dtgEstGrupos.Enabled = true; dtgAneis.Enabled = true;
                return;
            }
            Clmsg.frmP.sMsg = "Confirma Exclusão??";
            // After confirmation, the current pair is deleted by its code. On success it is
            // removed from the list locally instead of reloading.
            if (Clmsg.frmP.bConf)
            {
                cmdBd.ExecmdProc("PPDelEstagioGrupos", lblCodEstagioGrupo.Text);
                if (Clmsg.exibResut(cmdBd.SError, false))
                    bdsEstGrupos.RemoveCurrent();
            }
        }

        private void Campo_Changed(object sender, EventArgs e)
        {
            // Any committed combo choice marks the current row as changed.
            btnAltEG.Enabled = true;
            ComboBox cbo = (ComboBox)sender;
            cbo.Text = cbo.GetItemText(cbo.SelectedItem); // Mono leaves a new row's empty text when the item already selected is picked
        }
    }
}
