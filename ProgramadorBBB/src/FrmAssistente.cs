/*
 * A hub form for one controller: it shows the controller's rings, checks each ring through stored
 * procedures, and sends each button click to a menu handler on the main form. Load decodes the
 * user's permission bits, binds the controller and ring grids, and shows one result group per
 * ring, up to four. Shown then runs the validation pass, which fills the result labels and lets
 * controlaExp turn off export at the first failing check. The caller must assign cmdBd and frm
 * before the form loads, because Load and Shown use both outside any guard. sIDControlador is
 * spliced into nearly every procedure parameter list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassGenerica;
using Messagens;
using ClsApiImagem;
using System.Configuration;
using ClassConvert;
using System.IO.Compression;
using System.Drawing.Printing;
using ClassSql;
using ConvertParaJson;
using RegrasNegocio;
using PlanosNTWeb.Core;
namespace ProgramadorBBB
{
    public partial class FrmAssistente : Form
    {
        /// <summary>
        /// Data access object behind every query and audit call; the caller supplies it and the
        /// form never creates one.
        /// </summary>
        public ClassDados.ClasseDml cmdBd;
        /// <summary>
        /// Main form whose menu handlers the buttons call; Load also copies the controller id into
        /// its lblId.
        /// </summary>
        public  FrmPrincipal frm;
        RotinasFormWindows cmfw = new RotinasFormWindows();
        RotinaGenerica rGen = new RotinaGenerica();
        ClsMessagens Clmsg = new ClsMessagens();
        private BindingSource bdsDados = new BindingSource();
        /// <summary>
        /// Rings of the selected controller; lblId_TextChanged refills it and Load reads its Count
        /// to decide how many result groups to show.
        /// </summary>
        private BindingSource bdsAneis = new BindingSource();
        /// <summary>
        /// Refilled with the stages of the current ring whenever the bound ring id label changes.
        /// </summary>
        private BindingSource bdsEstagios = new BindingSource();
        bool bNovo = false;
        bool bAlte = false;
        /// <summary>
        /// Controller id as text; it becomes the first item of the parameter strings built in
        /// regMenu, atualiza and the validation pass.
        /// </summary>
        public string sIDControlador = "0";
        /// <summary>
        /// When true, the export, commands and crossing buttons are hidden during Load.
        /// </summary>
        public bool bCentral = false;
        public string sNomControlador = "";
        public string sCodUsuario = "0";
        public string sNome = "RenraRex";
        /// <summary>
        /// Permission bits as a decimal string. The default "U" does not parse, so DecimalToBinary
        /// returns "00000000" and all three button groups start disabled.
        /// </summary>
        public string sGrupoUsr = "U";

        public FrmAssistente()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs a query procedure and binds its first table to the binding source by table name. On
        /// a reported error it shows the message only when not in web mode and returns false,
        /// leaving the source as it was. Any exception, such as a result with no tables, is
        /// swallowed and also returns false.
        /// </summary>
        public bool updatBds(ref BindingSource binds, string sProc, string sParam)
        {
            try
            {
                DataSet ds = cmdBd.Excsel(sProc, sParam);
                if (cmdBd.SError == null)
                {
                    binds.DataSource = ds;
                    binds.DataMember = ds.Tables[0].TableName;
                    return true;
                }
                else
                {
                    if (!cmdBd.bWeb)
                        MessageBox.Show(cmdBd.SError, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Builds the binary form by repeated division by two, prepending each remainder, then pads
        /// to eight digits and keeps the last eight. For "13" the remainders give "1101", so the
        /// result is "00001101". Text that does not parse, zero and negatives all give "00000000".
        /// Values above 255 lose their high bits: 256 gives "100000000", which truncates to
        /// "00000000".
        /// </summary>
        public static string DecimalToBinary(string data)
        {
            string binary = string.Empty;
            int? remain = 0;
            try
            {
                int? num = int.Parse(data);
                while (num > 0)
                {
                    remain = num % 2;
                    num = num / 2;
                    binary = remain.ToString() + binary;
                }
            }
            catch { }
            binary = "00000000" + binary;
            binary = binary.Substring(binary.Length - 8);
            return binary;
        }

        private void FrmContrAneis_Load(object sender, EventArgs e)
        {
            try
            {
              string sBinario = DecimalToBinary(sGrupoUsr) ;
                // Each check reads one bit from the right. With "00001101": the last bit is 1
                // (bADM), the second is 0 (programming group off), the third is 1 (safety items
                // on) and the fourth is 1 (basic registers on).
                bool bADM = sBinario.Substring(sBinario.Length - 1, 1) == "1"; 
                gpPG.Enabled = sBinario.Substring(sBinario.Length -2, 1) == "1";
                gpIS.Enabled = sBinario.Substring(sBinario.Length - 3, 1) == "1";
                gpCB.Enabled= sBinario.Substring(sBinario.Length - 4, 1) == "1";

            }
            catch { }
            try
            {
                dtgDados.DefaultCellStyle.ForeColor = Color.Black;
                dtgAneis.DefaultCellStyle.ForeColor = Color.Black;
            }
            catch { }
            // lblId is bound to CodControlador, so moving through the controller grid changes
            // lblId.Text and reloads the rings through lblId_TextChanged.
            updatBds(ref bdsDados, "PPSelControladores", "");
            cmfw.CriaGrid(ref dtgDados, "Control", "NomControlador", 100);
            cmfw.CriaGrid(ref dtgDados, "NSMEE", "NSMEE", 80);
            cmfw.setLista(ref lblId, "Text", ref bdsDados, "CodControlador");
            dtgDados.AutoGenerateColumns = false;
            dtgDados.DataSource = bdsDados;
            // First ring load uses whatever id the binding put in lblId at this point; the
            // assignment below then switches to the requested controller.
            updatBds(ref bdsAneis, "PPSelAneis", lblId.Text);
            cmfw.CriaGrid(ref dtgAneis, "Anel", "IDAnel", 50);
            cmfw.CriaGrid(ref dtgAneis, "CLAInter", "CLAIntersecao", 120);
            cmfw.setLista(ref lblIDAnel, "Text", ref bdsAneis, "CodAnel");
            dtgAneis.AutoGenerateColumns = false;
            dtgAneis.DataSource = bdsAneis;

            // If the text changes, this assignment fires lblId_TextChanged and reloads bdsAneis
            // for sIDControlador. The ring count below must be read after this line so it matches
            // the right controller.
            lblId.Text = sIDControlador;
            frm.lblId.Text =  lblId.Text;
            // With three rings, gp1 to gp3 are visible and gp4 is hidden. The validation pass
            // checks only visible groups, so a fourth ring's checks never run.
            int nRow = bdsAneis.Count;
            gp1.Visible = nRow > 0;
            gp2.Visible = nRow > 1;
            gp3.Visible = nRow > 2;
            gp4.Visible = nRow > 3;
            btnExportar.Visible = !bCentral;
            btnComandos.Visible = !bCentral;
            btnCuza.Visible = !bCentral;
        }

        private void lblId_TextChanged(object sender, EventArgs e)
        {
            updatBds(ref bdsAneis, "PPSelAneis", lblId.Text);
        }

        private void lblIDAnel_TextChanged(object sender, EventArgs e)
        {
            updatBds(ref bdsEstagios, "PPSelEstagios", lblIDAnel.Text);
        }

        private void btn01_Click(object sender, EventArgs e)
        {
            // Each cadastro button first writes an audit entry and then calls the matching handler
            // on the main form.
            regMenu("ASS ANEIS");
            // The name is copied before the call so the ring screen opened by the main form sees
            // this controller.
            frm.sNomControlador = sNomControlador;
            frm.mnContrAneis_Click(sender, e);
        }

        private void btn02_Click(object sender, EventArgs e)
        {
            regMenu("ASS GRUPOS");
            frm.mnContrGrupos_Click(sender, e);

        }

        private void btn03_Click(object sender, EventArgs e)
        {
            regMenu("ASS ESTAGIOS");
            frm.mnContrEstagios_Click(sender, e);
        }

        private void btn04_Click(object sender, EventArgs e)
        {
            regMenu("ASS DETETORES");
            frm.mnAneisDetetores_Click(sender, e);

        }

        private void btn05_Click(object sender, EventArgs e)
        {
            regMenu("ASS EST/GRUPO");
            frm.gruposToolStripMenuItem_Click(sender, e);

        }

        private void btn06_Click(object sender, EventArgs e)
        {
            regMenu("ASS VD CONF");
            frm.mnConflitoVerde_Click(sender, e);
            // The safety and plan buttons run the validation pass again after the main form's
            // handler returns, so the result labels and export state reflect the edit.
            button3_Click_2(sender, e);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            regMenu("ASS ENTVD VEIC");
            frm.mnEntreVerdeV_Click(sender, e);
            button3_Click_2(sender, e);
        }

        private void btn08_Click(object sender, EventArgs e)
        {
            regMenu("ASS ENTVD PED");
            frm.mnEntreVerdeP_Click(sender, e);
            button3_Click_2(sender, e);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            regMenu("ASS TRANS PROIB");
            frm.mnTransProib_Click(sender, e);
            button3_Click_2(sender, e);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            regMenu("ASS PLANOS");
            frm.mnAneisPlanos_Click(sender, e);
            button3_Click_2(sender, e);
        }

        /// <summary>
        /// Writes one audit row through a procedure call. For controller "12", user "5" and "ASS
        /// PLANOS", the parameter text is 12,5,'ASS PLANOS', 'AS'. The message is put inside quotes
        /// as given.
        /// </summary>
        private void regMenu(string sMsg)
        {
            string param = sIDControlador + "," + sCodUsuario + ",'" + sMsg + "', 'AS'";
            cmdBd.ExecmdProc("PPRegAuditoriaComandoCental",param);
        }
        private void button2_Click(object sender, EventArgs e)
        {

            // Unlike the other buttons, it writes no audit entry before delegating.
            frm.mnPlanosEspeciais_Click(sender, e);

        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            regMenu("ASS EXPORTACAO");
            frm.mnExpProg_Click(sender, e);

        }

        private void button4_Click(object sender, EventArgs e)
        {
            regMenu("ASS TAB HORARIA");
            frm.mnAneisEventos_Click(sender, e);

        }

        /// <summary>
        /// Refreshes the result group for ring "1" to "4"; any other value does nothing. It resets
        /// the group color, clears the labels, then fills each label from a scalar procedure called
        /// with "id,ring". Only the stage-group, cycle, TMPE, TVS, intergreen and
        /// forbidden-transition labels go through controlaExp. The stage, plan and event counts and
        /// the group delay label are only displayed.
        /// </summary>
        private void atualiza(string sAnel)
        {
            if (sAnel == "1")
            {
                gp1.BackColor = Color.Transparent;
                LblQtEst01.Text = "";
                lblTmpe01.Text = "";
                lblTVS01.Text = "";
                lblEntv01.Text = "";
                lblPlanos01.Text = "";
                lblTranProib01.Text = "";
                lblQtEventos01.Text = "";
                LblQtEst01.Text = cmdBd.Exevalue("PPSelQuantEstagios", sIDControlador + "," + sAnel);
                lblTmpe01.Text = cmdBd.Exevalue("PPSelTMPEEstagios", sIDControlador + "," + sAnel);
                lblTVS01.Text = cmdBd.Exevalue("PPSelTVSGrupos", sIDControlador + "," + sAnel);
                lblEntv01.Text = cmdBd.Exevalue("PPSelEntVdGrupos", sIDControlador + "," + sAnel);
                lblPlanos01.Text = cmdBd.Exevalue("PPSelQtPlanos", sIDControlador + "," + sAnel);
                lblTranProib01.Text = cmdBd.Exevalue("PPSelEstagioAlternativo", sIDControlador + "," + sAnel);
                lblQtEventos01.Text = cmdBd.Exevalue("PPSelQtEventos", sIDControlador + "," + sAnel);
                lblCiclo01.Text = cmdBd.Exevalue("PPSelPlanosEstagiosTempo", sIDControlador + "," + sAnel); 
                lblAtrasoGrupo1.Text = cmdBd.Exevalue("PPValidaAtrasoGrupoTempoVD", sIDControlador + "," + sAnel);
                lblGrupoEst1.Text = cmdBd.Exevalue("PPChecaGrupoEstagios", sIDControlador + "," + sAnel);
                controlaExp(ref lblGrupoEst1, ref gp1);
                controlaExp(ref lblCiclo01, ref gp1);
                controlaExp(ref lblTmpe01, ref gp1);
                controlaExp(ref lblTVS01, ref gp1);
                controlaExp(ref lblEntv01, ref gp1);
                controlaExp(ref lblTranProib01, ref gp1);
                controlaExp(ref lblGrupoEst1, ref gp1);
            }
            if (sAnel == "2")
            {
                gp2.BackColor = Color.Transparent;
                LblQtEst02.Text = "";
                lblTmpe02.Text = "";
                lblTVS02.Text = "";
                lblEntv02.Text = "";
                lblPlanos02.Text = "";
                lblTranProib02.Text = "";
                lblQtEventos02.Text = "";
                LblQtEst02.Text = cmdBd.Exevalue("PPSelQuantEstagios", sIDControlador + "," + sAnel);
                lblTmpe02.Text = cmdBd.Exevalue("PPSelTMPEEstagios", sIDControlador + "," + sAnel);
                lblTVS02.Text = cmdBd.Exevalue("PPSelTVSGrupos", sIDControlador + "," + sAnel);
                lblEntv02.Text = cmdBd.Exevalue("PPSelEntVdGrupos", sIDControlador + "," + sAnel);
                lblPlanos02.Text = cmdBd.Exevalue("PPSelQtPlanos", sIDControlador + "," + sAnel);
                lblTranProib02.Text = cmdBd.Exevalue("PPSelEstagioAlternativo", sIDControlador + "," + sAnel);
                lblQtEventos02.Text = cmdBd.Exevalue("PPSelQtEventos", sIDControlador + "," + sAnel);
                lblCiclo02.Text = cmdBd.Exevalue("PPSelPlanosEstagiosTempo", sIDControlador + "," + sAnel);
                lblAtrasoGrupo2.Text = cmdBd.Exevalue("PPValidaAtrasoGrupoTempoVD", sIDControlador + "," + sAnel);
                lblGrupoEst2.Text = cmdBd.Exevalue("PPChecaGrupoEstagios", sIDControlador + "," + sAnel);
                controlaExp(ref lblGrupoEst2, ref gp2);
                controlaExp(ref lblCiclo02, ref gp2);
                controlaExp(ref lblTmpe02, ref gp2);
                controlaExp(ref lblTVS02, ref gp2);
                controlaExp(ref lblEntv02, ref gp2);
                controlaExp(ref lblTranProib02, ref gp2);
                controlaExp(ref lblGrupoEst2, ref gp2);
            }
            if (sAnel == "3")
            {
                gp3.BackColor = Color.Transparent;
                LblQtEst03.Text = "";
                lblTmpe03.Text = "";
                lblTVS03.Text = "";
                lblEntv03.Text = "";
                lblPlanos03.Text = "";
                lblTranProib03.Text = "";
                lblQtEventos03.Text = "";
                LblQtEst03.Text = cmdBd.Exevalue("PPSelQuantEstagios", sIDControlador + "," + sAnel);
                lblTmpe03.Text = cmdBd.Exevalue("PPSelTMPEEstagios", sIDControlador + "," + sAnel);
                lblTVS03.Text = cmdBd.Exevalue("PPSelTVSGrupos", sIDControlador + "," + sAnel);
                lblEntv03.Text = cmdBd.Exevalue("PPSelEntVdGrupos", sIDControlador + "," + sAnel);
                lblPlanos03.Text = cmdBd.Exevalue("PPSelQtPlanos", sIDControlador + "," + sAnel);
                lblTranProib03.Text = cmdBd.Exevalue("PPSelEstagioAlternativo", sIDControlador + "," + sAnel);
                lblQtEventos03.Text = cmdBd.Exevalue("PPSelQtEventos", sIDControlador + "," + sAnel);
                lblCiclo03.Text = cmdBd.Exevalue("PPSelPlanosEstagiosTempo", sIDControlador + "," + sAnel);
                lblAtrasoGrupo3.Text = cmdBd.Exevalue("PPValidaAtrasoGrupoTempoVD", sIDControlador + "," + sAnel);
                lblGrupoEst3.Text = cmdBd.Exevalue("PPChecaGrupoEstagios", sIDControlador + "," + sAnel);
                controlaExp(ref lblGrupoEst3, ref gp3);
                controlaExp(ref lblCiclo03, ref gp3);
                controlaExp(ref lblTmpe03, ref gp3);
                controlaExp(ref lblTVS03, ref gp3);
                controlaExp(ref lblEntv03, ref gp3);
                controlaExp(ref lblTranProib03, ref gp3);
                controlaExp(ref lblGrupoEst3, ref gp3);
            }
            if (sAnel == "4")
            {
                gp4.BackColor = Color.Transparent;
                LblQtEst04.Text = "";
                lblTmpe04.Text = "";
                lblTVS04.Text = "";
                lblEntv04.Text = "";
                lblPlanos04.Text = "";

                lblTranProib04.Text = "";
                lblQtEventos04.Text = "";

                LblQtEst04.Text = cmdBd.Exevalue("PPSelQuantEstagios", sIDControlador + "," + sAnel);
                lblTmpe04.Text = cmdBd.Exevalue("PPSelTMPEEstagios", sIDControlador + "," + sAnel);
                lblTVS04.Text = cmdBd.Exevalue("PPSelTVSGrupos", sIDControlador + "," + sAnel);
                lblEntv04.Text = cmdBd.Exevalue("PPSelEntVdGrupos", sIDControlador + "," + sAnel);
                lblPlanos04.Text = cmdBd.Exevalue("PPSelQtPlanos", sIDControlador + "," + sAnel);
                lblTranProib04.Text = cmdBd.Exevalue("PPSelEstagioAlternativo", sIDControlador + "," + sAnel);
                lblQtEventos04.Text = cmdBd.Exevalue("PPSelQtEventos", sIDControlador + "," + sAnel);
                lblCiclo04.Text = cmdBd.Exevalue("PPSelPlanosEstagiosTempo", sIDControlador + "," + sAnel);
                lblAtrasoGrupo4.Text = cmdBd.Exevalue("PPValidaAtrasoGrupoTempoVD", sIDControlador + "," + sAnel);
                lblGrupoEst4.Text = cmdBd.Exevalue("PPChecaGrupoEstagios", sIDControlador + "," + sAnel);
                controlaExp(ref lblGrupoEst4, ref gp4);
                controlaExp(ref lblCiclo04, ref gp4);
                controlaExp(ref lblTmpe04, ref gp4);
                controlaExp(ref lblTVS04, ref gp4);
                controlaExp(ref lblEntv04, ref gp4);
                controlaExp(ref lblTranProib04, ref gp4);
                controlaExp(ref lblGrupoEst4, ref gp4);
            }
            // Processes pending messages and repaints so each ring's results appear before the
            // next ring's queries start.
            Application.DoEvents();
            this.Refresh();
        }

        private void FrmAssistente_Shown(object sender, EventArgs e)
        {
            // Validation runs here rather than in Load so the form is already visible while the
            // progress panel shows.
            button3_Click_2(sender, e);
        }

        private void lblTmpe01_TextChanged(object sender, EventArgs e)
        {

        }

        private void groupBox11_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Validation pass. Export is enabled first because controlaExp can only turn it off, so
        /// every pass starts with it allowed. The general conflicting-green check uses ring 0. Then
        /// the visible rings are checked in order while the panel shows which ring is being
        /// checked.
        /// </summary>
        private void button3_Click_2(object sender, EventArgs e)
        {
            btnExportar.Enabled = true;
            lblVerdConf.Text = cmdBd.Exevalue("PPSelConflitoVerdeCk", sIDControlador + ",0");
            QtAneis.Text = cmdBd.Exevalue("PPSelQuantAneis", sIDControlador);
            // This check runs before any ring, so a failure here colors the general group and no
            // ring group can turn salmon in this pass.
            controlaExp(ref lblVerdConf, ref gpbGeral);
            pnMsg.Visible = true;
            this.Refresh();
            lblCheca.Text = "Checando 1...";
            lblCheca.Refresh();
            if (gp1.Visible)
                atualiza("1");
            lblCheca.Text = "Checando 2...";
            lblCheca.Refresh();
            if (gp2.Visible)
                atualiza("2");
            lblCheca.Text = "Checando 3...";
            lblCheca.Refresh();
            if (gp3.Visible)
                atualiza("3");
            lblCheca.Text = "Checando 4...";
            lblCheca.Refresh();
            if (gp4.Visible)
                atualiza("4");
            pnMsg.Visible = false;
            this.Refresh();
        }

        /// <summary>
        /// Disables export when the label reads "não" in any letter case; empty or other text
        /// passes. Once export is off, later calls do nothing. Only the first failing check in a
        /// pass colors its group Salmon. For example, if ring 2 fails TMPE and ring 3 fails TVS,
        /// gp2 turns salmon and gp3 stays transparent.
        /// </summary>
        private void controlaExp(ref Label lblRef, ref GroupBox gbox)
        {
            if (btnExportar.Enabled)
            {
                btnExportar.Enabled = lblRef.Text.ToLower() != "não";
                if(!btnExportar.Enabled)
                    gbox.BackColor = Color.Salmon;
            }
        }

        private void groupBox6_Enter(object sender, EventArgs e)
        {

        }

        private void button6_Click(object sender, EventArgs e)
        {
            // The radar check box chooses between two command forms that receive the same values.
            // Only the unchecked path sets bProgramador.
            if (!ckRadar.Checked)
            {
                regMenu("ASS COMANDOS");
                FrmCentralOn fCom = new FrmCentralOn();
                fCom.sNomControlador = sNomControlador;
                // A missing FTPBBB app setting makes ToString throw here, before the dialog opens.
                fCom.sIPControlador = ConfigurationManager.AppSettings["FTPBBB"].ToString();
                // The controller name is sent as a quoted literal with embedded quotes doubled,
                // and null is treated as empty. The name A'B becomes 'A''B'.
                fCom.sPortaControlador = cmdBd.Exevalue("PPSelPortaControlador", "'" + (sNomControlador ?? "").Replace("'", "''") + "'");
                fCom.sCodUsuario = sCodUsuario;
                fCom.sIDControlador = sIDControlador;
                fCom.bProgramador = true;
                fCom.cmdBd = cmdBd;
                fCom.ShowDialog();
            }
            else
            {
                regMenu("ASS COMANDOS");
                FrmCentralOnR fCom = new FrmCentralOnR();
                fCom.sNomControlador =sNomControlador;
                fCom.sIPControlador = ConfigurationManager.AppSettings["FTPBBB"].ToString();
                fCom.sPortaControlador = cmdBd.Exevalue("PPSelPortaControlador", "'" + (sNomControlador ?? "").Replace("'", "''") + "'");
                fCom.sCodUsuario = sCodUsuario;
                fCom.sIDControlador = sIDControlador;
                fCom.cmdBd = cmdBd;
                fCom.ShowDialog();
            }
        }

        private void btnFull_Click(object sender, EventArgs e)
        {
            regMenu("ASS GRUPO DETETORES");
            frm.mnDetGrupos_Click(sender, e);

        }

        /// <summary>
        /// Opens the crossing emulator for this controller in non-central mode. Any exception,
        /// including a missing FTPBBB setting, is swallowed, so the button then does nothing
        /// visible.
        /// </summary>
        private void button6_Click_1(object sender, EventArgs e)
        {
            try
            {
                FrmEmuladorV2 f = new FrmEmuladorV2();
                f.sNomControlador = sNomControlador;
                f.sIDControlador = sIDControlador;
                f.sPortaControlador = cmdBd.Exevalue("PPSelPortaControlador", "'" + (sNomControlador ?? "").Replace("'", "''") + "'");
                f.sCodUsuario = sCodUsuario;
                f.bCentral = false;
                f.sIPControlador = ConfigurationManager.AppSettings["FTPBBB"].ToString();
                f.cmdw = cmdBd;
                f.ShowDialog();

            }
            catch { }
        }

        private void button6_Click_2(object sender, EventArgs e)
        {
            // Opens the plan emulator in XML simulation mode, passing only the controller name and
            // data object.
            EmuladoBBB47.FrmEmuladorNT fNT = new EmuladoBBB47.FrmEmuladorNT();
            fNT.sNomeControlador = sNomControlador;
            fNT.bSimulacaoXml = true;
            fNT.cmdBd = cmdBd;
            fNT.ShowDialog();
        }

        /// <summary>
        /// Exports the programming to a spreadsheet. The list of export procedures comes from a
        /// query. Each one is run with the controller id, and its first table is stored under the
        /// procedure name, so a repeated name keeps the last table. The collected tables are passed
        /// to PlanosReport with the default template, and then the message form is closed.
        /// </summary>
        public void btnProg_Click(object sender, EventArgs e)
        {
            Clmsg.frmM = new FrmMsg();
            Clmsg.frmM.sMsg2 = "Exportando Programação!";
            var abas = new Dictionary<string, DataTable>();
            DataSet ds = cmdBd.Excsel("PPSelProcExportacao", "");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                string sProc = dr["NomProcedure"].ToString();
                BindingSource binds = new BindingSource();
                updatBds(ref binds, sProc, sIDControlador);
                // If updatBds failed, the new binding source still has no data source, so the cast
                // yields null and this procedure is left out of the workbook.
                DataSet dss = (DataSet)binds.DataSource;
                if (dss != null && dss.Tables.Count > 0)
                    abas[sProc] = dss.Tables[0];
                Application.DoEvents();
            }

            string sArq = PlanosReport.GerarXlsxDeDataSet(
            sNomControlador,
            abas,
            PlanosReport.TemplatePadrao,
            null,
            null);
            Clmsg.frmM.Close();
        }
    }
}
