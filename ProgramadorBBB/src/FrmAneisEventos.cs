/*
 * Shows the Aneis of the controller whose code is in lblId, then the plans and time-table events
 * of the selected anel, and lets the user add, change and delete events. updatBds fills each
 * BindingSource from a stored procedure through cmdBd. Labels bound to those sources act as
 * triggers: a new lblId text reloads the Aneis, and a new lblIDAnel text reloads plans and events.
 * The edit mode lives in button states: btnAddE disabled means a new row is being inserted, and
 * btnAltE enabled means changes are waiting to be saved. cmdBd must be assigned before the form
 * loads, because the Load handler queries through it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ProgramadorBBB
{
    public partial class FrmAneisEventos : Form
    {
        /// <summary>
        /// Database gateway supplied by the caller; updatBds reads its Excsel, SError and bWeb
        /// members, and the buttons call ExecmdProc.
        /// </summary>
        public ClassDados.ClasseDml cmdBd;
        ClassGenerica.RotinasFormWindows cmfw = new ClassGenerica.RotinasFormWindows();
        ClassGenerica.RotinaGenerica rGen = new ClassGenerica.RotinaGenerica();
        /// <summary>
        /// The code sets frmP.sMsg and then reads frmP.bConf at once as the user's yes/no answer;
        /// frmA.sMsg is set for validation messages.
        /// </summary>
        Messagens.ClsMessagens Clmsg = new Messagens.ClsMessagens();
        BindingSource bdsDados = new BindingSource();
        /// <summary>
        /// The three sources below are reused across reloads, so the grid, combo and labels bound
        /// to them stay bound when updatBds swaps their DataSource.
        /// </summary>
        BindingSource bdsAneis = new BindingSource();
        BindingSource bdsEventos = new BindingSource();
        BindingSource bdsPlano = new BindingSource();
        private GroupBox groupBox2;
        private DataGridView dtgDados;
        public Label lblId;
        private GroupBox groupBox1;
        private DataGridView dtgAneis;
        public Label label1;
        private Label lblIDAnel;
        private GroupBox groupBox3;
        private Label label4;
        private Button btnAltE;
        private Label label7;
        private ComboBox cboPlanos;
        private Button btnAddE;
        private Button btnDelE;
        private Label lblIdEvento;
        private DataGridView dtgEventos;
        public Label label2;
        /// <summary>
        /// Appended unquoted as the last argument of every insert, update and delete call.
        /// </summary>
        public string sCodUsuario = "0";
        public string sNome = "0";
        private Label DomTipo;
        private Label lblDomPiscante;
        private Label TbEntreVerdes;
        private MaskedTextBox HorInicio;
        private CheckBox ck4a;
        private CheckBox ck5a;
        private GroupBox groupBox4;
        private CheckBox ck1a;
        private CheckBox ck7a;
        private CheckBox ck6a;
        private CheckBox ck3a;
        private CheckBox ck2a;

        private Label DiaSemana;
        private CheckBox ckTodos;
        private DateTimePicker datEvento;
        private CheckBox ckDatasEspecial;
        private Label lblDatevento;

        public FrmAneisEventos()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs sProc with sParam and rebinds binds to the first table of the result, returning
        /// true. It needs the result to hold at least one table. It returns false when SError is
        /// set, showing the error only when bWeb is false, and also returns false when an exception
        /// is thrown.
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

        /// <summary>
        /// Order matters: lblIDAnel is bound to the Aneis source before plans and events are
        /// loaded, so the loads below use the current anel's CodAnel.
        /// </summary>
        private void FrmContrAneis_Load(object sender, EventArgs e)
        {
            this.datEvento.Value =DateTime.Now ;
            dtgDados.DefaultCellStyle.ForeColor = Color.Black; dtgAneis.DefaultCellStyle.ForeColor = Color.Black; dtgEventos.DefaultCellStyle.ForeColor = Color.Black;


            updatBds(ref bdsAneis, "PPSelAneis", lblId.Text);
            cmfw.CriaGrid(ref dtgAneis, "Anel", "IDAnel", 50);
            cmfw.CriaGrid(ref dtgAneis, "Localizacao", "Localizacao", 250);
            cmfw.CriaGrid(ref dtgAneis, "CLAInter", "CLAIntersecao", 100);
            // Once bound, each change of the selected anel changes lblIDAnel.Text and fires
            // lblIDAnel_TextChanged.
            cmfw.setLista(ref lblIDAnel, "Text", ref bdsAneis, "CodAnel");
            dtgAneis.AutoGenerateColumns = false;
            dtgAneis.DataSource = bdsAneis;
            
            updatBds(ref bdsPlano, "PPSelPlanosEv", lblIDAnel.Text);
            // Plan PN97 is kept out of the combo list.
            bdsPlano.Filter = "IDPlano not in ('PN97')";
            cboPlanos.DataSource = bdsPlano;
            // btnAltE checks SelectedValue, so ValueMember must name an existing column or no plan
            // can be saved.
            cboPlanos.DisplayMember = "IDPlano"; cboPlanos.ValueMember = "CodPLano";

            updatBds(ref bdsEventos, "PPSelEventosEv", lblIDAnel.Text);
            cmfw.CriaGrid(ref dtgEventos, "EV", "DomEvento", 40, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            cmfw.CriaGrid(ref dtgEventos, "Dias", "DiaSemana", 80);
            cmfw.CriaGrid(ref dtgEventos, "Inicio", "HorInicio", 70);
            cmfw.CriaGrid(ref dtgEventos, "Plano", "IDPlano", 55);
            cmfw.CriaGrid(ref dtgEventos, "Modo", "DomModo", 55);
            cmfw.CriaGrid(ref dtgEventos, "Data Esp", "DatEvento", 100);
            cmfw.setLista(ref lblIdEvento, "Text", ref bdsEventos, "CodEvento");
            cmfw.setLista(ref DiaSemana, "Text", ref bdsEventos, "DiaSemana");
            // The combo text, time box, date picker and day label follow the current event row;
            // DiaSemana then sets the day boxes through its TextChanged handler.
            cmfw.setLista(ref cboPlanos, "Text", ref bdsEventos, "IDPlano");
            cmfw.setLista(ref HorInicio, "Text", ref bdsEventos, "HorInicio");
            cmfw.setLista(ref datEvento, "Text", ref bdsEventos, "DatEVento");
            cmfw.setLista(ref lblDatevento, "Text", ref bdsEventos, "DatEVento");
            // By default only events without a special date are listed;
            // ckDatasEspecial_CheckedChanged switches the filter.
            bdsEventos.Filter = "DatEvento is Null";
            dtgEventos.AutoGenerateColumns = false;
            dtgEventos.DataSource = bdsEventos;
        }

        private void lblId_TextChanged(object sender, EventArgs e)
        {
            updatBds(ref bdsAneis, "PPSelAneis", lblId.Text);
        }

        private void lblIDAnel_TextChanged(object sender, EventArgs e)
        {
            updatBds(ref bdsPlano, "PPSelPlanosEv", lblIDAnel.Text);
            updatBds(ref bdsEventos, "PPSelEventosEv", lblIDAnel.Text);
        }

        /// <summary>
        /// Reads DiaSemana as seven positions, Monday first and Sunday last; any character other
        /// than '_' checks the box. Example: "S_Q____" checks 2a and 4a only. A shorter text leaves
        /// the remaining boxes cleared, and characters past the seventh are ignored.
        /// </summary>
        private void DiaSemana_TextChanged(object sender, EventArgs e)
        {
            ck1a.Checked = false; ck2a.Checked = false; ck3a.Checked = false; ck4a.Checked = false; ck5a.Checked = false; ck6a.Checked = false; ck7a.Checked = false;
            string ss = DiaSemana.Text;
            for (int i = 0; i < DiaSemana.Text.Length; i++)
            {
                if ((i + 1) == 1) ck2a.Checked = (ss[i]!='_');
                if ((i + 1) == 2) ck3a.Checked = (ss[i] != '_');
                if ((i + 1) == 3) ck4a.Checked = (ss[i] != '_');
                if ((i + 1) == 4) ck5a.Checked = (ss[i] != '_');
                if ((i + 1) == 5) ck6a.Checked = (ss[i] != '_');
                if ((i + 1) == 6) ck7a.Checked = (ss[i] != '_');
                if ((i + 1) == 7) ck1a.Checked = (ss[i] != '_');
            }

        }

        private void btnAddE_Click(object sender, EventArgs e)
        {
            // A disabled btnAddE is the signal btnAltE and btnDelE use to treat the current row as
            // a new insert; disabling the grid keeps that row current.
            bdsEventos.AddNew();
            btnAltE.Enabled = true; btnAddE.Enabled = false; dtgEventos.Enabled = false;
            ckTodos.Checked = false;
            cboPlanos.Focus();
        }

        private void btnAltE_Click(object sender, EventArgs e)
        {
            DateTime x;
            // Validates the time by parsing it after a fixed date prefix. For example, "07:30:00"
            // parses, while "25:00:00" throws, shows the message and stops.
            try {  x = Convert.ToDateTime("2018-01-01 " + HorInicio.Text);  }
            catch { Clmsg.frmA.sMsg = "Horário Inválido!";HorInicio.Focus(); return; }

            if ((cboPlanos.SelectedValue == null) || ( cboPlanos.Text == "")) { Clmsg.frmA.sMsg = "Selecione um PLano!"; cboPlanos.Focus();}
            else
            {
                // A special date with no stored date yet means the row is new, so the single
                // weekday is taken from the picker.
                if ((ckDatasEspecial.Checked) && (this.lblDatevento.Text == ""))
                {
                    if (ckDatasEspecial.Checked)
                    {
                        // DayOfWeek counts Sunday as 0, so adding 1 maps Sunday to ck1a (Dom) and
                        // Wednesday, 3, to 4 and so ck4a.
                        int x2 = ((int)datEvento.Value.DayOfWeek) + 1;
                        ck1a.Checked = false; ck2a.Checked = false; ck3a.Checked = false; ck4a.Checked = false; ck5a.Checked = false; ck6a.Checked = false; ck7a.Checked = false;
                        if (x2 == 1) ck1a.Checked = true;
                        if (x2 == 2) ck2a.Checked = true;
                        if (x2 == 3) ck3a.Checked = true;
                        if (x2 == 4) ck4a.Checked = true;
                        if (x2 == 5) ck5a.Checked = true;
                        if (x2 == 6) ck6a.Checked = true;
                        if (x2 == 7) ck7a.Checked = true;
                    }
                }
                
                // With no day checked the user must confirm a free plan; declining returns without
                // saving.
                if (!ck2a.Checked ) if (!ck3a.Checked ) if (!ck3a.Checked ) if (!ck4a.Checked ) if (!ck5a.Checked ) if (!ck6a.Checked ) if (!ck7a.Checked ) if (!ck1a.Checked )
                        {
                            Clmsg.frmP.sMsg = "Confirma Plano Livre??";
                            if (!Clmsg.frmP.bConf) return;
                        }


                  
                // Builds the seven-character day mask in the same Monday-to-Sunday order that
                // DiaSemana_TextChanged reads. Example: Monday and Wednesday give "S_Q____".
                string sDias = (ck2a.Checked ? "S" : "_") + (ck3a.Checked ? "T" : "_") + (ck4a.Checked ? "Q" : "_") + (ck5a.Checked ? "Q" : "_") + (ck6a.Checked ? "S" : "_") + (ck7a.Checked ? "S" : "_") + (ck1a.Checked ? "D" : "_");
                string Evento = "''";
                // The date goes as a quoted yyyy-MM-dd literal, or as an empty quoted string when
                // no special date is used.
                if (ckDatasEspecial.Checked) Evento = "'" + string.Format("{0:yyyy-MM-dd}", datEvento.Value) + "'";
                // Single quotes in the plan text are doubled so they stay inside the quoted
                // argument.
                string sPlano = cboPlanos.Text.Replace("'", "''");
                if (btnAddE.Enabled == false)
                {
                    // Arguments in order: anel code, 'N', start time, day mask, plan, date, user
                    // code.
                    cmdBd.ExecmdProc("PPInsEventos", lblIDAnel.Text + ",'N','" + HorInicio.Text + "','" + sDias + "','" + sPlano + "'," + Evento + "," + sCodUsuario);
                    // The form leaves insert mode and reloads the events only when exibResut
                    // reports success; otherwise the new row stays open for correction.
                    if (Clmsg.exibResut(cmdBd.SError, true))
                    {
                        btnAddE.Enabled = true; dtgEventos.Enabled = true; btnAltE.Enabled = false;
                        updatBds(ref bdsEventos, "PPSelEventosEv", lblIDAnel.Text);
                    }
                }
                else { Clmsg.frmP.sMsg = "Confirma Alteração??";
                    if (Clmsg.frmP.bConf)
                    {
                        // The update takes the same arguments as the insert, with the event code
                        // placed first.
                        cmdBd.ExecmdProc("PPUpdEventos", (lblIdEvento.Text + "," + lblIDAnel.Text + ",'N','" + HorInicio.Text + "','" + sDias + "','" + sPlano + "'," + Evento + "," + sCodUsuario));
                        if (Clmsg.exibResut(cmdBd.SError, false))
                        {
                            dtgEventos.Enabled = true; btnAltE.Enabled = false;
                            updatBds(ref bdsEventos, "PPSelEventosEv", lblIDAnel.Text);
                        }
                    }
                    else
                    {
                        // Declining the change restores the row's bound values and leaves edit
                        // mode.
                        dtgEventos.Enabled = true; bdsEventos.CancelEdit(); btnAltE.Enabled = false;
                    }
                }
           }
        }

        /// <summary>
        /// Handles three cases: with unsaved changes it cancels them; with a new row and no changes
        /// it drops that row; otherwise it asks to delete the saved event.
        /// </summary>
        private void btnDelE_Click(object sender, EventArgs e)
        {
            if (btnAltE.Enabled)
            {
                bdsEventos.CancelEdit(); btnAddE.Enabled = true; dtgEventos.Enabled = true; btnAltE.Enabled = false;
            }
            else
            {
                if (btnAddE.Enabled == false)
                {
                    bdsEventos.RemoveCurrent();
                    btnAddE.Enabled = true; dtgEventos.Enabled = true;
                }
                else
                {
                    Clmsg.frmP.sMsg = "Confirma Exclusão??";
                    if (Clmsg.frmP.bConf)
                    {
                        // The delete goes through the update procedure with the event code, anel 0
                        // and empty fields; the row is removed locally only after exibResut
                        // accepts the result.
                        cmdBd.ExecmdProc("PPUpdEventos", (lblIdEvento.Text + ", 0,'','', '', '', ''," + sCodUsuario));
                        if (Clmsg.exibResut(cmdBd.SError, false))
                        {
                            bdsEventos.RemoveCurrent();
                            btnAltE.Enabled = false; dtgEventos.Enabled = true;
                        }
                    }
                    else
                    {
                        bdsEventos.CancelEdit();
                        btnAltE.Enabled = false; dtgEventos.Enabled = true;
                    }

                }
            }
        }

        /// <summary>
        /// Save is enabled only by user mouse or key input on plan, days and time, so values set by
        /// data binding do not enable it.
        /// </summary>
        private void cboPlanos_MouseClick(object sender, MouseEventArgs e)
        {
            btnAltE.Enabled = true;
        }

        private void ck2a_MouseClick(object sender, MouseEventArgs e)
        {
            btnAltE.Enabled = true;
        }

        private void HorInicio_KeyPress(object sender, KeyPressEventArgs e)
        {
            btnAltE.Enabled = true;
        }

        /// <summary>
        /// Copies the state of ckTodos into all seven day boxes.
        /// </summary>
        private void ckTodos_CheckedChanged(object sender, EventArgs e)
        {
            ck2a.Checked = ckTodos.Checked; ck3a.Checked = ckTodos.Checked; ck4a.Checked = ckTodos.Checked;
            ck5a.Checked = ckTodos.Checked; ck6a.Checked = ckTodos.Checked; ck7a.Checked = ckTodos.Checked; ck1a.Checked = ckTodos.Checked;
        }

        private void ckDatasEspecial_CheckedChanged(object sender, EventArgs e)
        {
            datEvento.Visible = ckDatasEspecial.Checked;
            bdsEventos.Position = 0; // Mono keeps a position past the narrowed list
            // Special-date events and weekly events are shown separately, never mixed in one list.
            if (ckDatasEspecial.Checked) bdsEventos.Filter = "DatEvento is not Null";
            else bdsEventos.Filter = "DatEvento is Null";
        }

        private void datEvento_ValueChanged(object sender, EventArgs e)
        {
            // An empty date label means the current row has no stored date, so picker changes
            // leave the day boxes alone; btnAltE sets them from the picker at save time.
            if (this.lblDatevento.Text == "") return;
            if (ckDatasEspecial.Checked)
            {
                // Same weekday mapping as in btnAltE_Click: Sunday gives 1 and checks ck1a, and
                // Saturday gives 7 and checks ck7a.
                int x = ((int)datEvento.Value.DayOfWeek) + 1;
                ck1a.Checked = false; ck2a.Checked = false; ck3a.Checked = false; ck4a.Checked = false; ck5a.Checked = false; ck6a.Checked = false; ck7a.Checked = false;
                if (x == 1) ck1a.Checked = true;
                if (x == 2) ck2a.Checked = true;
                if (x == 3) ck3a.Checked = true;
                if (x == 4) ck4a.Checked = true;
                if (x == 5) ck5a.Checked = true;
                if (x == 6) ck6a.Checked = true;
                if (x == 7) ck7a.Checked = true;
            }
        }

    }
}
