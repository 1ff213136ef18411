/*
 * Main window of a traffic-signal programming tool. It opens one shared database object (cmdBd)
 * and loads every controller into bdsDados, which feeds both the picker grid dtgDados and the
 * one-row summary grid dtgContrSel. The user picks a controller, and the menu and button handlers
 * then open modal editor forms, each handed cmdBd and the selected controller id read from lblId.
 * Start-up runs in this order: Load (connection, user-group menu gating, grid columns, bindings),
 * then Shown (centre the picker and reload the list). Openings, selections and closings are logged
 * through regMenu.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Configuration;

namespace ProgramadorBBB {
    public partial class FrmPrincipal : Form {
        /// <summary>
        /// Shared with every child form. FrmPrincipal_Load creates it only when still null, so a
        /// caller may assign an open instance before showing this form.
        /// </summary>
        public ClassDados.ClasseDml cmdBd;

        private MenuStrip menuStrip1;
        private ToolStripMenuItem cadastroControladoresToolStripMenuItem;
        private ToolStripMenuItem cadControlador;
        private StatusStrip statusStrip1;
        private ToolStripMenuItem mnManutencao;
        private ToolStripMenuItem mnControladores;
        private ToolStripMenuItem mnContrAneis;
        private ToolStripMenuItem mnAneis;
        private ToolStripMenuItem mnContrEstagios;
        private ToolStripMenuItem mnContrGrupos;
        private ToolStripMenuItem mnEstagios;
        private ToolStripMenuItem gruposToolStripMenuItem;
        private ToolStripMenuItem mnConflitoVerde;
        private ToolStripMenuItem mnEntreVerdeV;
        private ToolStripMenuItem mnEntreVerdeP;
        private ToolStripMenuItem mnAneisDetetores;
        private GroupBox gpControladores;
        private DataGridView dtgDados;
        public Label lblId;
        private GroupBox groupBox3;
        private Button btnUltimo;
        private Button btnSel;
        private Button bntProximo;
        private Button btnAnterior;
        private Button btnPrimeiro;
        private ToolStripStatusLabel lblStatus1;
        private Timer timer1;
        private DataGridView dtgContrSel;
        private ToolStripMenuItem mnExpProg;
        private ToolStripMenuItem mnSelControlador;
        private ToolStripMenuItem mnAssistente;
        private ToolStripMenuItem programaçãoToolStripMenuItem;
        private ToolStripMenuItem mnAneisEventos;
        private ToolStripMenuItem mnPlanosEspeciais;
        private ToolStripMenuItem mnAneisPlanos;
        private ToolStripMenuItem mnTransProib;
        public Label NomControlador;
        private ToolStripMenuItem mnImportarXML;
        private Label lblLogin;
        private Label label1;
        private TextBox txtPes;
        private ToolStripMenuItem mnArea;
        private ToolStripMenuItem mnUpdate;
        private ToolStripMenuItem mnDetGrupos;
        private Button btnFechar;

        /// <summary>
        /// Single data source behind both grids and both bound labels, so its Filter and Position
        /// decide which controller every handler acts on.
        /// </summary>
        BindingSource bdsDados = new BindingSource();

        ClassGenerica.RotinasFormWindows cmfw = new ClassGenerica.RotinasFormWindows();

        /// <summary>
        /// Session values passed on to child forms. The default group "U" is not a number, so
        /// DecimalToBinary returns "00000000" for it and Load hides the administrative menu items.
        /// </summary>
        public bool bCentral = false;
        public string sCodUsuario = "0";
        public string sNome = "RenraRex";
        public string sGrupoUsr = "U";
        public string sNomControlador = "";

        public FrmPrincipal() {
            InitializeComponent();
        }
        /// <summary>
        /// Reuses an existing cmdBd by closing its connection before reopening, otherwise creates
        /// one. Server and database names come from app settings; a missing key returns null, so
        /// ToString throws here. Open errors are shown to the user but do not stop the form.
        /// </summary>
        void iniBD() {
            if (cmdBd == null) cmdBd = new ClassDados.ClasseDml();
            else cmdBd.fechaConn();

            string sip = ConfigurationManager.AppSettings["Servidor-Sql"].ToString();
            string sbanco = ConfigurationManager.AppSettings["Banco-SQL"].ToString();

            cmdBd.sqlConnectionString = "Data Source=" + sip + ";Initial Catalog=" + sbanco + ";Persist Security Info=True;Password=YOUR_DB_PASSWORD;User ID=NWT46";

            cmdBd.abreConn();
            if (cmdBd.SError != null) {
                MessageBox.Show(cmdBd.SError, "Erro BD", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void controladoresToolStripMenuItem_Click(object sender, EventArgs e) {
            FrmControladores frm = new FrmControladores();
            frm.cmdBd = cmdBd;
            frm.sTitulo = "Cadastro de Controladores";
            frm.ShowDialog();

        }
        /// <summary>
        /// Runs a stored procedure and rebinds the given source to the first returned table.
        /// Returns false on a reported database error, where a message is shown unless cmdBd.bWeb
        /// is set, and on any exception, which is swallowed without a message.
        /// </summary>
        public bool updatBds(ref BindingSource binds, string sProc, string sParam) {
            try {
                DataSet ds = cmdBd.Excsel(sProc, sParam);
                if (cmdBd.SError == null) {
                    binds.DataSource = ds;
                    binds.DataMember = ds.Tables[0].TableName;
                    return true;
                } else {
                    if (!cmdBd.bWeb) MessageBox.Show(cmdBd.SError, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            } catch (Exception e1) {
                string s1 = e1.Message;
                return false;
            }
        }

        /// <summary>
        /// Produces the value's 8-bit binary text, padded on the left. Example "5": bits 1, 0, 1
        /// give "101", then "00000101". Only the low eight bits survive, so "300" gives "00101100".
        /// Negative or unparsable input gives "00000000".
        /// </summary>
        public static string DecimalToBinary(string data) {
            string result = String.Empty;
            int bit;
            try {
                int decimalIn = int.Parse(data);
                while (decimalIn > 0) {
                    bit = decimalIn % 2;
                    decimalIn = decimalIn / 2;
                    result = bit.ToString() + result;
                }
            } catch (System.Exception) {
            }
            result = "00000000" + result;
            result = result.Substring(result.Length - 8);
            return result;
        }

        /// <summary>
        /// regMenu runs before the bindings below exist, so it logs the designer default "000" as
        /// the controller id.
        /// </summary>
        private void FrmPrincipal_Load(object sender, EventArgs e) {
            lblLogin.Text = "Usuário: " + sNome + "-" + sGrupoUsr;
            if (cmdBd == null) iniBD();
            regMenu("ABRINDO PROGRAMADOR");
            // Bit 3 of the group value gates the admin items. Index Length-4 of the 8-character
            // string is that bit, so group "8" ("00001000") or "12" ("00001100") shows them and
            // "4" ("00000100") hides them.
            string sBin = DecimalToBinary(sGrupoUsr);
            mnImportarXML.Visible = sBin.Substring(sBin.Length - 4, 1) == "1";
            cadControlador.Visible = sBin.Substring(sBin.Length - 4, 1) == "1";
            mnArea.Visible= sBin.Substring(sBin.Length - 4, 1) == "1";
            mnUpdate.Visible= sBin.Substring(sBin.Length - 4, 1) == "1";
            // The per-controller menus stay hidden until btnSel_Click or btnFechar_Click.
            mnControladores.Visible = false;
            mnAneis.Visible = false;
            mnEstagios.Visible = false;

            updatBds(ref bdsDados, "PPSelControladores", "");
            cmfw.CriaGrid(ref dtgDados, "Control", "NomControlador", 100);
            cmfw.CriaGrid(ref dtgDados, "Localizacao", "Localizacao", 565);
            cmfw.CriaGrid(ref dtgDados, "NSMEE", "NSMEE", 100);
            cmfw.CriaGrid(ref dtgDados, "NSMEECJ1", "NSMEECJ1", 120);


            // Ties the two labels to the current row of bdsDados; other handlers read lblId.Text
            // as the selected controller id and NomControlador.Text as its name.
            cmfw.setLista(ref lblId, "Text", ref bdsDados, "CodControlador");
            cmfw.setLista(ref NomControlador, "Text", ref bdsDados, "NomControlador");

            // Automatic columns are turned off so only the columns added above appear. Both grids
            // share bdsDados, so they always show the same filter and current row.
            dtgDados.AutoGenerateColumns = false;
            dtgDados.DataSource = bdsDados;

            cmfw.CriaGrid(ref dtgContrSel, "Controlador", "NomControlador", 100);
            cmfw.CriaGrid(ref dtgContrSel, "Localizacao", "Localizacao", 370);
            cmfw.CriaGrid(ref dtgContrSel, "NSMEE", "NSMEE", 80);
            cmfw.CriaGrid(ref dtgContrSel, "Latitude", "NumLatitude", 100, DataGridViewContentAlignment.MiddleRight);
            cmfw.CriaGrid(ref dtgContrSel, "Logitude", "NumLogitude", 100, DataGridViewContentAlignment.MiddleRight);
            cmfw.CriaGrid(ref dtgContrSel, "Modelo", "ModControlador", 150);
            cmfw.CriaGrid(ref dtgContrSel, "NSMEECJ1", "NSMEECJ1", 100);
            cmfw.CriaGrid(ref dtgContrSel, "NSMEECJ2", "NSMEECJ2", 100);
            cmfw.CriaGrid(ref dtgContrSel, "NSMEECJ3", "NSMEECJ3", 100);
            cmfw.CriaGrid(ref dtgContrSel, "Firmware", "FirmwareControlador", 60 , DataGridViewContentAlignment.MiddleRight);
            dtgContrSel.AutoGenerateColumns = false;
            dtgContrSel.DataSource = bdsDados;
        }
        /// <summary>
        /// Each editor opens modally with the shared connection and the current lblId.Text; the
        /// value is copied in, so changing the selection later does not affect an open editor.
        /// </summary>
        public void mnContrAneis_Click(object sender, EventArgs e) {
            FrmContrAneis frm = new FrmContrAneis();
            frm.cmdBd = cmdBd;
            frm.Text = "Cadastro Controlador x Aneis";
            frm.lblId.Text = lblId.Text;
            frm.sNomControlador = sNomControlador;
            frm.ShowDialog();
        }
        public void mnContrEstagios_Click(object sender, EventArgs e) {
            FrmAneisEstagios frm = new FrmAneisEstagios();
            frm.cmdBd = cmdBd;
            frm.Text = "Cadastros Aneis x Estágios";
            frm.lblId.Text = lblId.Text;
            frm.sCodUsuario = sCodUsuario;
            frm.ShowDialog();
        }

        public void mnContrEstagiosG_Click(object sender, EventArgs e) {
            FrmAneisEstagiosG frm = new FrmAneisEstagiosG();
            frm.cmdBd = cmdBd;
            frm.Text = "Cadastros Gerais Básicos";
            frm.lblId.Text = lblId.Text;
            frm.sCodUsuario = sCodUsuario;
            frm.ShowDialog();
        }
        public void mnContrGrupos_Click(object sender, EventArgs e) {
            FrmAneisGrupos frm = new FrmAneisGrupos();
            frm.cmdBd = cmdBd;
            frm.Text = "Cadastros Aneis x Grupos";
            frm.lblId.Text = lblId.Text;
            frm.sCodUsuario = sCodUsuario;
            frm.ShowDialog();

        }

        public void gruposToolStripMenuItem_Click(object sender, EventArgs e) {
            FrmEstagiosGrupos frm = new FrmEstagiosGrupos();
            frm.cmdBd = cmdBd;
            frm.Text = "Cadastros Estágios x Grupos";
            frm.lblId.Text = lblId.Text;
            frm.ShowDialog();

        }
        public void mnConflitoVerde_Click(object sender, EventArgs e) {
            FrmConflitoVerde frm = new FrmConflitoVerde();
            frm.cmdBd = cmdBd;
            frm.Text = "Cadastros Verdes Conflitantes";
            frm.lblId.Text = lblId.Text;
            frm.ShowDialog();

        }
        public void mnTransProib_Click(object sender, EventArgs e) {
            FrmTransicoesProibidas frm = new FrmTransicoesProibidas();
            frm.cmdBd = cmdBd;
            frm.Text = "Cadastros Transições Proibidas";
            frm.lblId.Text = lblId.Text;
            frm.ShowDialog();

        }
        /// <summary>
        /// The vehicle and pedestrian entreverde menus share FrmEntreverdesVP and differ only in
        /// sDomTipo, "GV" here and "GP" below.
        /// </summary>
        public void mnEntreVerdeV_Click(object sender, EventArgs e) {
            FrmEntreverdesVP frm = new FrmEntreverdesVP();
            frm.cmdBd = cmdBd;
            frm.Text = "Cadastros Entreverde Grupos Veiculares";
            frm.sDomTipo = "GV";
            frm.lblId.Text = lblId.Text;
            frm.ShowDialog();

        }
        public void mnEntreVerdeP_Click(object sender, EventArgs e) {
            FrmEntreverdesVP frm = new FrmEntreverdesVP();
            frm.cmdBd = cmdBd;
            frm.Text = "Cadastros Entreverde Grupos Pedestres";
            frm.sDomTipo = "GP";
            frm.lblId.Text = lblId.Text;
            frm.ShowDialog();

        }
        public void mnAneisDetetores_Click(object sender, EventArgs e) {
            FrmAneisDetetores frm = new FrmAneisDetetores();
            frm.cmdBd = cmdBd;
            frm.Text = "Cadastros Detetores Veiculares / Pedestres";
            frm.lblId.Text = lblId.Text;
            frm.ShowDialog();

        }

        public void mnAneisPlanos_Click(object sender, EventArgs e) {
            FrmAneisPlanos frm = new FrmAneisPlanos();
            frm.cmdBd = cmdBd;
            frm.Text = "Cadastros Planos Normais";
            frm.lblId.Text = lblId.Text;
            frm.sCodUsuario = sCodUsuario;
            frm.ShowDialog();

        }

        public void mnAneisEventos_Click(object sender, EventArgs e) {
            FrmAneisEventos frm = new FrmAneisEventos();
            frm.cmdBd = cmdBd;
            frm.Text = "Cadastros Tabela Horária";
            frm.lblId.Text = lblId.Text;
            frm.sCodUsuario = sCodUsuario;

            frm.ShowDialog();

        }

        /// <summary>
        /// Hides the picker, shows the per-controller menus, narrows bdsDados to the chosen
        /// controller and then opens the assistant.
        /// </summary>
        private void btnSel_Click(object sender, EventArgs e) {
            gpControladores.Visible = false;
            mnControladores.Visible = true;
            mnAneis.Visible = true;
            mnEstagios.Visible = true;
            mnManutencao.Visible = false;
            dtgContrSel.Visible = true;
            mnAssistente.Visible = true;
            mnSelControlador.Visible = true;

            // The id has to be read before Position changes, because moving to row 0 rebinds lblId
            // to the first row of the unfiltered list.
            string sFiltro = "CodControlador = " + lblId.Text;
            bdsDados.Position = 0; // Mono keeps a position past the narrowed list
            bdsDados.Filter = sFiltro;
            mnAssistente_Click(sender, e);
        }

        /// <summary>
        /// Runs every 1000 ms because the designer enables the timer at that interval; it only
        /// refreshes the clock in the status bar.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            lblStatus1.Text = DateTime.Now.ToLongDateString() + " - " + DateTime.Now.ToLongTimeString();
        }

        public void mnPlanosEspeciais_Click(object sender, EventArgs e) {
            FrmAneisPlanosEspecial frm = new FrmAneisPlanosEspecial();
            frm.cmdBd = cmdBd;
            frm.Text = "Cadastros Planos Especiais";
            frm.lblId.Text = lblId.Text;
            frm.ShowDialog();

        }
        public void mnExpProg_Click(object sender, EventArgs e) {
            FrmExportaDados frm = new FrmExportaDados();
            frm.cmdBd = cmdBd;
            frm.Text = "Exportação Programação Controlador";
            frm.sIDControlador = lblId.Text;
            frm.sCodUsuario = sCodUsuario;
            frm.sNomControlador = NomControlador.Text;
            frm.sNome = sNome;
            frm.ShowDialog();

        }

        /// <summary>
        /// Drops the single-controller filter and reloads the full list, so controllers added or
        /// imported elsewhere appear, then shows the picker again.
        /// </summary>
        private void mnSelControlador_Click_1(object sender, EventArgs e) {
            try {
                bdsDados.Filter = null;
                updatBds(ref bdsDados, "PPSelControladores", "");
                gpControladores.Visible = true;
                dtgDados.Focus();
                dtgContrSel.Visible = false;
            } catch (Exception e1) {
                MessageBox.Show("Erro: " + "\r\n" + e1.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Centres the picker from the primary screen's working area and not from the form; for
        /// example, a 1920-wide area and a 918-wide box give Left = 501. It then opens the picker
        /// for the first time.
        /// </summary>
        private void FrmPrincipal_Shown(object sender, EventArgs e) {
            gpControladores.Left = (Screen.PrimaryScreen.WorkingArea.Width - gpControladores.Width) / 2;
            gpControladores.Top = (Screen.PrimaryScreen.WorkingArea.Height - gpControladores.Height) / 2;
            mnSelControlador_Click_1(sender, e);
        }
        /// <summary>
        /// Builds the procedure's argument list as text: the controller id, the user code, the
        /// quoted message and a fixed 'AS'. At start-up this gives "000,0,'ABRINDO PROGRAMADOR',
        /// 'AS'".
        /// </summary>
        void regMenu(string sMsg) {
            string sSql = lblId.Text + "," + sCodUsuario + ",'" + sMsg + "', 'AS'";
            cmdBd.ExecmdProc("PPRegAuditoriaComandoCental",sSql);
        }
        /// <summary>
        /// Passes this form as frm.frm so the assistant can reach back to it. It is also called
        /// directly by btnSel_Click, which logs the selection first.
        /// </summary>
        private void mnAssistente_Click(object sender, EventArgs e) {
            regMenu("SELECAO CONTROLADOR");
            FrmAssistente frm = new FrmAssistente();
            frm.bCentral = bCentral;
            frm.frm = this;
            frm.cmdBd = cmdBd;
            frm.sCodUsuario = sCodUsuario;
            frm.sNome = sNome;
            frm.sGrupoUsr = sGrupoUsr;
            frm.Text = "Assistente de Programação Controlador";
            frm.sIDControlador = lblId.Text;
            frm.sNomControlador = NomControlador.Text;
            frm.sNome = sNome;
            frm.ShowDialog();

        }

        /// <summary>
        /// Reloads the list after the import dialog closes so newly imported controllers appear.
        /// </summary>
        private void mnImportarXML_Click(object sender, EventArgs e) {
            FrmImportarXML frm = new FrmImportarXML();
            frm.cmdBd = cmdBd;
            frm.ShowDialog();
            updatBds(ref bdsDados, "PPSelControladores", "");
        }
        /// <summary>
        /// Shared hover handler for all six navigation buttons, so the sender cast assumes it is
        /// only wired to Buttons.
        /// </summary>
        private void btnPrimeiro_MouseEnter(object sender, EventArgs e) {
            ((Button)sender).BackColor = System.Drawing.Color.Blue;
        }

        private void btnPrimeiro_MouseLeave(object sender, EventArgs e) {
            ((Button)sender).BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// The box forces upper case, and single quotes are doubled so a typed apostrophe cannot
        /// end the LIKE literal. Any filter replaces the single-controller filter set by
        /// btnSel_Click; an empty box removes every filter.
        /// </summary>
        private void txtPes_TextChanged(object sender, EventArgs e) {
            if (txtPes.Text != "") {
                bdsDados.Position = 0; // Mono keeps a position past the narrowed list
                bdsDados.Filter = "Localizacao like '%" + txtPes.Text.Replace("'", "''") + "%'";
            } else bdsDados.Filter = null;

        }

        /// <summary>
        /// Clearing the text fires TextChanged, which removes the filter.
        /// </summary>
        private void txtPes_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) txtPes.Text = "";
        }

        private void mnArea_Click(object sender, EventArgs e) {
            FrmAreaControlador frm = new FrmAreaControlador();
            frm.cmdBd = cmdBd;
            frm.sCodUsuario = sCodUsuario;
            frm.ShowDialog();
        }

        /// <summary>
        /// Starts the installer executable found in the application's own directory and then exits,
        /// so the running program does not stay open while the installer runs.
        /// </summary>
        private void mnUpdate_Click(object sender, EventArgs e) {
            string exe = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "RenraRexInstall.exe");
            Process.Start(exe, "RenraRex-Programador");
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Logs on every close request, even one another handler might cancel.
        /// </summary>
        private void FrmPrincipal_FormClosing(object sender, FormClosingEventArgs e) {
            regMenu("FECHANDO PROGRAMADOR");
        }
        public void mnDetGrupos_Click(object sender, EventArgs e) {
            FrmAneisDetetoresGrupos frm = new FrmAneisDetetoresGrupos();
            frm.cmdBd = cmdBd;
            frm.Text = "Cadastros Grupos de Detetores";
            frm.lblId.Text = lblId.Text;
            frm.ShowDialog();

        }

        /// <summary>
        /// Sets the same visibility as btnSel_Click but applies no filter and opens no assistant,
        /// so bdsDados keeps whatever filter and current row it had.
        /// </summary>
        private void btnFechar_Click(object sender, EventArgs e) {
            gpControladores.Visible = false;
            mnControladores.Visible = true;
            mnAneis.Visible = true;
            mnEstagios.Visible = true;
            mnManutencao.Visible = false;
            dtgContrSel.Visible = true;
            mnAssistente.Visible = true;
            mnSelControlador.Visible = true;
        }
    }
}
