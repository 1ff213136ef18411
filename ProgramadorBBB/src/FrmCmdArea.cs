/*
 * Runs a window that sends plan commands to every traffic controller grouped under a sub-area or
 * grouping, one controller at a time over TCP, and records each step in the database. Choosing an
 * area row sets lblIDArea, and its TextChanged handler reloads the controller lists, the plan list
 * and the send queue in lbxTemp. btnSend_Click stores a command record, then calls enviaCmd for
 * each queued name. enviaCmd builds a CRC-framed packet, connects, sends and polls until
 * analisaPacote sets bRespondeu or ten seconds pass. The shared fields sIdForca, sLista, iLista,
 * bRespondeu and bCliSk carry state between the send loop and the socket callbacks, so sends must
 * stay sequential.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TClientSocket;

namespace ProgramadorBBB
{
    public partial class FrmCmdArea : Form
    {
        /// <summary>
        /// Signature of Leucli, so cliLog can queue it onto the UI thread through BeginInvoke.
        /// </summary>
        private delegate void LogDeleg(string sLog);   
        /// <summary>
        /// Replaced by a new socket on every connection attempt; the event handlers always read the
        /// current instance.
        /// </summary>
        private ClientSocket cliSk = null;
        public ClassDados.ClasseDml cmdBd;
        private StreamWriter swLog;
        /// <summary>
        /// Reverse mode is chosen per controller in enviaCmd: when parameter 11 is non-empty, the
        /// connection goes to the host in parameter 12 and the controller is named in a login line.
        /// </summary>
        bool bReverso = false;
        string sIPReverso = "";
        string sRefReverso = "";

        /// <summary>
        /// Computes the two-byte checksum appended to each outgoing frame and validates incoming
        /// ones in analisaPacote.
        /// </summary>
        private Crc16Ccitt crc = new Crc16Ccitt(InitialCrcValue.NonZero1);
        private ClassGenerica.RotinasFormWindows cmfw = new ClassGenerica.RotinasFormWindows();
        ClassGenerica.RotinaGenerica rGen = new ClassGenerica.RotinaGenerica();
        Messagens.ClsMessagens Clmsg = new Messagens.ClsMessagens();

        private BindingSource bdsDados = new BindingSource();
        private BindingSource bdsAneis = new BindingSource();
        private BindingSource bdsPlano = new BindingSource();
        private BindingSource bdsSA = new BindingSource();
        private BindingSource bdsAG = new BindingSource();
        private BindingSource bdsCM = new BindingSource();
        private BindingSource bdsLCM = new BindingSource();

        /// <summary>
        /// Both public values go into every audit record; the caller may set them before showing
        /// the form.
        /// </summary>
        public string sCodUsuario = "0";
        public string sIDControlador = "0";
        private bool bGeraLog = false;
        private bool bCliSk = false;
        private string sNomControlador = "";

        /// <summary>
        /// Names of controllers that answered during the current send, filled by registraResposta;
        /// its length equals the queue size, so at most that many answers are counted.
        /// </summary>
        private string[] sLista = null;
        /// <summary>
        /// Set by analisaPacote when a recognised reply arrives; enviaCmd clears it before sending
        /// and polls it to stop waiting early.
        /// </summary>
        private bool bRespondeu = false;
        private int iLista = 0;
        /// <summary>
        /// Id returned by PPinsForcaPlano for the command in progress; while it is not "0", cliLog
        /// also writes each message to that command's database log, and replies are tied to it.
        /// </summary>
        private string sIdForca = "0";
        /// <summary>
        /// "SA" for sub-area or "AG" for grouping; it filters the area grid and is passed to every
        /// controller-list and history query.
        /// </summary>
        private string sDomTipo = "SA";


        public FrmCmdArea()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles single quotes so text can sit inside a quoted SQL literal, for example it's
        /// becomes it''s; null gives an empty string.
        /// </summary>
        private static string sqlTxt(string sTexto)
        {
            return (sTexto ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Runs the procedure and binds the first table of the result on success. On a reported
        /// error it shows a box only outside web mode; exceptions are swallowed. Either way it
        /// returns false and leaves the old binding in place.
        /// </summary>
        public bool updatBds(ref BindingSource binds, string sProc, string sParam)
        {
            try
            {
                DataSet ds = cmdBd.Excsel(sProc, sParam);
                if ((cmdBd.SError == null))
                {
                    binds.DataSource = ds;
                    binds.DataMember = ds.Tables[0].TableName;
                    return true;
                }
                if (!cmdBd.bWeb)
                {
                    MessageBox.Show(cmdBd.SError, "Aviso", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                return false;
            }
            catch (Exception e)
            {
                string Erro = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Reloads both controller lists. The available list is queried with the current area
        /// label, while the assigned list uses sArea.
        /// </summary>
        private void atualizaLbx(string sArea = "0", int iPos = -1)
        {
            DataSet ds = cmdBd.Excsel("PPSelAreaControladorDisp", "'" + lblIDArea.Text + "','" + sDomTipo + "'");
            this.lbxContrDisp.DataSource = ds.Tables[0];
            this.lbxContrDisp.DisplayMember = "NomControlador";
            this.lbxContrDisp.ValueMember = "CodControlador";
            // Keeps the caller's selection clamped to the new list: index 5 in a list now holding
            // 5 items becomes 4. The default -1 clears the selection, as does an empty list.
            lbxContrDisp.SelectedIndex = Math.Min(iPos, lbxContrDisp.Items.Count - 1);

            DataSet ds1 = cmdBd.Excsel("PPSelAreaControladorArea", "'" + sArea + "','" + sDomTipo + "'");
            this.lbxContArea.DataSource = ds1.Tables[0];
            this.lbxContArea.DisplayMember = "NomControlador";
            this.lbxContArea.ValueMember = "CodControlador";

            // Plan forcing is only editable when the area has at least one assigned controller.
            this.GPPlano.Enabled = ds1.Tables[0].Rows.Count > 0;
        }

        private void FrmContrAneis_Load(object sender, EventArgs e)
        {
            // The connection is created here only when the caller did not supply cmdBd; a failure
            // to open is shown but loading continues.
            cliLog("Iniciando Sistema Controle por Área..");

            if (cmdBd == null)
            {
                cmdBd = new ClassDados.ClasseDml();
                string Server = System.Configuration.ConfigurationManager.AppSettings["Servidor-Sql"].ToString();
                string Banco = System.Configuration.ConfigurationManager.AppSettings["Banco-SQL"].ToString();
                cmdBd.sqlConnectionString = "Data Source=" + Server + ";Initial Catalog=" + Banco + ";Persist Security Info=True;Password=<senha>;User ID=<usuario>";
                cmdBd.abreConn();
                if ((cmdBd.SError != null))
                {
                    MessageBox.Show(cmdBd.SError, "Erro BD", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }

            string strParam = sIDControlador + "," + sCodUsuario + ",'MODULO FORÇAMENTO PLANOS AREA', 'CM'";
            cmdBd.ExecmdProc("PPRegAuditoriaComandoCental", strParam);

            updatBds(ref bdsAneis, "PPSelAreas", "");
            if (bdsAneis != null)
            {
                cmfw.CriaGrid(ref this.dtgAneis, "Cod", "CodArea", 40);
                cmfw.CriaGrid(ref this.dtgAneis, "Area", "NomArea", 400);

                // These bindings make lblIDArea and txtCor follow the current area row, so moving
                // through dtgAneis fires lblIDArea_TextChanged.
                cmfw.setLista(ref lblIDArea, "Text", ref bdsAneis, "CodArea");
                cmfw.setLista(ref txtCor, "Text", ref bdsAneis, "TxtCor");
                this.dtgAneis.AutoGenerateColumns = false;
                this.dtgAneis.DataSource = bdsAneis;

                // Applies the sub-area filter right away so the grid opens with "SA" rows only.
                rbSubA_CheckedChanged(sender, e);
            }
            else
            {
                MessageBox.Show("Não existem Ares/Sub!!", "Controle de Área/Sub", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            updatBds(ref bdsCM, "PPSelForcaPlano", lblIDArea.Text);
            cmfw.CriaGrid(ref dtgCM, "Tipo", "DomTipo", 50, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            cmfw.CriaGrid(ref dtgCM, "Cmd", "DomComando", 30, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            cmfw.CriaGrid(ref dtgCM, "Plano", "IDPlano", 50);
            cmfw.CriaGrid(ref dtgCM, "AN", "IdAnel", 30, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            cmfw.CriaGrid(ref dtgCM, "Periodo", "TxtPeriodo", 150);
            cmfw.CriaGrid(ref dtgCM, "Data", "DatForcaPlano", 130);
            // lblForcaP follows the selected command row; its TextChanged handler reloads the
            // history and log grids for that command.
            cmfw.setLista(ref lblForcaP, "Text", ref bdsCM, "CodForcaPlano");
            dtgCM.AutoGenerateColumns = false;
            dtgCM.DataSource = bdsCM;

            updatBds(ref bdsLCM, "PPSelForcaPlanoLog", lblForcaP.Text);
            cmfw.CriaGrid(ref this.dtgLCM, "Cm", "DomComando", 30, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            cmfw.CriaGrid(ref this.dtgLCM, "Log", "LogForcaPlano", 430);
            this.dtgLCM.AutoGenerateColumns = false;
            this.dtgLCM.DataSource = bdsLCM;

            updatBds(ref bdsSA, "PPSelHistoricoFP", lblForcaP.Text + ",'" + sDomTipo + "'");
            cmfw.CriaGrid(ref dtgSA, "Controlador", "NomControlador", 100);
            cmfw.CriaGrid(ref dtgSA, "Cm", "DomComando", 30, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            cmfw.CriaGrid(ref dtgSA, "Plano", "IDPlano", 50);
            cmfw.CriaGrid(ref dtgSA, "Periodo", "TxtPeriodo", 150);
            cmfw.CriaGrid(ref dtgSA, "ST", "DomSucesso", 30, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            cmfw.CriaGrid(ref dtgSA, "Resultado", "TxtResultado", 150);
            dtgSA.AutoGenerateColumns = false;
            dtgSA.DataSource = bdsSA;
        }

        /// <summary>
        /// Refreshes everything tied to the newly selected area: the command grid, both controller
        /// lists, the plan combo and the send queue.
        /// </summary>
        private void lblIDArea_TextChanged(object sender, EventArgs e)
        {
            updatBds(ref bdsCM, "PPSelForcaPlano", lblIDArea.Text);
            atualizaLbx(lblIDArea.Text);

            cliLog("Carregando Lista Planos...");

            this.cboPlanos.Items.Clear();
            DataSet ds = cmdBd.Excsel("PPSelPlanosEvCmd", this.lblIDArea.Text);

            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                this.cboPlanos.Items.Add(ds.Tables[0].Rows[i]["IDPlano"].ToString());
            }

            // These two plans are always offered after the area's own plans; since the combo is
            // sorted, they take their place in alphabetical order.
            cboPlanos.Items.Add("PN98");
            cboPlanos.Items.Add("PN99");

            // lbxTemp becomes the send queue: a copy of the assigned controller names, which
            // btnSend_Click later trims down to the ones that did not answer.
            lbxTemp.Items.Clear();
            for (int i = 0; i < this.lbxContArea.Items.Count; i++)
            {
                lbxTemp.Items.Add(lbxContArea.GetItemText(lbxContArea.Items[i]));
            }
        }

        /// <summary>
        /// Assigns the selected available controller to the area, then reloads, keeping the same
        /// index selected in the available list.
        /// </summary>
        private void btnInsC_Click(object sender, EventArgs e)
        {
            if (lbxContrDisp.SelectedValue == null)
                return;

            string strParam = lblIDArea.Text + "," + lbxContrDisp.SelectedValue.ToString() + ",'" + sDomTipo + "'";
            string ret = cmdBd.ExecmdProc("PPInsAreaControlador", strParam);
            // The "0" prefix keeps the argument non-empty, so an area label "12" is sent as "012"
            // and an empty label as "0".
            atualizaLbx("0" + this.lblIDArea.Text, lbxContrDisp.SelectedIndex);
        }

        private void btnDelC_Click(object sender, EventArgs e)
        {
            if (lbxContArea.SelectedValue == null)
                return;

            string strParam = lblIDArea.Text + "," + lbxContArea.SelectedValue.ToString() + ",'" + sDomTipo + "'";
            string ret = cmdBd.ExecmdProc("PPDelAreaControlador", strParam);
            atualizaLbx("0" + this.lblIDArea.Text);

        }
        /// <summary>
        /// Validates the input and asks for confirmation, then records the command and sends it to
        /// each queued controller in turn. Afterwards it keeps only the controllers that did not
        /// answer.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            // Assigning sMsg to Clmsg.frmM hands the message to that form; the method then stops
            // without sending.
            if (rbForcaP.Checked && cboPlanos.Text == "")
            {
                Clmsg.frmM.sMsg = "Selecione um Plano!";
                return;
            }

            if (rbForcaP.Checked)
            {
                try
                {
                    // Only parses the masked times to reject values such as 25:00:00; the parsed
                    // dates themselves are discarded.
                    DateTime dDt = Convert.ToDateTime(hIniPlano.Text);
                    dDt = Convert.ToDateTime(hFinPlano.Text);
                }
                catch
                {
                    Clmsg.frmM.sMsg = "Horário Inválido!";
                    return;
                }
            }

            string sMensag = "Confirma Forçar Plano??";
            if (rbLiberarPlano.Checked)
                sMensag = "Confirma Liberação Plano??";
            else if (rbFuso.Checked)
                sMensag = "Confirma Set Fuso Horário??";

            // Assigning sMsg to frmP appears to show the question, and bConf holds the answer; on
            // a refusal the command grid is just refreshed.
            Clmsg.frmP.sMsg = sMensag;
            if (!Clmsg.frmP.bConf)
            {
                updatBds(ref bdsCM, "PPSelForcaPlano", lblIDArea.Text);
                return;
            }

            string strParam = sIDControlador + "," + sCodUsuario + ",'FORÇAMENTO PLANOS AREA', 'CM'";
            cmdBd.ExecmdProc("PPRegAuditoriaComandoCental", strParam);
            if ((cmdBd.SError != null))
                cliLog("Erro: " + cmdBd.SError);

            // The stored command letter is 'U' for time zone, 'L' for release and 'F' for forcing
            // a plan.
            if (!rbFuso.Checked)
                strParam = (rbLiberarPlano.Checked ? "'L'" : "'F'");
            else 
                strParam = "'U'";

            // "0" stands for all rings, the case when rbAN1234 is checked.
            string nAnel = "0";
            if (rbAn1.Checked)
                nAnel = "1";
            if (rbAn2.Checked)
                nAnel = "2";
            if (rbAn3.Checked)
                nAnel = "3";
            if (rbAn4.Checked)
                nAnel = "4";

            string sPlano = "";
            string sTxtParam = "";
            if (rbForcaP.Checked)
            {
                sPlano = cboPlanos.Text;
                sTxtParam = hIniPlano.Text + " até " + hFinPlano.Text;
            }
            if (rbFuso.Checked)
            {
                sTxtParam = "Fuso: " + txtFuso.Text;
            }

            // Builds the parameters for the stored command: letter, area, plan, ring, period or
            // time-zone text, and user. An example is 'F','3','PN98','0','08:00:00 até
            // 09:00:00','1'.
            strParam += ",'" + lblIDArea.Text + "','" + sqlTxt(sPlano) + "','" + nAnel + "','" + sqlTxt(sTxtParam) + "','" + sCodUsuario + "'";
            // The returned id switches on database logging in cliLog and links history rows to
            // this command.
            sIdForca = cmdBd.Exevalue("PPinsForcaPlano", strParam);

            cliLog("------------------------------------------");
            // The count shown comes from lbxContArea, while the loop below walks lbxTemp.
            cliLog("Enviando Comando para Controladores: " + lbxContArea.Items.Count.ToString() + " Controladores");

            this.sLista = new string[lbxTemp.Items.Count];
            this.iLista = 0;
            // Sends to the controllers strictly one after another. Each enviaCmd call blocks,
            // pumping messages, for up to about two seconds to connect, two more seconds and ten
            // for the reply.
            for (int x = 0; x < lbxTemp.Items.Count; x++)
            {
                lbxTemp.SelectedIndex = x;
                enviaCmd(this.lbxTemp.GetItemText(this.lbxTemp.SelectedItem));
                Application.DoEvents();
            }

            // Waits another two seconds in 250 ms steps, pumping messages, so late replies can
            // still be counted.
            int i = 2000;
            while (i > 0)
            {
                System.Threading.Thread.Sleep(250);
                Application.DoEvents();
                i -= 250;
            }

            // Drops every controller that answered from the queue, leaving only those that did not
            // reply.
            for (int x = 0; x < iLista; x++)
            {
                for (int y = 0; y < lbxTemp.Items.Count;  y++)
                {
                    if (sLista[x] == lbxTemp.GetItemText(lbxTemp.Items[y]))
                    {
                        lbxTemp.Items.Remove(lbxTemp.Items[y]);
                    }
                }
            }

            cliLog("------------------------------------------");
            cliLog("Sucesso: " + iLista.ToString());
            string sLog = "Controladore: ";
            for (int x = 0; x < iLista; x++)
            {
                sLog += sLista[x] + ",";
            }
            cliLog(sLog);
            cliLog("------------------------------------------");

            // Sending stays enabled only while unanswered controllers remain; a new send then
            // targets just those.
            btnSend.Enabled = (lbxTemp.Items.Count > 0);

            // Resetting to "0" stops cliLog from writing later messages into this command's
            // database log.
            sIdForca = "0";
            Clmsg.frmS.ShowDialog();

            updatBds(ref bdsCM, "PPSelForcaPlano", lblIDArea.Text);
        }

        /// <summary>
        /// Opens the day's file Logs\MonitorBBB_yyyyMMdd.Log next to the executable, appending when
        /// it exists, and closes any earlier writer first. Errors are ignored.
        /// </summary>
        private void checaLog()
        {
            try
            {
                string sPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\Logs";
                if (!System.IO.Directory.Exists(sPath))
                    System.IO.Directory.CreateDirectory(sPath);

                string sFileName = sPath + "\\MonitorBBB_" + String.Format("{0:yyyyMMdd}", DateTime.Now) + ".Log";

                if (swLog != null)
                    swLog.Close();

                if (System.IO.File.Exists(sFileName))
                    swLog = new System.IO.StreamWriter(sFileName, true, Encoding.ASCII);
                else
                    swLog = new System.IO.StreamWriter(sFileName, false, Encoding.ASCII);

                swLog.AutoFlush = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the message in the on-screen log, copies it to the active command's database log
        /// and, when bGeraLog is set, to the daily file. Any exception is swallowed.
        /// </summary>
        private void cliLog(string sMsg)
        {
            try
            {
                // BeginInvoke queues the screen update onto the form's thread without waiting, so
                // socket callbacks can log too.
                BeginInvoke(new LogDeleg(Leucli), new object[] { sMsg });

                // Line breaks are stripped only for the database and file copies; the screen copy
                // keeps them.
                sMsg = sMsg.Replace("\r\n","");
                if (sIdForca != "0")
                {
                    string sMsgPac = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " - ";
                    string sPar = sIdForca + ",'" + sqlTxt(sMsgPac + sMsg) + "'";
                    cmdBd.ExecmdProc("PPinsForcaPlanoLog", sPar);
                }

                if (bGeraLog)
                {
                    if (swLog == null)
                        checaLog();

                    String sData = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();

                    String sLinha = sData + ": " + sMsg.Replace("\0", "").TrimEnd(new Char[0]);

                    swLog.WriteLine(sLinha);
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Appends a line and scrolls to the end; once the box holds more than 500 lines it is
        /// emptied first, so the text stays bounded.
        /// </summary>
        private void Leucli(string sMsg)
        {
            if (txtLogCli.Lines.Length > 500)
                txtLogCli.Text = "";

            txtLogCli.SelectedText = string.Empty;

            txtLogCli.Text += sMsg + "\r\n";

            txtLogCli.SelectionStart = txtLogCli.Text.Length;
            txtLogCli.ScrollToCaret();
            txtLogCli.Refresh();
        }

        /// <summary>
        /// Opens a fresh socket with its handlers attached, then polls every 250 ms for up to 2000
        /// ms (eight polls) until cliSk_OnConnect sets bCliSk. Pumping messages lets that event be
        /// handled meanwhile.
        /// </summary>
        private bool conectaControlador(string sIp, long iPorta)
        {
            try
            {
                bCliSk = false;
                cliLog("Conectando: " + sIp + ":" + iPorta.ToString());
                cliSk = new ClientSocket(sIp, Convert.ToInt32(iPorta), false);
                cliSk.OnConnect += new ClientSocket.ConnectionDelegate(cliSk_OnConnect);
                cliSk.OnRead += new ClientSocket.ConnectionDelegate(cliSk_OnRead);
                cliSk.OnError += new ClientSocket.ErrorDelegate(cliSk_OnError);
                cliSk.Connect();

                int i = 2000;
                while (i > 0 && !bCliSk)
                {
                    System.Threading.Thread.Sleep(250);
                    Application.DoEvents();
                    i -= 250;
                }

                // enviaCmd ignores this result and checks bCliSk instead.
                return cliSk.Connected;
            }
            catch (Exception err)
            {
                cliLog("Erro (conectaControlador): " + err.Message);
                return false;
            }
        }

        /// <summary>
        /// Frames sDados in place as $&lt;data&gt;&lt;CRC hex, high byte first&gt;#$, records the
        /// framed text in the audit table and returns its ASCII bytes.
        /// </summary>
        private byte[] bTrataCmd(ref string sDados)
        {
            byte[] buffer = Encoding.ASCII.GetBytes(sDados);

            byte[] tbCrc = crc.ComputeChecksumBytes(buffer);
            byte[] bLow = new byte[1];
            byte[] bHigh = new byte[1];

            Array.Copy(tbCrc, 0, bLow, 0, 1);
            Array.Copy(tbCrc, 1, bHigh, 0, 1);
            String sCrc = crc.ByteArrayToString(bHigh) + crc.ByteArrayToString(bLow);

            sDados = "$" + sDados + sCrc + "#$";

            string strParam = sIDControlador + "," +  sCodUsuario + ",'" + sDados + "'";
            if (cmdBd != null)
                cmdBd.ExecmdProc("PPRegAuditoriaComandoCental", strParam);


            buffer = Encoding.ASCII.GetBytes(sDados);

            return buffer;
        }

        /// <summary>
        /// Marks the connection as up, which ends the wait in conectaControlador. In reverse mode
        /// it first sends an unframed login line naming the controller and the reference from
        /// parameter 11.
        /// </summary>
        private void cliSk_OnConnect(System.Net.Sockets.Socket soc)
        {
            cliLog("Conectado Servidor BBB: " + sNomControlador);
            bCliSk = true;

            if (bReverso)
            {
                /* ############ LOGIN NA REDE PARA AUTENTICAÇÃO REVERSO ################   */
                cliSk.SendText("#" + sNomControlador + "#LOGINS#" + sRefReverso + "#");

                if (cmdBd != null)
                {
                    string strBd = "#" + sNomControlador + "#CONNWT#";
                    // Called only to turn strBd into its framed form, which is then stored with
                    // PPInsComandoWS; the returned bytes are not sent.
                    this.bTrataCmd(ref strBd);

                    cmdBd.ExecmdProc("PPInsComandoWS", "'" + strBd  + "','" + sIDControlador + "','" + sCodUsuario + "'");
                    cliLog("Comando Login... Ok\r\n");
                    cliLog("Comando Registrado... Ok\r\n");
                }
            }
        }

        private void cliSk_OnRead(System.Net.Sockets.Socket soc)
        {
            // Decodes the received bytes as ASCII and hands the whole text to analisaPacote as one
            // packet.
            String sMsg = System.Text.ASCIIEncoding.ASCII.GetString(cliSk.ReceivedBytes);
            analisaPacote(sMsg);
        }

        /// <summary>
        /// Clears bCliSk so a pending wait treats the controller as unavailable. Messages
        /// containing "descartado" or "cancelamento" are not logged, and the socket is then closed.
        /// </summary>
        private void cliSk_OnError(string ErroMessage, System.Net.Sockets.Socket soc, int ErroCode)
        {
            try
            {
                bCliSk = false;
                if (!ErroMessage.Contains("descartado") && !ErroMessage.Contains("cancelamento"))
                    cliLog("Erro: " + ErroMessage);

                try 
                {
                    cliSk.Disconnect();
                    cliLog("Desconectado Servidor: " + sNomControlador);
                }
                catch
                {
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Accepts only packets that pass the CRC check. After removing $, CR, LF and NUL,
        /// splitting on '#' gives an empty field 0, the reply code in field 1 and the controller
        /// name in field 2.
        /// </summary>
        private void analisaPacote(string sMsg)
        {
            string sParam = "";
            if (crc.ValidaPacote(ref sMsg))
            {
                sMsg = sMsg.Replace("\r", "").Replace("\n", "").Replace("$", "").Replace("\0", "");

                string[] pac = sMsg.Split('#');

                // A force reply needs at least seven fields: field 3 is the plan, 5 the status and
                // 6 the detail; the status counts as success when it contains "ok" in any case.
                if (pac.Length > 6 && pac[1] == "0006")
                {
                    cliLog("Controlador: " + pac[2] + " Plano Forçado: " + pac[3] + " - Status: " + pac[5]);
                    registraResposta(pac[2]);
                    bRespondeu = true;
                    cliLog("------------------------------------------");
                    sParam = sIdForca + ",'" + sqlTxt(pac[2]) + "','" + sqlTxt(pac[5] + " - " + pac[6]) + "'," + (pac[5].ToLower().Contains("ok") ? "'S'" : "'N'");
                }
                else if (pac.Length > 4 && pac[1] == "0007")
                {
                    cliLog("Controlador: " + pac[2] + " Plano Cancelado: " + pac[3]);
                    registraResposta(pac[2]);
                    bRespondeu = true;

                    cliLog("------------------------------------------");
                    sParam = sIdForca + ",'" + sqlTxt(pac[2]) + "','" + sqlTxt(pac[3] + " - " + pac[4]) + "'," + (pac[3].ToLower().Contains("ok") ? "'S'" : "'N'");
                }
                else if (pac.Length > 4 && pac[1] == "0012")
                {
                    cliLog("Controlador: " + pac[2] + " - Fuso:  " + pac[3] + "\r\n");
                    registraResposta(pac[2]);
                    bRespondeu = true;
                    sParam = sIdForca + ",'" + sqlTxt(pac[2]) + "','" + sqlTxt(pac[3] + " - " + pac[4]) + "'," + (pac[3].ToLower().Contains("ok") ? "'S'" : "'N'");
                }
                else
                {
                    cliLog("Pacote Invalido:" + sMsg);
                    cliLog("------------------------------------------");
                }

                // Completes the history row that enviaCmd inserted with 'N' for this controller
                // and command.
                if ( bRespondeu )
                {
                    cmdBd.ExecmdProc("PPUpdHistoricoFP", sParam);
                    if ((cmdBd.SError != null))
                        cliLog("Erro: " + cmdBd.SError);
                }
            }
        }

        /// <summary>
        /// Records the responder's name, ignoring answers once the array is full or when no send is
        /// running.
        /// </summary>
        private void registraResposta(string sNome)
        {
            if (this.sLista != null && this.iLista < this.sLista.Length)
            {
                this.sLista[this.iLista] = sNome;
                this.iLista++;
            }
        }

        /// <summary>
        /// Writes each byte as two lowercase hex digits, so {0x0A, 0xFF} gives "0aff".
        /// </summary>
        public static string ByteArrayToString(byte[] ba)
        {
            StringBuilder hex = new StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
                hex.AppendFormat("{0:x2}", b);
            return hex.ToString();
        }

        /// <summary>
        /// Builds the frame for the selected command, looks up the controller's address, connects,
        /// logs and inserts a 'N' history row, then sends. It waits up to 10000 ms in 250 ms steps
        /// (40 polls) for a reply before disconnecting; any exception is logged and the loop
        /// continues.
        /// </summary>
        private void enviaCmd(string sNomControl)
        {
            try
            {
                sNomControlador = sNomControl;

                // Every command ends with the local date and time and the controller name, for
                // example <yyyy-MM-dd> <time>#<name>.
                string strData = string.Format("{0:yyyy-MM-dd}", DateTime.Now) + " " + DateTime.Now.ToLongTimeString() + "#" + sNomControlador;

                //$#COD#DADOS#CRC#$
                string sComando = "";

                string nAnel = "0";
                if (rbAn1.Checked)
                    nAnel = "1";
                if (rbAn2.Checked)
                    nAnel = "2";
                if (rbAn3.Checked)
                    nAnel = "3";
                if (rbAn4.Checked)
                    nAnel = "4";

                if (rbLiberarPlano.Checked)
                    sComando = "#0007#" + strData + "#";
                else if (rbFuso.Checked)
                {
                    sComando = "#0012#" + txtFuso.Text + "#" + strData + "#";
                }
                else
                    sComando = "#0006#" + cboPlanos.Text.Substring(cboPlanos.Text.Length - 2, 2) + "#" + nAnel + "#" + pDF1.Text + "#" + pDF2.Text + "#" + pDF3.Text + "#" + pDF4.Text + "#" + hIniPlano.Text + "#" + hFinPlano.Text + "##" + strData + "#";

                byte[] buffer = Encoding.ASCII.GetBytes(sComando);

                byte[] tbCrc = crc.ComputeChecksumBytes(buffer);
                byte[] bLow = new byte[1];
                byte[] bHigh = new byte[1];

                // The checksum's first byte is taken as low and the second as high, and the hex
                // text puts the high byte first.
                Array.Copy(tbCrc, 0, bLow, 0, 1);
                Array.Copy(tbCrc, 1, bHigh, 0, 1);
                String sCrc = crc.ByteArrayToString(bHigh) + crc.ByteArrayToString(bLow);

                sComando = "$" + sComando + sCrc + "#$";


                buffer = Encoding.ASCII.GetBytes(sComando);

                // An empty IP means the name is unknown, and the controller is skipped with a log
                // line.
                string sIP = cmdBd.Exevalue("PPSelIPControlador", "'" + sNomControlador + "'");
                if (sIP != "")
                {
                    // This local is the id looked up for this controller, and it is used in the
                    // audit record below instead of the form's field.
                    string sIDControlador = cmdBd.Exevalue("PPSelIDControlador", "'" + sNomControlador + "'");
                    string sPorta = cmdBd.Exevalue("PPSelPortaControlador", "'" + sNomControlador + "'");
                    // The "0" prefix makes an empty port give 0, while "502" becomes "0502", which
                    // parses as 502.
                    int iPort = Convert.ToInt32("0" + sPorta);

                    sIPReverso = cmdBd.Exevalue("PPSelParametros", "12");
                    sRefReverso = cmdBd.Exevalue("PPSelParametros", "11");
                    bReverso = false;
                    if (sRefReverso != "")
                        bReverso = true;
                        
                    if (bReverso)
                    {
                        sIP = sIPReverso;
                        // In reverse mode the connection always uses port 5999 on the host from
                        // parameter 12; the port logged below is still the database value.
                        iPort = 5999;
                    }

                    cliLog("------------------------------------------");
                    cliLog("Conectando IP        : " + sIP);
                    cliLog("Conectando Porta     : " + sPorta);

                    conectaControlador(sIP, iPort);

                    // This fixed two-second pause blocks without pumping messages, on top of the
                    // wait inside conectaControlador.
                    System.Threading.Thread.Sleep(2000);

                    if ((cliSk != null) && bCliSk)
                    {
                        cliLog("Enviando Comando para: " + sNomControlador );
                        cliLog("Enviando Comando IP  : " + sIP);
                        cliLog("Enviando Comando Porta: " + sPorta);
                        cliLog("Controlador Conetador : " + sNomControlador);
                        
                        string strParam = sIDControlador + "," + sCodUsuario + ",'" + sqlTxt(sComando) + "'";
                        cmdBd.ExecmdProc("PPRegAuditoriaComandoCental", strParam);
                        if ((cmdBd.SError != null))
                            cliLog("Erro: " + cmdBd.SError);

                        if (rbLiberarPlano.Checked)
                            cliLog("Liberando Plano        : " + cboPlanos.Text);
                        else if (rbFuso.Checked)
                            cliLog("Setando Fuso Horário  : " + txtFuso.Text);
                        else
                            cliLog("Forçando Plano        : " + cboPlanos.Text);

                        // Inserted as 'N' before sending; analisaPacote updates the row when the
                        // controller answers.
                        strParam = sIdForca + ",'" + sNomControlador + "','" + sqlTxt(sComando) + "','N'";
                        cmdBd.ExecmdProc("PPInsHistoricoFP", strParam);
                        if ((cmdBd.SError != null))
                            cliLog("Erro: " + cmdBd.SError);

                        int i = 10000;
                        bRespondeu = false;
                        cliSk.SendByte(buffer);
                        while (i > 0 && !bRespondeu)
                        {
                            System.Threading.Thread.Sleep(250);
                            Application.DoEvents();
                            i -= 250;
                        }
                        cliSk.Disconnect();
                    }
                    else
                    {
                        cliLog("Indisponível          : " + sNomControlador);
                    }
                }
                else
                {
                    cliLog("Controlador não identificado: " + sNomControlador);
                    return;
                }
            }
            catch (Exception err)
            {
                cliLog("Err (enviaCmd): " + err.Message);
            }
        }

        /// <summary>
        /// Switches to sub-area mode and filters the area rows. If the current row changes, the
        /// bound lblIDArea fires its TextChanged handler and everything is reloaded for that area.
        /// </summary>
        private void rbSubA_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSubA.Checked)
            {
                sDomTipo = "SA";
                bdsAneis.Position = 0; // Mono keeps a position past the narrowed list
                bdsAneis.Filter = "DomTipo = '" + sDomTipo + "'";
            }
        }

        private void rbAgrup_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAgrup.Checked)
            {
                sDomTipo = "AG";
                bdsAneis.Position = 0; // Mono keeps a position past the narrowed list
                bdsAneis.Filter = "DomTipo = '" + sDomTipo + "'";
            }
        }

        /// <summary>
        /// The plan fields are usable only while forcing is chosen; atualizaLbx may also set this
        /// panel from the controller count.
        /// </summary>
        private void rbForcaP_CheckedChanged(object sender, EventArgs e)
        {
            GPPlano.Enabled = rbForcaP.Checked;
        }

        private void FrmCmdArea_Shown(object sender, EventArgs e)
        {
            rbSubA.Checked = true;
        }

        /// <summary>
        /// The "0" prefix turns an empty id into "0", so both grids load empty rather than failing
        /// on a blank parameter.
        /// </summary>
        private void lblForcaP_TextChanged(object sender, EventArgs e)
        {
            updatBds(ref bdsSA, "PPSelHistoricoFP",  "0" + lblForcaP.Text + ",'" + sDomTipo + "'");
            updatBds(ref bdsLCM, "PPSelForcaPlanoLog", "0" + lblForcaP.Text);
        }
    }
}
