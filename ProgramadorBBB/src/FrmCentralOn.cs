/*
 * Acts as a remote console for one controller over a TCP client socket. On show it connects and
 * sends a subscribe command, it sends an unsubscribe before disconnecting on close, and in between
 * it requests state and sends force-plan, release-plan or time-zone commands. Outgoing commands
 * are framed with "$", a CRC and "#$", recorded through an audit procedure and then sent. Incoming
 * reads are split on '&', checked by CRC, split on '#' and dispatched by the code in field 1.
 * Socket callbacks talk to the waiting UI loops through the shared bCliSk and sResposta fields,
 * and they reach controls only through BeginInvoke.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TClientSocket;

namespace ProgramadorBBB
{
    public partial class FrmCentralOn : Form
    {
        private delegate void LogDeleg(string sLog);
        private delegate void AneisDeleg(string[] pac);
        private ClientSocket cliSk = null;
        public ClassDados.ClasseDml cmdBd;

        public string sNomControlador = "";
        public string sIPControlador = "";
        public string sPortaControlador = "";
        public string sCodUsuario = "0";
        public string sIDControlador = "0";
        public bool bProgramador = false;

        /// <summary>
        /// One instance both checks incoming packets and computes the checksum for outgoing ones.
        /// </summary>
        private Crc16Ccitt crc = new Crc16Ccitt(InitialCrcValue.NonZero1);
        Messagens.ClsMessagens Clmsg = new Messagens.ClsMessagens();

        /// <summary>
        /// bCliSk is set by the connect event and cleared on error or disconnect. sResposta is
        /// filled by analisaPacote with the code of a reply, and btnSend_Click polls for it.
        /// </summary>
        private bool bCliSk = false;
        private string sResposta = "";

        public FrmCentralOn()
        {
            InitializeComponent();
        }

        private void FrmCentralOn_Load(object sender, EventArgs e)
        {
            this.Text += ": " + sNomControlador;

            string strParam = sIDControlador + "," + sCodUsuario + ",'MODULO COMANDOS CONTROLADOR', 'CM'";
            cmdBd.ExecmdProc("PPRegAuditoriaComandoCental", strParam);

            // planos de todos os anéis do controlador
            DataSet ds = cmdBd.Excsel("PPSelPlanosPG", sIDControlador);
            // Plan ids are gathered across all rings without duplicates. PN98 and PN99 are then
            // always added, and the combo keeps the list sorted.
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drP in ds.Tables[0].Rows)
                {
                    if (!cboPlanos.Items.Contains(drP["IDPlano"].ToString()))
                        cboPlanos.Items.Add(drP["IDPlano"].ToString());
                }
            }
            cboPlanos.Items.Add("PN98");
            cboPlanos.Items.Add("PN99");
        }

        private void FrmCentralOn_Shown(object sender, EventArgs e)
        {
            // Assina o envio dos estados (0001/0002) pelo controlador
            if (conectaControlador())
                enviaSK("#2001#" + strData() + "#");
        }

        /// <summary>
        /// The unsubscribe command is sent only when a live connection exists.
        /// </summary>
        private void FrmCentralOn_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (cliSk != null && bCliSk)
            {
                enviaSK("#2002#" + strData() + "#");
                cliSk.Disconnect();
            }
        }

        /// <summary>
        /// Produces the date as yyyy-MM-dd, a space, the long time string, "#" and the controller
        /// name, so it fills two '#'-separated fields. Callers append the closing "#".
        /// </summary>
        private string strData()
        {
            return string.Format("{0:yyyy-MM-dd}", DateTime.Now) + " " + DateTime.Now.ToLongTimeString() + "#" + sNomControlador;
        }

        private bool conectaControlador()
        {
            try
            {
                bCliSk = false;
                cliLog("Conectando: " + sIPControlador + ":" + sPortaControlador);
                // Prefixing "0" turns an empty port into 0 instead of throwing.
                cliSk = new ClientSocket(sIPControlador, Convert.ToInt32("0" + sPortaControlador), false);
                cliSk.OnConnect += new ClientSocket.ConnectionDelegate(cliSk_OnConnect);
                cliSk.OnRead += new ClientSocket.ConnectionDelegate(cliSk_OnRead);
                cliSk.OnError += new ClientSocket.ErrorDelegate(cliSk_OnError);
                cliSk.OnDisconnect += delegate { bCliSk = false; };
                cliSk.Connect();

                // Waits up to 2000 ms in 250 ms steps (8 polls) for OnConnect to set bCliSk.
                // DoEvents keeps the form responsive and lets queued BeginInvoke calls run during
                // the wait.
                int i = 2000;
                while (i > 0 && !bCliSk)
                {
                    System.Threading.Thread.Sleep(250);
                    Application.DoEvents();
                    i -= 250;
                }
                if (!bCliSk)
                    cliLog("Indisponível          : " + sNomControlador);
                return bCliSk;
            }
            catch (Exception err)
            {
                cliLog("Erro (conectaControlador): " + err.Message);
                return false;
            }
        }

        private void cliSk_OnConnect(System.Net.Sockets.Socket soc)
        {
            cliLog("Conectado Controlador: " + sNomControlador);
            bCliSk = true;
        }

        private void cliSk_OnRead(System.Net.Sockets.Socket soc)
        {
            // A single read may hold several packets, separated by '&', and each one is analysed
            // on its own.
            String sMsg = Encoding.ASCII.GetString(cliSk.ReceivedBytes);
            foreach (string sPac in sMsg.Split('&'))
                analisaPacote(sPac);
        }

        private void cliSk_OnError(string ErroMessage, System.Net.Sockets.Socket soc, int ErroCode)
        {
            bCliSk = false;
            // Errors whose text contains "descartado" or "cancelamento" still drop the connection
            // but are not logged.
            if (!ErroMessage.Contains("descartado") && !ErroMessage.Contains("cancelamento"))
                cliLog("Erro: " + ErroMessage);
            try
            {
                cliSk.Disconnect();
                cliLog("Desconectado Controlador: " + sNomControlador);
            }
            catch
            {
            }
        }

        private void analisaPacote(string sMsg)
        {
            // Packets that fail the CRC check are dropped. The check takes the message by ref and
            // may change it.
            if (!crc.ValidaPacote(ref sMsg))
                return;

            // Removes line breaks, the "$" delimiters and NULs before the fields are split.
            sMsg = sMsg.Replace("\r", "").Replace("\n", "").Replace("$", "").Replace("\0", "");
            string[] pac = sMsg.Split('#');

            if (pac[1] == "0002")
            {
                // The state packet updates controls, so it is passed to the form's thread with
                // BeginInvoke.
                BeginInvoke(new AneisDeleg(atualizaAneis), new object[] { pac });
            }
            else if (pac.Length > 6 && pac[1] == "0006")
            {
                cliLog("Controlador: " + pac[2] + " Plano Forçado: " + pac[3] + " - Status: " + pac[5] + " - " + pac[6]);
                sResposta = pac[1];
            }
            else if (pac.Length > 4 && (pac[1] == "0007" || pac[1] == "0012"))
            {
                cliLog("Controlador: " + pac[2] + (pac[1] == "0007" ? " Plano Cancelado: " : " Fuso: ") + pac[3] + " - " + pac[4]);
                sResposta = pac[1];
            }
        }

        // Bloco de 11 campos por anel a partir de [3]; relógio do controlador em [Length-3]
        private void atualizaAneis(string[] pac)
        {
            lbxAneis.Items.Clear();
            // Stops at the first field that does not start with "AN", or when a full block would
            // reach the last three fields. With 28 fields, i=3 and i=14 are read (12 < 25 and 23 <
            // 25), and i=25 stops the loop.
            for (int i = 3; i + 9 < pac.Length - 3 && pac[i].StartsWith("AN"); i += 11)
            {
                lbxAneis.Items.Add(pac[i] + "  Plano: " + pac[i + 1] + "  Forçado: " + pac[i + 5] + "  Início: " + pac[i + 4] + "  Estágio: " + pac[i + 9] + "  Tempo: " + pac[i + 8]);
            }
            lblRelogio.Text = "Horário Controlador: " + pac[pac.Length - 3];
        }

        private void enviaSK(string sComando)
        {
            byte[] tbCrc = crc.ComputeChecksumBytes(Encoding.ASCII.GetBytes(sComando));
            // The two checksum bytes are written with index 1 first, then index 0, before the "#$"
            // terminator.
            String sCrc = crc.ByteArrayToString(new byte[] { tbCrc[1] }) + crc.ByteArrayToString(new byte[] { tbCrc[0] });
            sComando = "$" + sComando + sCrc + "#$";

            // Each framed command is recorded with single quotes doubled before it is sent.
            string strParam = sIDControlador + "," + sCodUsuario + ",'" + sComando.Replace("'", "''") + "'";
            cmdBd.ExecmdProc("PPRegAuditoriaComandoCental", strParam);

            cliSk.SendByte(Encoding.ASCII.GetBytes(sComando));
        }

        private void btnEstado_Click(object sender, EventArgs e)
        {
            if (bCliSk || conectaControlador())
                enviaSK("#0002#" + strData() + "#");
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            DateTime dDt;
            // Forcing needs at least two characters, because the plan code sent is the last two
            // characters of the id, and it needs both times to parse.
            if (rbForcaP.Checked && cboPlanos.Text.Length < 2)
            {
                Clmsg.frmM.sMsg = "Selecione um Plano!";
                return;
            }
            if (rbForcaP.Checked && !(DateTime.TryParse(hIniPlano.Text, out dDt) && DateTime.TryParse(hFinPlano.Text, out dDt)))
            {
                Clmsg.frmM.sMsg = "Horário Inválido!";
                return;
            }

            string sMensag = "Confirma Forçar Plano??";
            if (rbLiberarPlano.Checked)
                sMensag = "Confirma Liberação Plano??";
            else if (rbFuso.Checked)
                sMensag = "Confirma Set Fuso Horário??";

            Clmsg.frmP.sMsg = sMensag;
            if (!Clmsg.frmP.bConf)
                return;

            // No single-ring option checked (the "Anel 1234" choice) gives "0".
            string nAnel = rbAn1.Checked ? "1" : rbAn2.Checked ? "2" : rbAn3.Checked ? "3" : rbAn4.Checked ? "4" : "0";

            string sComando;
            if (rbLiberarPlano.Checked)
                sComando = "#0007#" + strData() + "#";
            else if (rbFuso.Checked)
                sComando = "#0012#" + txtFuso.Text + "#" + strData() + "#";
            else
                sComando = "#0006#" + cboPlanos.Text.Substring(cboPlanos.Text.Length - 2, 2) + "#" + nAnel + "#X#X#X#X#" + hIniPlano.Text + "#" + hFinPlano.Text + "##" + strData() + "#";

            if (!bCliSk && !conectaControlador())
                return;

            sResposta = "";
            enviaSK(sComando);

            // Waits up to 10000 ms (40 polls of 250 ms) for a reply code. When one arrives, a
            // state request is sent at once to refresh the display.
            int i = 10000;
            while (i > 0 && sResposta == "")
            {
                System.Threading.Thread.Sleep(250);
                Application.DoEvents();
                i -= 250;
            }
            if (sResposta == "")
                cliLog("Sem resposta          : " + sNomControlador);
            else
                btnEstado_Click(sender, e);
        }

        private void btnArea_Click(object sender, EventArgs e)
        {
            FrmCmdArea frm = new FrmCmdArea();
            frm.cmdBd = cmdBd;
            frm.sCodUsuario = sCodUsuario;
            frm.sIDControlador = sIDControlador;
            frm.ShowDialog();
        }

        private void rbForcaP_CheckedChanged(object sender, EventArgs e)
        {
            // The plan, time and ring inputs are usable only while "Forçar Plano" is selected.
            GPPlano.Enabled = rbForcaP.Checked;
        }

        private void cliLog(string sMsg)
        {
            try
            {
                BeginInvoke(new LogDeleg(Leucli), new object[] { sMsg });
            }
            catch
            {
            }
        }

        private void Leucli(string sMsg)
        {
            // Clears the log once it holds more than 500 lines, which keeps the text box bounded.
            if (txtLogCli.Lines.Length > 500)
                txtLogCli.Text = "";
            txtLogCli.AppendText(sMsg + "\r\n");
        }
    }
}
