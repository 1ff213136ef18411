/*
 * Maintains the plans of a controller's rings through a chain of bound lists, and lets the user
 * insert, update and delete plans and plan stages and switch plan groups on or off, all through
 * stored procedures. Each list is loaded by updatBds, and its key column is bound to a hidden
 * label whose TextChanged handler reloads the lists below it. So a new ring row reloads plans and
 * stages, and a new plan row reloads plan stages and groups. The Add, Alt and Del buttons share
 * one enable-state protocol: a disabled Add button marks an insert in progress, and an enabled Alt
 * button marks unsaved edits. bEspecial decides whether the form shows only the special plan ids
 * or only the other plans.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ProgramadorBBB
{
    public partial class FrmAneisPlanos : Form
    {
        /// <summary>
        /// Every load and handler uses this to run procedures, so the caller must set it before the
        /// form loads.
        /// </summary>
        public ClassDados.ClasseDml cmdBd;
        ClassGenerica.RotinasFormWindows cmfw = new ClassGenerica.RotinasFormWindows();
        Messagens.ClsMessagens Clmsg = new Messagens.ClsMessagens();
        BindingSource bdsAneis = new BindingSource();
        BindingSource bdsPlanos = new BindingSource();
        BindingSource bdsEsta = new BindingSource();
        BindingSource bdsPlanoEstagio = new BindingSource();
        BindingSource bdsPlanoGrupos = new BindingSource();
        /// <summary>
        /// Sent as the last parameter of plan inserts and updates.
        /// </summary>
        public string sCodUsuario = "0";
        // Planos Especiais: the plan ids the engine treats apart (PN97 priority, PN98/PN99 forced).
        protected bool bEspecial = false;
        /// <summary>
        /// Kept in SQL quoted-list form so the same text serves as the body of the filter's in/not
        /// in clause and as the set searched by the plan-id check in btnAltP_Click.
        /// </summary>
        const string sEspeciais = "'PN97','PN98','PN99'";

        public FrmAneisPlanos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the select procedure and, only when cmdBd.SError is null, rebinds binds to the
        /// first table of the result. The reset of Position to 0 means callers that want to keep
        /// the selected row must save and restore it, as btnAltG_Click does. On an error it shows
        /// the message unless cmdBd.bWeb is set, and it returns false, as it also does when an
        /// exception is thrown.
        /// </summary>
        public bool updatBds(ref System.Windows.Forms.BindingSource binds, string sProc, string sParam)
        {
            try
            {
                DataSet tab = cmdBd.Excsel(sProc, sParam);
                if (cmdBd.SError == null)
                {
                    binds.Position = 0; // Mono keeps a position past the end of a shorter list
                    binds.DataSource = tab;
                    binds.DataMember = tab.Tables[0].TableName;
                    return true;
                }
                else
                {
                    if (!cmdBd.bWeb) MessageBox.Show(cmdBd.SError, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch (Exception ex)
            {
                string x = ex.Message; return false;
            }
        }

        private void FrmAneisPlanos_Load(object sender, EventArgs e)
        {
            dtgAneis.DefaultCellStyle.ForeColor = Color.Black; dtgPlanos.DefaultCellStyle.ForeColor = Color.Black;
            dtgPlanoEstagio.DefaultCellStyle.ForeColor = Color.Black; dtgPlanoGrupos.DefaultCellStyle.ForeColor = Color.Black;

            // lblId.Text carries the controller key. Binding lblIDAnel to CodAnel on the next
            // lines is what drives the ring-to-plan cascade.
            updatBds(ref bdsAneis, "PPSelAneis", lblId.Text);
            cmfw.CriaGrid(ref dtgAneis, "Anel", "IDAnel", 50);
            cmfw.CriaGrid(ref dtgAneis, "Localizacao", "Localizacao", 150);
            cmfw.CriaGrid(ref dtgAneis, "CLAInter", "CLAIntersecao", 80);
            cmfw.setLista(ref lblIDAnel, "Text", ref bdsAneis, "CodAnel");
            dtgAneis.AutoGenerateColumns = false;
            dtgAneis.DataSource = bdsAneis;

            updatBds(ref bdsPlanos, "PPSelPlanos", lblIDAnel.Text);
            // Shows only PN97/PN98/PN99 on the special screen and hides them on the normal one.
            bdsPlanos.Filter = "IDPlano " + (bEspecial ? "in" : "not in") + " (" + sEspeciais + ")";
            cmfw.CriaGrid(ref dtgPlanos, "Plano", "IDPlano", 55);
            cmfw.CriaGrid(ref dtgPlanos, "Modo", "DomModo", 55);
            cmfw.CriaGrid(ref dtgPlanos, "Ciclo", "NumCiclo", 50, DataGridViewContentAlignment.MiddleRight);
            cmfw.CriaGrid(ref dtgPlanos, "Defas", "NumDefasagem", 50, DataGridViewContentAlignment.MiddleRight);
            cmfw.CriaGrid(ref dtgPlanos, "TbEV", "TbEntreVerdes", 45, DataGridViewContentAlignment.MiddleCenter);
            cmfw.setLista(ref lblCodPlano, "Text", ref bdsPlanos, "CodPlano");
            cmfw.setLista(ref txtIDPlano, "Text", ref bdsPlanos, "IDPlano");
            cmfw.setLista(ref cboModo, "Text", ref bdsPlanos, "DomModo");
            cmfw.setLista(ref txtNumCiclo, "Text", ref bdsPlanos, "NumCiclo");
            cmfw.setLista(ref txtNumDefasagem, "Text", ref bdsPlanos, "NumDefasagem");
            cmfw.setLista(ref cboTbEntreVerdes, "Text", ref bdsPlanos, "TbEntreVerdes");
            dtgPlanos.AutoGenerateColumns = false;
            dtgPlanos.DataSource = bdsPlanos;

            updatBds(ref bdsEsta, "PPSelEstagios", lblIDAnel.Text);
            // The combo lists the ring's stages, showing IDEstagio and carrying CodEstagio as
            // SelectedValue, which btnAltPE_Click sends as the stage key.
            CboEstagio.DataSource = bdsEsta;
            CboEstagio.DisplayMember = "IDEstagio";
            CboEstagio.ValueMember = "CodEstagio";

            // Prefixing "0" keeps the parameter numeric when no plan is selected: an empty label
            // gives "0", and a code of 12 gives "012", which is still 12.
            updatBds(ref bdsPlanoEstagio, "PPSelPlanoEstagio", "0" + lblCodPlano.Text);
            cmfw.CriaGrid(ref dtgPlanoEstagio, "Seq", "NumSeq", 40, DataGridViewContentAlignment.MiddleCenter);
            cmfw.CriaGrid(ref dtgPlanoEstagio, "Estagio", "IDEstagio", 55);
            cmfw.CriaGrid(ref dtgPlanoEstagio, "Verde", "TempoVD", 50, DataGridViewContentAlignment.MiddleRight);
            cmfw.CriaGrid(ref dtgPlanoEstagio, "ETV", "TempoETV", 40, DataGridViewContentAlignment.MiddleRight);
            cmfw.CriaGrid(ref dtgPlanoEstagio, "Min", "TempoMinVd", 40, DataGridViewContentAlignment.MiddleRight);
            cmfw.CriaGrid(ref dtgPlanoEstagio, "Max", "TempoMaxVd", 40, DataGridViewContentAlignment.MiddleRight);
            cmfw.CriaGrid(ref dtgPlanoEstagio, "Inc", "TempoIncVd", 40, DataGridViewContentAlignment.MiddleRight);
            cmfw.CriaGrid(ref dtgPlanoEstagio, "Disp", "DomDispensavel", 45, false);
            cmfw.CriaGrid(ref dtgPlanoEstagio, "Alt", "DomEstagioAlter", 35, DataGridViewContentAlignment.MiddleCenter);
            cmfw.setLista(ref lblCodPlanoEstagio, "Text", ref bdsPlanoEstagio, "CodPlanoEstagio");
            // Binds the combo's text to the stage of the current plan-stage row, so moving through
            // that grid changes the shown stage.
            cmfw.setLista(ref CboEstagio, "Text", ref bdsPlanoEstagio, "IDEstagio");
            cmfw.setLista(ref txtNumSeq, "Text", ref bdsPlanoEstagio, "NumSeq");
            cmfw.setLista(ref txtTempoVD, "Text", ref bdsPlanoEstagio, "TempoVD");
            cmfw.setLista(ref txtTempoETV, "Text", ref bdsPlanoEstagio, "TempoETV");
            cmfw.setLista(ref txtTempoMinVd, "Text", ref bdsPlanoEstagio, "TempoMinVd");
            cmfw.setLista(ref txtTempoMaxVd, "Text", ref bdsPlanoEstagio, "TempoMaxVd");
            cmfw.setLista(ref txtTempoIncVd, "Text", ref bdsPlanoEstagio, "TempoIncVd");
            // DomDispensavel is a bound text whose TextChanged handler mirrors the value into
            // ckDispensavel.
            cmfw.setLista(ref DomDispensavel, "Text", ref bdsPlanoEstagio, "DomDispensavel");
            cmfw.setLista(ref cboEstagioAlter, "Text", ref bdsPlanoEstagio, "DomEstagioAlter");
            dtgPlanoEstagio.AutoGenerateColumns = false;
            dtgPlanoEstagio.DataSource = bdsPlanoEstagio;

            updatBds(ref bdsPlanoGrupos, "PPSelPlanoGrupos", "0" + lblCodPlano.Text);
            cmfw.CriaGrid(ref dtgPlanoGrupos, "Grupo", "IDComponente", 60);
            cmfw.CriaGrid(ref dtgPlanoGrupos, "Tipo", "DomTipo", 40, DataGridViewContentAlignment.MiddleCenter);
            cmfw.CriaGrid(ref dtgPlanoGrupos, "Ativo", "DomAtivo", 45, false);
            // lblCodGrupo and DomAtivo follow the current group row, and btnAltG_Click and
            // DomAtivo_TextChanged depend on them.
            cmfw.setLista(ref lblCodGrupo, "Text", ref bdsPlanoGrupos, "CodGrupo");
            cmfw.setLista(ref DomAtivo, "Text", ref bdsPlanoGrupos, "DomAtivo");
            dtgPlanoGrupos.AutoGenerateColumns = false;
            dtgPlanoGrupos.DataSource = bdsPlanoGrupos;
        }

        /// <summary>
        /// Each handler below reloads the child lists when the bound key label changes, and this is
        /// how the cascade runs at run time.
        /// </summary>
        private void lblId_TextChanged(object sender, EventArgs e)
        {
            updatBds(ref bdsAneis, "PPSelAneis", lblId.Text);
        }

        private void lblIDAnel_TextChanged(object sender, EventArgs e)
        {
            updatBds(ref bdsPlanos, "PPSelPlanos", lblIDAnel.Text);
            updatBds(ref bdsEsta, "PPSelEstagios", lblIDAnel.Text);
        }

        private void lblCodPlano_TextChanged(object sender, EventArgs e)
        {
            updatBds(ref bdsPlanoEstagio, "PPSelPlanoEstagio", "0" + lblCodPlano.Text);
            updatBds(ref bdsPlanoGrupos, "PPSelPlanoGrupos", "0" + lblCodPlano.Text);
        }

        /// <summary>
        /// Returns true for an empty string. Callers rely on this, and the "0" they prepend turns
        /// empty fields into 0.
        /// </summary>
        private static bool SomenteDigitos(string texto)
        {
            foreach (char ch in texto)
                if (ch < '0' || ch > '9') return false;
            return true;
        }

        /// <summary>
        /// Adding locks both the plan grid and the ring grid, so the current ring cannot change
        /// while the new row is pending. The disabled Add button is the flag that btnAltP_Click and
        /// btnDelP_Click read as insert mode.
        /// </summary>
        private void btnAddP_Click(object sender, EventArgs e)
        {
            bdsPlanos.AddNew();
            btnAltP.Enabled = true; btnAddP.Enabled = false; dtgPlanos.Enabled = false; dtgAneis.Enabled = false;
            txtIDPlano.Focus();
        }

        private void btnAltP_Click(object sender, EventArgs e)
        {
            string sPlano = txtIDPlano.Text.Trim().ToUpper();
            // The check accepts an id only when its membership in the special list matches the
            // screen. On the normal screen "PN97" fails, because true != false. On the special
            // screen "PN01" fails, because false != true. The quotes around sPlano stop a partial
            // id such as "PN9" from matching.
            if (sPlano == "" || sEspeciais.Contains("'" + sPlano + "'") != bEspecial) { Clmsg.frmA.sMsg = "Plano Inválido!"; txtIDPlano.Focus(); return; }
            if (cboModo.Text == "") { Clmsg.frmA.sMsg = "Selecione o Modo!"; cboModo.Focus(); return; }
            // Ciclo, Defasagem and the transition-table fields may be empty but not non-numeric,
            // and an empty value is sent as 0.
            if (!SomenteDigitos(txtNumCiclo.Text) || !SomenteDigitos(txtNumDefasagem.Text) || !SomenteDigitos(cboTbEntreVerdes.Text))
            { Clmsg.frmA.sMsg = "Informe Ciclo/Defasagem!"; txtNumCiclo.Focus(); return; }

            // Text values have single quotes doubled, and numbers are sent with a leading "0" so
            // that empty input becomes 0.
            string sPar = "'" + sPlano.Replace("'", "''") + "','" + cboModo.Text.Replace("'", "''") + "',0" + txtNumCiclo.Text + ",0" + txtNumDefasagem.Text + ",0" + cboTbEntreVerdes.Text + "," + sCodUsuario;
            // Insert mode, entered from btnAddP_Click. The insert is keyed by the ring code, while
            // an update is keyed by the plan code.
            if (btnAddP.Enabled == false)
            {
                cmdBd.ExecmdProc("PPInsPlanos", lblIDAnel.Text + "," + sPar);
                // Only when exibResut returns true are the grids unlocked and the list reloaded.
                // Otherwise the form stays in insert mode and the user can correct the input and
                // retry.
                if (Clmsg.exibResut(cmdBd.SError, true))
                {
                    btnAddP.Enabled = true; dtgPlanos.Enabled = true; dtgAneis.Enabled = true; btnAltP.Enabled = false;
                    updatBds(ref bdsPlanos, "PPSelPlanos", lblIDAnel.Text);
                }
            }
            else
            {
                // The update needs explicit confirmation, and declining rolls back the bound
                // edits.
                Clmsg.frmP.sMsg = "Confirma Alteração??";
                if (Clmsg.frmP.bConf)
                {
                    cmdBd.ExecmdProc("PPUpdPlanos", lblCodPlano.Text + "," + sPar);
                    if (Clmsg.exibResut(cmdBd.SError, false))
                    {
                        btnAltP.Enabled = false;
                        updatBds(ref bdsPlanos, "PPSelPlanos", lblIDAnel.Text);
                    }
                }
                else
                {
                    bdsPlanos.CancelEdit(); btnAltP.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The branches are checked in order. Pending edits are discarded first, then a pending new
        /// row is removed without touching the database, and only in the idle state is a confirmed
        /// delete of the current plan sent.
        /// </summary>
        private void btnDelP_Click(object sender, EventArgs e)
        {
            if (btnAltP.Enabled)
            {
                bdsPlanos.CancelEdit(); btnAddP.Enabled = true; dtgPlanos.Enabled = true; dtgAneis.Enabled = true; btnAltP.Enabled = false;
            }
            else if (btnAddP.Enabled == false)
            {
                bdsPlanos.RemoveCurrent(); btnAddP.Enabled = true; dtgPlanos.Enabled = true; dtgAneis.Enabled = true;
            }
            else
            {
                Clmsg.frmP.sMsg = "Confirma Exclusão??";
                if (Clmsg.frmP.bConf)
                {
                    cmdBd.ExecmdProc("PPDelPlanos", lblCodPlano.Text);
                    if (Clmsg.exibResut(cmdBd.SError, false))
                        updatBds(ref bdsPlanos, "PPSelPlanos", lblIDAnel.Text);
                }
            }
        }

        private void btnAddPE_Click(object sender, EventArgs e)
        {
            if (lblCodPlano.Text == "") { Clmsg.frmA.sMsg = "Selecione um Plano!"; return; }
            bdsPlanoEstagio.AddNew();
            // Proposes the next sequence number. AddNew has already added the row, so with 3
            // existing stages Count is 4 and NumSeq becomes "4".
            txtNumSeq.Text = (bdsPlanoEstagio.Count).ToString();
            btnAltPE.Enabled = true; btnAddPE.Enabled = false; dtgPlanoEstagio.Enabled = false; dtgPlanos.Enabled = false;
            CboEstagio.Focus();
        }

        private void btnAltPE_Click(object sender, EventArgs e)
        {
            if (CboEstagio.SelectedValue == null || CboEstagio.Text == "") { Clmsg.frmA.sMsg = "Selecione Estágio!"; CboEstagio.Focus(); return; }
            // Sequence and green time are required. All six time fields are checked in one call by
            // joining them, so a non-digit in any of them fails, while the optional ones may be
            // empty and are sent as 0.
            if (txtNumSeq.Text == "" || txtTempoVD.Text == "" || !SomenteDigitos(txtNumSeq.Text + txtTempoVD.Text + txtTempoETV.Text + txtTempoMinVd.Text + txtTempoMaxVd.Text + txtTempoIncVd.Text))
            { Clmsg.frmA.sMsg = "Informe os Tempos!"; txtTempoVD.Focus(); return; }

            // SelectedValue is the stage's CodEstagio. Dispensavel is sent as the quoted text
            // 'true' or 'false', taken from the checkbox and not from the bound DomDispensavel
            // text.
            string sPar = CboEstagio.SelectedValue + ",0" + txtNumSeq.Text + ",0" + txtTempoVD.Text + ",0" + txtTempoETV.Text + ",0" + txtTempoMinVd.Text + ",0" + txtTempoMaxVd.Text + ",0" + txtTempoIncVd.Text +
                ",'" + (ckDispensavel.Checked ? "true" : "false") + "','" + cboEstagioAlter.Text.Replace("'", "''") + "'";
            // Insert mode, keyed by the plan code. An update is keyed by the plan-stage code.
            if (btnAddPE.Enabled == false)
            {
                cmdBd.ExecmdProc("PPInsPlanoEstagio", lblCodPlano.Text + "," + sPar);
                if (Clmsg.exibResut(cmdBd.SError, true))
                {
                    btnAddPE.Enabled = true; dtgPlanoEstagio.Enabled = true; dtgPlanos.Enabled = true; btnAltPE.Enabled = false;
                    updatBds(ref bdsPlanoEstagio, "PPSelPlanoEstagio", "0" + lblCodPlano.Text);
                }
            }
            else
            {
                Clmsg.frmP.sMsg = "Confirma Alteração??";
                if (Clmsg.frmP.bConf)
                {
                    cmdBd.ExecmdProc("PPUpdPlanoEstagio", lblCodPlanoEstagio.Text + "," + sPar);
                    if (Clmsg.exibResut(cmdBd.SError, false))
                    {
                        btnAltPE.Enabled = false;
                        updatBds(ref bdsPlanoEstagio, "PPSelPlanoEstagio", "0" + lblCodPlano.Text);
                    }
                }
                else
                {
                    bdsPlanoEstagio.CancelEdit(); btnAltPE.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Follows the same three-state order as btnDelP_Click, applied to the plan-stage list.
        /// </summary>
        private void btnDelPE_Click(object sender, EventArgs e)
        {
            if (btnAltPE.Enabled)
            {
                bdsPlanoEstagio.CancelEdit(); btnAddPE.Enabled = true; dtgPlanoEstagio.Enabled = true; dtgPlanos.Enabled = true; btnAltPE.Enabled = false;
            }
            else if (btnAddPE.Enabled == false)
            {
                bdsPlanoEstagio.RemoveCurrent(); btnAddPE.Enabled = true; dtgPlanoEstagio.Enabled = true; dtgPlanos.Enabled = true;
            }
            else
            {
                Clmsg.frmP.sMsg = "Confirma Exclusão??";
                if (Clmsg.frmP.bConf)
                {
                    cmdBd.ExecmdProc("PPDelPlanoEstagio", lblCodPlanoEstagio.Text);
                    if (Clmsg.exibResut(cmdBd.SError, false))
                        updatBds(ref bdsPlanoEstagio, "PPSelPlanoEstagio", "0" + lblCodPlano.Text);
                }
            }
        }

        private void btnAltG_Click(object sender, EventArgs e)
        {
            // Both a plan and a group row must be selected. The update sends only the Ativo flag,
            // as 'true' or 'false'.
            if (lblCodPlano.Text == "" || lblCodGrupo.Text == "") { Clmsg.frmA.sMsg = "Selecione um Grupo!"; return; }
            cmdBd.ExecmdProc("PPUpdPlanoGrupos", lblCodPlano.Text + "," + lblCodGrupo.Text + ",'" + (ckAtivo.Checked ? "true" : "false") + "'");
            if (Clmsg.exibResut(cmdBd.SError, false))
            {
                btnAltG.Enabled = false;
                // updatBds moves to the first row, so the position is saved and restored to keep
                // the user on the group just changed.
                int iPos = bdsPlanoGrupos.Position;
                updatBds(ref bdsPlanoGrupos, "PPSelPlanoGrupos", "0" + lblCodPlano.Text);
                bdsPlanoGrupos.Position = iPos;
            }
        }

        private void DomDispensavel_TextChanged(object sender, EventArgs e)
        {
            // Compares the text trimmed and lower-cased, so values such as "True" or " true "
            // check the box and any other value clears it.
            ckDispensavel.Checked = DomDispensavel.Text.Trim().ToLower() == "true";
        }

        private void DomAtivo_TextChanged(object sender, EventArgs e)
        {
            ckAtivo.Checked = DomAtivo.Text.Trim().ToLower() == "true";
            // Changing rows rewrites the bound DomAtivo text, so the save button is turned off
            // until ckAtivo is clicked again.
            btnAltG.Enabled = false;
        }

        /// <summary>
        /// These key and mouse handlers enable the matching save button. An enabled save button is
        /// also the marker the delete handlers read as "edits pending".
        /// </summary>
        private void Plano_KeyPress(object sender, KeyPressEventArgs e)
        {
            btnAltP.Enabled = true;
        }

        private void Estagio_KeyPress(object sender, KeyPressEventArgs e)
        {
            btnAltPE.Enabled = true;
        }

        private void Estagio_MouseClick(object sender, MouseEventArgs e)
        {
            btnAltPE.Enabled = true;
        }

        private void cboModo_MouseClick(object sender, MouseEventArgs e)
        {
            btnAltP.Enabled = true;
        }

        private void ckAtivo_MouseClick(object sender, MouseEventArgs e)
        {
            btnAltG.Enabled = true;
        }
    }
}
