/*
 * Shows the live state of one traffic controller: its signal groups are drawn as arrow controls
 * over a map picture, and each ring has a status panel. In central mode (bCentral), timerH polls
 * the web database with "SelRealTime". Otherwise timerSk keeps a TCP client connected, timerH
 * sends requests every 237 ticks, and the replies arrive through cliSk_OnRead. Both paths feed
 * atualizaGrupos, which splits the reply into packets; analisaPacote then routes group states to
 * setCor and ring fields to atualizaAneis. Load must run first, because it sets sXMLArquivo and
 * dtsXML, which Write, Read and every signal control share. An operator moves a group by typing
 * its number in gpA and then pressing Enter or clicking the map.
 */
using ClassDados;
using Messagens;
using ProjetoApi;
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TClientSocket;
using UserSetasSemaforo;
using Utility.ModifyRegistry;

namespace ProgramadorBBB
{
    public partial class FrmEmuladorV2 : Form
    {        
        /// <summary>
        /// Stays null when the "croqui" setting is empty. When it is set, the settings XML and the
        /// map PNG are downloaded from and uploaded to this service, named by contract and
        /// controller.
        /// </summary>
        private ImagApi ApiMagem = null;
        /// <summary>
        /// Settings store read from Emulador.xml. Row 0 of Tables[1] holds one column per key, and
        /// Load hands this same instance to every signal control.
        /// </summary>
        private DataSet dtsXML;

        #region variaveis
        public string sContrato = "";
        string sCroqui = "";
        private ModifyRegistry reg = new ModifyRegistry();
        ClsMessagens Clmsg = new ClsMessagens();
        /// <summary>
        /// True selects database polling in timerH and Shown; false selects the socket path and
        /// starts timerSk in Load.
        /// </summary>
        public Boolean bCentral = false;
        /// <summary>
        /// Replaced with a new client on every reconnect made by iniSoket.
        /// </summary>
        ClientSocket cliSk;
        // Create an instance of the class.
        Crc16Ccitt crc = new Crc16Ccitt(InitialCrcValue.NonZero1);
        public ClasseDml cmdw = new ClasseDml();
        /// <summary>
        /// Used in the database query, in every request frame, in the settings key "ImgMapa" +
        /// name, and in the file names on the image service. If it is empty, Shown leaves timerH
        /// off.
        /// </summary>
        public string sNomControlador = "000152"; // default 
        public string sIDControlador = "";
        public string sCodUsuario = "000152";
        /// <summary>
        /// Set while the form closes, so a tick already queued returns at once.
        /// </summary>
        public Boolean bCancelado = false;
        bool bMover = false;
        /// <summary>
        /// True only between OnConnect and a disconnect or error. It gates sending in timerH and
        /// enviaSK and triggers reconnects in timerSk.
        /// </summary>
        bool bCliSk = false;
        public string sUrlWeb = "";
        public string sIPControlador = "192.168.11.102"; // default 
        /// <summary>
        /// Parsed with Convert.ToInt32 in iniSoket, so a non-numeric value throws there.
        /// </summary>
        public string sPortaControlador = "48431";
        public string IdControlador = "";
        /// <summary>
        /// Tick counter for the socket path; its starting value is above 236, so requests go out on
        /// the first connected tick. After sending it drops to 0 and is incremented, so the next
        /// send comes when the check sees 237, which is every 237 ticks.
        /// </summary>
        int iOnlIne = 241;
        /// <summary>
        /// Group number and raw text from the last Enter or Delete in gpA. A later map click places
        /// the group they name.
        /// </summary>
        int iGFPos = 0;
        string sGFPos = "";
        /// <summary>
        /// Set in Load to Emulador.xml in the executable's folder. Write saves there through a .tmp
        /// copy.
        /// </summary>
        string sXMLArquivo = "";

        #endregion

        public FrmEmuladorV2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Socket callbacks may run off the UI thread, so the text is queued to Leucli on the
        /// form's thread. Any exception from BeginInvoke, such as when the window handle no longer
        /// exists, is discarded.
        /// </summary>
        private void cliLog(string sMsg)
        {
            try
            {
                this.BeginInvoke(new LogDeleg(Leucli), new object[] { sMsg }); //compartilha com a Thread
            }
            catch
            {
            }
        }

        /// <summary>
        /// timerSk calls this while bCliSk is false. It builds a fresh client for the configured
        /// endpoint, attaches the four handlers and starts connecting.
        /// </summary>
        private void iniSoket()
        {
            cliSk = new ClientSocket(sIPControlador, Convert.ToInt32(sPortaControlador), false);
            cliSk.OnConnect += new ClientSocket.ConnectionDelegate(cliSk_OnConnect);
            cliSk.OnRead += new ClientSocket.ConnectionDelegate(cliSk_OnRead);
            cliSk.OnDisconnect += new ClientSocket.ConnectionDelegate(cliSk_OnDisconnect);
            cliSk.OnError += new ClientSocket.ErrorDelegate(cliSk_OnError);
            cliSk.Connect();
        }

        void cliSk_OnError(string ErroMessage, System.Net.Sockets.Socket soc, int ErroCode)
        {
            try
            {
                // Cleared first, so timerSk starts reconnecting and enviaSK stops writing even if
                // the code below fails.
                bCliSk = false;
                // Messages containing either word are not logged; every other error is logged.
                if (!ErroMessage.Contains("descartado") && !ErroMessage.Contains("cancelamento"))
                    cliLog("Erro: " + ErroMessage + "\r\n");

                try
                {
                    // Forces the socket closed; any failure while disconnecting is ignored.
                    cliSk.Disconnect();
                    cliLog("Desconectado Servidor\r\n");
                }
                catch
                {
                }
            }
            catch
            {
            }
        }
        void cliSk_OnDisconnect(System.Net.Sockets.Socket soc)
        {
            // Logs only if a connection was up. After an error, OnError has already cleared the
            // flag, so the same drop is not logged twice.
            if (bCliSk)
                cliLog("Desconectado Servidor...\r\n");
            bCliSk = false;
        }
        void cliSk_OnRead(System.Net.Sockets.Socket soc)
        {
            // The whole received buffer is decoded as ASCII, and the parsing is queued onto the
            // form's thread.
            String Resp = Encoding.ASCII.GetString(cliSk.ReceivedBytes);
            try
            {
                this.BeginInvoke(new LogDeleg(atualizaGrupos), Resp);
            }
            catch
            {
            }
        }
        void cliSk_OnConnect(System.Net.Sockets.Socket soc)
        {
            cliLog("Conectado Servidor BBB...\r\n");
            // Set after the log call. From the next timerH tick on, requests are sent.
            bCliSk = true;
        }

        /// <summary>
        /// Once the box holds more than 15 lines it is emptied before appending, which keeps the
        /// log short. It then scrolls to the end.
        /// </summary>
        private void Leucli(string sMsg)
        {
            if (txtLog.Lines.Length > 15)
                txtLog.Text = "";
            txtLog.SelectedText = string.Empty;
            txtLog.Text += sMsg;
            txtLog.SelectionStart = txtLog.Text.Length;
            txtLog.ScrollToCaret();
            txtLog.Refresh();
        }

        /// <summary>
        /// Two lowercase hex digits per byte, so { 0x0A, 0xFF } becomes "0aff".
        /// </summary>
        public static string ByteArrayToString(byte[] ba)
        {
            StringBuilder hex = new StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
                hex.AppendFormat("{0:x2}", b);
            return hex.ToString();
        }
        /// <summary>
        /// Runs on the form's thread, queued by setCor. The caption is the last three characters of
        /// the control's name, so "ugG01B" gives "01B" and "ugG01" gives "G01".
        /// </summary>
        private void LigaGrupo(UserSetaSema Grupo , Boolean bVisible)
        {
            try
            {
                Grupo.Visible = bVisible;
                Grupo.sControlador = sNomControlador;
                Grupo.lblGrupo.Text = Grupo.Name.Substring(Grupo.Name.Length - 3, 3);
            }
            catch
            {
            }
        }
        /// <summary>
        /// A status string has a one-character flag, then three colour digits, then an optional
        /// three-character forced time. "P100015", for example, gives flag "P", colour "100" (red)
        /// and forced time "015". For "I000" the Substring(4, 3) call throws, so the forced time
        /// stays "000".
        /// </summary>
        private void setCor(string sTatus, ref UserSetaSema Grupo)
        {
            // A status shorter than four characters throws here. That ends the whole packet in
            // analisaPacote's catch.
            string sCor = sTatus.Substring(1, 3);
            string sPV = sTatus.Substring(0, 1);
            string sForcado = "000";
            try
            {
                sForcado = sTatus.Substring(4, 3);
            }
            catch
            {
            }
            // The flag "I" hides the group. Any other flag shows it. Visibility goes through
            // BeginInvoke, after the rest of the packet is drawn.
            this.BeginInvoke(new GrupoDeleg(LigaGrupo), new object[] { Grupo , sPV == "I" ? false : true }); 
            // Both branches set a white background; only sTipo differs. "P" gives "P", and any
            // other flag, "I" included, gives "V".
            if (sPV == "P")
            {
                Grupo.BackColor = Color.White;
                Grupo.sTipo = "P";
            }
            else
            {
                Grupo.BackColor = Color.White;
                Grupo.sTipo = "V";
            }
            if (Grupo .sControlador == "")
                Grupo.sControlador = sNomControlador;

            // Each colour code maps to one LED state, and LED is skipped when the control's
            // sStatus and sTempoF already equal the new colour and forced time. A colour code
            // outside these four leaves the control unchanged.
            if (sCor == "000")
            {
                if (Grupo.sStatus != sCor || Grupo.sTempoF != sForcado)
                    Grupo.LED(UserSetaSema.StructLed.off, sForcado);
            }
            if (sCor == "100")
            {
                if (Grupo.sStatus != sCor || Grupo.sTempoF != sForcado)
                    Grupo.LED(UserSetaSema.StructLed.red, sForcado );
            }
            if (sCor == "010")
            {
                if (Grupo.sStatus != sCor || Grupo.sTempoF != sForcado)
                    Grupo.LED(UserSetaSema.StructLed.yellow, sForcado );
            }
            if (sCor == "001")
            {
                if (Grupo.sStatus != sCor || Grupo.sTempoF != sForcado)
                    Grupo.LED(UserSetaSema.StructLed.green, sForcado );
            }
        }
        #region Grupos
        /// <summary>
        /// Matches LigaGrupo, so setCor can queue visibility changes.
        /// </summary>
        private delegate void GrupoDeleg(UserSetaSema Grupo, Boolean bVisible);

        #endregion
        #region log cor
        private delegate void CboDeleg(string sLog);
        /// <summary>
        /// Used to queue Leucli, exibeHora and atualizaGrupos onto the form's thread.
        /// </summary>
        private delegate void LogDeleg(string sLog);
        /// <summary>
        /// Used to queue atualizaAneis with the full split packet.
        /// </summary>
        private delegate void AneisDeleg(string[] sDados);
        private delegate void LogAneisDeleg(string[] sLog, int iAnel);

        #endregion

        private void exibeHora(string sHora)
        {
            lblHoraStatus.Text = "Horário Controlador - Ultima Atualização: " + sHora;
        }
        /// <summary>
        /// Only text accepted by ValidaPacote is parsed. It is passed by ref, so the text split
        /// below is whatever that call leaves in it. CR, LF, '$' and NUL are then stripped and the
        /// rest is split on '#', with field 1 holding the packet type. Any exception, such as a
        /// packet with too few fields, drops the rest of the packet without a message.
        /// </summary>
        private void analisaPacote(string sMsg)
        {
            try
            {
                if (crc.ValidaPacote(ref sMsg))
                {
                    sMsg = sMsg.Replace("\r", "").Replace("\n", "").Replace("$", "").Replace("\0", "");
                    if (sMsg == "")
                        return;

                    string[] sSplit = sMsg.Split('#');
                    int iindice = 0;
                    if (sSplit[1] == "0001") // Semaforos
                    {
                        // For type "0001" the time is field 27. A packet with fewer than 28 fields
                        // throws here, before any group is updated.
                        this.BeginInvoke(new LogDeleg(exibeHora), new object[] { sSplit[27] }); //compartilha com a Thread
                        for (int i = 3; i < sSplit.Length; i++)
                        {
                            // Field i feeds group i - 2, so fields 3 to 10 drive groups 1 to 8.
                            // Each group's status is applied to its plain, B and C controls, and
                            // later fields match no group.
                            iindice = (i - 2);
                            if (iindice == 1)
                            {
                                setCor(sSplit[i], ref ugG01);
                                setCor(sSplit[i], ref ugG01B);
                                setCor(sSplit[i], ref ugG01C);
                            }
                            if (iindice == 2)
                            {
                                setCor(sSplit[i], ref ugG02);
                                setCor(sSplit[i], ref ugG02B);
                                setCor(sSplit[i], ref ugG02C);
                            }
                            if (iindice == 3)
                            {
                                setCor(sSplit[i], ref ugG03);
                                setCor(sSplit[i], ref ugG03B);
                                setCor(sSplit[i], ref ugG03C);
                            }
                            if (iindice == 4)
                            {
                                setCor(sSplit[i], ref ugG04);
                                setCor(sSplit[i], ref ugG04B);
                                setCor(sSplit[i], ref ugG04C);
                            }

                            if (iindice == 5)
                            {
                                setCor(sSplit[i], ref ugG05);
                                setCor(sSplit[i], ref ugG05B);
                                setCor(sSplit[i], ref ugG05C);
                            }
                            if (iindice == 6)
                            {
                                setCor(sSplit[i], ref ugG06);
                                setCor(sSplit[i], ref ugG06B);
                                setCor(sSplit[i], ref ugG06C);
                            }
                            if (iindice == 7)
                            {
                                setCor(sSplit[i], ref ugG07);
                                setCor(sSplit[i], ref ugG07B);
                                setCor(sSplit[i], ref ugG07C);
                            }
                            if (iindice == 8)
                            {
                                setCor(sSplit[i], ref ugG08);
                                setCor(sSplit[i], ref ugG08B);
                                setCor(sSplit[i], ref ugG08C);
                            }
                        }
                    }
                    if (sSplit[1] == "0002") // Aneis
                    {
                        // For type "0002" the time is the third field from the end, and
                        // atualizaAneis receives the whole array.
                        this.BeginInvoke(new LogDeleg(exibeHora), new object[] { sSplit[sSplit.Length - 3] }); //compartilha com a Thread
                        this.BeginInvoke(new AneisDeleg(atualizaAneis), new object[] { sSplit }); //compartilha com a Thread
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each ring reads a block of 11 fields, starting at 3 + 11 × (ring − 1), so the blocks
        /// start at 3, 14, 25 and 36. Within a block: +0 is the ID, and the panel is shown only
        /// when it equals "AN0n"; +1 is the plan; +2 and +3 are joined with '/' as the type; +4 is
        /// the start time; +5 is forced; +8 and +9 fill the Tempo and Est labels. Each ring has its
        /// own try, so a short array stops the later rings without undoing the earlier ones.
        /// </summary>
        private void atualizaAneis(string[] sDados)
        {
            try
            {
                try
                {
                    // With the 48-null array from atualizaGrupos the comparison is false, so the
                    // panel hides. Tipo then shows "/" because the two nulls are concatenated.
                    gpAN1.Visible = sDados[3] == "AN01";
                    Plano01.Text = sDados[4];
                    Tipo01.Text = sDados[5] + "/" + sDados[6];
                    HInicio01.Text = sDados[7];
                    Forcado01.Text = sDados[8];
                    lblIDTempo1.Text = sDados[11];
                    lblIDEst1.Text = sDados[12];
                }
                catch
                {
                }
                try
                {
                    gpAN2.Visible = sDados[14] == "AN02";
                    Plano02.Text = sDados[15];
                    Tipo02.Text = sDados[16] + "/" + sDados[17];
                    HInicio02.Text = sDados[18];
                    Forcado02.Text = sDados[19];
                    lblIDTempo2.Text = sDados[22];
                    lblIDEst2.Text = sDados[23];
                }
                catch
                {
                }
                try
                {
                    gpAN3.Visible = sDados[25] == "AN03";
                    Plano03.Text = sDados[26];
                    Tipo03.Text = sDados[27] + "/" + sDados[28];
                    HInicio03.Text = sDados[29];
                    Forcado03.Text = sDados[30];
                    lblIDTempo3.Text = sDados[33];
                    lblIDEst3.Text = sDados[34];
                }
                catch
                {
                }
                try
                {
                    gpAN4.Visible = sDados[36] == "AN04";
                    Plano04.Text = sDados[37];
                    Tipo04.Text = sDados[38] + "/" + sDados[39];
                    HInicio04.Text = sDados[40];
                    Forcado04.Text = sDados[41];
                    lblIDTempo4.Text = sDados[44];
                    lblIDEst4.Text = sDados[45];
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
        /// One reply can carry several packets separated by '&amp;', and each non-empty part is
        /// parsed in turn. An empty reply, or one that starts with '&amp;', takes the reset branch
        /// instead.
        /// </summary>
        private void atualizaGrupos(string sRet)
        {
            string[] sData = sRet.Split('&');
            if (sData.Length > 0 && sData[0] != "")
            {
                for (int i = 0; i < sData.Length; i++)
                {
                    if (sData[i] != "")
                        analisaPacote(sData[i].Replace("\r", "").Replace("\r", "").Replace("&", ""));
                }
            }
            else
            {
                // The reset hides all four ring panels. It also sends "I000" to the plain controls
                // of groups 1 to 12, which hides them. Their B and C copies are not touched.
                sData = new string[48];
                atualizaAneis(sData);
                int iindice = 0;
                string sTstatus = "I000";
                // i runs from 3 to 47, giving iindice 1 to 45; only 1 to 12 match a control.
                for (int i = 3; i < sData.Length; i++)
                {
                    iindice = (i - 2);
                    if (iindice == 1)
                        setCor(sTstatus, ref ugG01);
                    if (iindice == 2)
                        setCor(sTstatus, ref ugG02);
                    if (iindice == 3)
                        setCor(sTstatus, ref ugG03);
                    if (iindice == 4)
                        setCor(sTstatus, ref ugG04);
                    if (iindice == 5)
                        setCor(sTstatus, ref ugG05);
                    if (iindice == 6)
                        setCor(sTstatus, ref ugG06);
                    if (iindice == 7)
                        setCor(sTstatus, ref ugG07);
                    if (iindice == 8)
                        setCor(sTstatus, ref ugG08);
                    if (iindice == 9)
                        setCor(sTstatus, ref ugG09);
                    if (iindice == 10)
                        setCor(sTstatus, ref ugG10);
                    if (iindice == 11)
                        setCor(sTstatus, ref ugG11);
                    if (iindice == 12)
                        setCor(sTstatus, ref ugG12);
                }
            }
        }

        /// <summary>
        /// The timer is switched off while the tick works, so a slow database call or the sleeps
        /// below cannot start overlapping ticks. It is switched back on at the end.
        /// </summary>
        private void timerH_Tick(object sender, EventArgs e)
        {
            string Resp = "";
            if (bCancelado) return;
            timerH.Enabled = false;
            string sRet = "";
            if (bCentral)
            {
                // Single quotes in the name are doubled and the name is wrapped in quotes, so A'B
                // is sent as 'A''B'.
                sRet = cmdw.Exevalue("SelRealTime", "'" + sNomControlador.Replace("'", "''") + "'");
                atualizaGrupos(sRet);
            }
            else
            {
                if (bCliSk)
                {
                    // The stamp is the date as yyyy-MM-dd, a space, the culture's long time, '#',
                    // and the controller name.
                    string strRecibo = string.Format("{0:yyyy-MM-dd}", DateTime.Now) + " " + DateTime.Now.ToLongTimeString() + "#" + sNomControlador;
                    if (iOnlIne > 236)
                    {
                        // Three requests, codes 2001, 0001 and 0002, are sent 100 ms apart on the
                        // form's thread, so the form is unresponsive for about 200 ms. Replies of
                        // type 0001 and 0002 are the ones analisaPacote parses.
                        Resp = "#2001#" + strRecibo + "#"; // Comunica Recebido
                        enviaSK(Resp);
                        Thread.Sleep(100);
                        Resp = Resp = "#0001#" + strRecibo + "#"; // Fases
                        enviaSK(Resp);
                        Thread.Sleep(100);
                        Resp = "#0002#" + strRecibo + "#"; // Aneis
                        enviaSK(Resp);
                        iOnlIne = 0;
                    }
                    iOnlIne++;
                }
            }
            timerH.Enabled = true;
        }

        /// <summary>
        /// Builds a frame of "$" + body + checksum text + "#$". The checksum is taken over the
        /// ASCII body, and its two bytes are written as text in reverse order: byte 1 first, then
        /// byte 0. When there is no client or no connection, the frame is dropped without notice.
        /// </summary>
        private void enviaSK(string sDados)
        {
            byte[] byData = System.Text.Encoding.ASCII.GetBytes(sDados);
            string sTeste = ByteArrayToString(byData);
            byte[] byCrc = crc.ComputeChecksumBytes(byData);
            byte[] bycrc2 = new byte[1];
            byte[] bycrc1 = new byte[1];
            Array.Copy(byCrc, 0, bycrc2, 0, 1);
            Array.Copy(byCrc, 1, bycrc1, 0, 1);
            string sCrc = crc.ByteArrayToString(bycrc1) + crc.ByteArrayToString(bycrc2);

            sDados = "$" + sDados + sCrc + "#$";
            string[] split = sDados.Split('#');
            string str = split[split.Length - 3];
            byData = System.Text.Encoding.ASCII.GetBytes(sDados);
            if (cliSk != null && bCliSk)
                cliSk.SendByte(byData);
        }

        /// <summary>
        /// Disposes all 36 signal controls; if one throws, the rest are skipped. It then sends the
        /// 2002 request, which goes out only while connected, and stops timerH. Finally it sets
        /// bCancelado so that a tick already queued does nothing.
        /// </summary>
        private void FrmEmulador_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                ugG01.Dispose();
                ugG02.Dispose();
                ugG03.Dispose();
                ugG04.Dispose();
                ugG05.Dispose();
                ugG06.Dispose();
                ugG07.Dispose();
                ugG08.Dispose();
                ugG09.Dispose();
                ugG10.Dispose();
                ugG11.Dispose();
                ugG12.Dispose();

                ugG01B.Dispose();
                ugG02B.Dispose();
                ugG03B.Dispose();
                ugG04B.Dispose();
                ugG05B.Dispose();
                ugG06B.Dispose();
                ugG07B.Dispose();
                ugG08B.Dispose();
                ugG09B.Dispose();
                ugG10B.Dispose();
                ugG11B.Dispose();
                ugG12B.Dispose();

                ugG01C.Dispose();
                ugG02C.Dispose();
                ugG03C.Dispose();
                ugG04C.Dispose();
                ugG05C.Dispose();
                ugG06C.Dispose();
                ugG07C.Dispose();
                ugG08C.Dispose();
                ugG09C.Dispose();
                ugG10C.Dispose();
                ugG11C.Dispose();
                ugG12C.Dispose();
            }
            catch
            {
            }
            string strRecibo = string.Format("{0:yyyy-MM-dd}", DateTime.Now) + " " + DateTime.Now.ToLongTimeString() + "#" + sNomControlador;
            string Resp = "#2002#" + strRecibo + "#"; // Comunica sair
            enviaSK(Resp);
            timerH.Enabled = false;
            bCancelado = true;
        }
        
        /// <summary>
        /// In central mode the database client is switched to the web endpoint and opened before
        /// the first poll. The timer starts only when a controller name is set.
        /// </summary>
        private void FrmEmulador_Shown(object sender, EventArgs e)
        {
            if(bCentral)
            {
                cmdw.bWeb = true;
                cmdw.sUrlWeb = sUrlWeb;
                cmdw.abreConn();
            }
            timerH.Enabled = sNomControlador != "";
        }

        private void ugG02_DoubleClick(object sender, EventArgs e)
        {
        }

        private void ugG02_DragLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Minimal settings document. When a DataSet reads it, Modulo becomes Tables[0] and
        /// Parametros becomes Tables[1], whose single row Read and Write use as a key/value store.
        /// </summary>
        private MemoryStream sCriaXML()
        {
            string xmlStr = @"<?xml version='1.0' standalone='yes'?>";
            xmlStr += @"<Modulo Id='0' versao='1.00'>";
            xmlStr += @"<Parametros>";
            xmlStr += @"<ImgMapa>mapa.jpg</ImgMapa>";
            xmlStr += @"</Parametros>";
            xmlStr += "</Modulo>";
            byte[] ArrBytes = UTF8Encoding.UTF8.GetBytes(xmlStr);
            return new MemoryStream(ArrBytes);
        }
        /// <summary>
        /// Adds a column for a new key, sets it in row 0, and writes the DataSet to the .tmp file,
        /// which is then copied over the .xml. Both files are read back. If either fails to parse,
        /// the .xml is rewritten directly with its schema and the .tmp is deleted. Any other
        /// exception, such as a missing Tables[1] or row 0, returns false.
        /// </summary>
        public bool Write(string KeyName, string Value) // 
        {
            try
            {
                bool bAchou = false;
                // Key lookup is an exact, case-sensitive match on column names.
                for (int i = 0; i < dtsXML.Tables[1].Columns.Count; i++)
                {

                    string sTestx = dtsXML.Tables[1].Columns[i].ColumnName;
                    if (sTestx == KeyName)
                    {
                        bAchou = true;
                        break;
                    }
                }
                if (!bAchou)
                {
                    DataColumn DatCol = new DataColumn(KeyName);
                    dtsXML.Tables[1].Columns.Add(DatCol);
                }
                dtsXML.Tables[1].Rows[0][KeyName] = Value;
                bool bLocal = true;
                // For example, "...\Emulador.xml" becomes "...\Emulador.tmp".
                string sArqTemp = sXMLArquivo.Replace(".xml", ".tmp");
                using (MemoryStream MEMS = new MemoryStream())
                {
                    dtsXML.WriteXml(MEMS);
                    File.WriteAllBytes(sArqTemp, MEMS.ToArray());
                    Thread.Sleep(10);
                    File.Copy(sArqTemp, sXMLArquivo, true);
                    try
                    {
                        using (DataSet DATSl = new DataSet())
                        {
                            DATSl.ReadXml(sXMLArquivo);
                            DATSl.Clear();
                            DATSl.ReadXml(sArqTemp);
                            DATSl.Clear();
                            File.Delete(sArqTemp);
                        }
                    }
                    catch
                    {
                        dtsXML.WriteXml(sXMLArquivo, XmlWriteMode.WriteSchema);
                        File.Delete(sArqTemp);
                    }
                    MEMS.Close();
                    if (ApiMagem  != null)
                    {
                        byte[] imagemBytes = File.ReadAllBytes(sXMLArquivo);
                        // The upload is not awaited, so Write returns before it finishes and its
                        // outcome does not affect the result.
                        ApiMagem.EnviaImagemAsync(sContrato, imagemBytes, sNomControlador + ".xml");
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns row 0's value for the key. A missing column throws and is caught: the default is
        /// then written and returned, or null if that write fails. A column that exists but holds
        /// DBNull returns "", not the default.
        /// </summary>
        public string Read(string KeyName, string sDefault) //
        {
            string sRet = null;
            try
            {
                sRet = dtsXML.Tables[1].Rows[0][KeyName].ToString();
            }
            catch
            {
            }
            if (sRet == null)
            {
                if (Write(KeyName, sDefault))
                    sRet = sDefault;
            }
            return sRet;
        }

        /// <summary>
        /// Adds the contract to the title and creates the image client from the "croqui" setting;
        /// if the key is missing, the ToString call throws and the error is shown. It then obtains
        /// the settings XML, loads it, loads the map image and binds the signal controls to the
        /// shared settings. Without a settings file it only reports the failure.
        /// </summary>
        private void FrmEmulador_Load(object sender, EventArgs e)
        {
            this.Text = this.Text + " / Contrato: " + sContrato;
            try
            {
                sCroqui = ConfigurationManager.AppSettings["croqui"].ToString();
                if (sCroqui != "") ApiMagem = new ProjetoApi.ImagApi(sCroqui);
            }
            catch (Exception erx)
            {
                MessageBox.Show("Erro (url): " + erx.Message);
            }
            // Width is forced to 1280, so the form has the same width on every run.
            this.Width = 1280;

            string sImgMapa = "";
            sXMLArquivo = Path.GetDirectoryName(Application.ExecutablePath) + "\\Emulador.xml";

            dtsXML = new DataSet();

            if (ApiMagem != null)
            {
                // Waits for the download by polling every 250 ms with DoEvents. The form keeps
                // processing messages meanwhile, so other handlers can run during the wait.
                Task<byte[]> task = ApiMagem.ResgateImage(sContrato, sNomControlador + ".xml");
                while (!task.IsCompleted)
                {
                    Thread.Sleep(250);
                    Application.DoEvents();
                }
                // A result over 100 bytes replaces the local file. A result of exactly 99 bytes
                // makes a new default file, which is then uploaded. A null result or any other
                // length keeps the local file as it is.
                if (task.Result != null && task.Result.Length > 100)
                {
                    try
                    {
                        File.Delete(sXMLArquivo);
                    }
                    catch
                    {
                    }
                    File.WriteAllBytes(sXMLArquivo, task.Result);
                }
                else
                {
                    if (task.Result != null && task.Result.Length == 99)
                    {
                        try
                        {
                            File.Delete(sXMLArquivo);
                        }
                        catch
                        {
                        }
                        sImgMapa = "";
                        dtsXML.ReadXml(sCriaXML());
                        // The key is "ImgMapa" plus the controller name, "ImgMapa000152" with the
                        // default name. The value stays empty until btnMapa_Click saves a map.
                        Write("ImgMapa" + sNomControlador, sImgMapa);
                        dtsXML.WriteXml(sXMLArquivo, XmlWriteMode.WriteSchema);
                        if (ApiMagem != null)
                        {
                            byte[] imagemBytes = File.ReadAllBytes(sXMLArquivo);
                            ApiMagem.EnviaImagemAsync(sContrato, imagemBytes, sNomControlador + ".xml");
                        }
                    }
                }
            }
            else
            {
                if (!File.Exists(sXMLArquivo))
                {
                    sImgMapa = "";
                    dtsXML.ReadXml(sCriaXML());
                    Write("ImgMapa" + sNomControlador, sImgMapa);
                    dtsXML.WriteXml(sXMLArquivo, XmlWriteMode.WriteSchema);
                }
            }

            if (File.Exists(sXMLArquivo))
            {
                dtsXML.ReadXml(sXMLArquivo);
                if (ApiMagem != null)
                {
                    try
                    {
                        Task<byte[]> task = ApiMagem.ResgateImage(sContrato, sNomControlador + ".png");
                        while (!task.IsCompleted)
                        {
                            Thread.Sleep(250);
                            Application.DoEvents();
                        }
                        if (task.Result != null)
                        {
                            try
                            {
                                // Mono draws a 24-bit image only as a 32-bit copy; making the copy reads the
                                // size, where Mono's bitmap from bad bytes throws
                                pbxMapa.Image = new Bitmap(new Bitmap(new MemoryStream(task.Result)));
                                pbxMapa.Width = pbxMapa.Image.Width;
                                pbxMapa.Height = pbxMapa.Image.Height;
                                // Centres the map horizontally in a 1263-pixel width. A 1000-pixel
                                // image gives (1263 − 1000) / 2 = 131; an image wider than 1263
                                // gets a negative Left.
                                int iImgWidth = 1263 - pbxMapa.Image.Width;
                                int iImgHeigth = 531 - pbxMapa.Image.Height;
                                pbxMapa.Left = iImgWidth / 2;
                            }
                            catch
                            {
                                // The 99-byte length is the only thing that tells the two messages
                                // apart.
                                if (task.Result.Length == 99)
                                    MessageBox.Show("Imagem Indisponível!!");
                                else
                                    MessageBox.Show("Imagem Inválida!!");
                            }
                        }
                        else
                        {
                            MessageBox.Show("Imagem Indisponível!!");
                        }
                    }
                    catch (Exception erx)
                    {
                        MessageBox.Show("Erro (Imagem): " + erx.Message);
                    }
                }
                else
                {
                    // Without the image service, the map path comes from the settings. A missing
                    // or empty path shows that the image is unavailable.
                    sImgMapa = Read("ImgMapa" + sNomControlador, "");
                    try
                    {
                        pbxMapa.Image = new Bitmap(new Bitmap(sImgMapa));
                        pbxMapa.Width = pbxMapa.Image.Width;
                        pbxMapa.Height = pbxMapa.Image.Height;
                        int iImgWidth = 1263 - pbxMapa.Image.Width;
                        int iImgHeigth = 531 - pbxMapa.Image.Height;
                        pbxMapa.Left = iImgWidth / 2;
                    }
                    catch
                    {
                        MessageBox.Show("Imagem Indisponível!!");
                    }
                }
                // Groups 1 to 8 are wired here; each of the three copies gets its own key ("G01",
                // "G01B", "G01C"). lerPosicao then places each copy from the shared settings.
                // Groups 9 to 12 are not set up.
                for (int iSema = 0; iSema < 8; iSema++)
                {
                    if (iSema + 1 == 1)
                    {
                        ugG01.sXMLArquivo = sXMLArquivo;
                        ugG01.dtsXML = dtsXML;
                        ugG01.sGrupo = "G01";
                        ugG01.sControlador = sNomControlador;
                        ugG01.lerPosicao();

                        ugG01B.sXMLArquivo = sXMLArquivo;
                        ugG01B.dtsXML = dtsXML;
                        ugG01B.sGrupo = "G01B";
                        ugG01B.sControlador = sNomControlador;
                        ugG01B.lerPosicao();

                        ugG01C.sXMLArquivo = sXMLArquivo;
                        ugG01C.dtsXML = dtsXML;
                        ugG01C.sGrupo = "G01C";
                        ugG01C.sControlador = sNomControlador;
                        ugG01C.lerPosicao();
                    }
                    if (iSema + 1 == 2)
                    {
                        ugG02.sXMLArquivo = sXMLArquivo;
                        ugG02.dtsXML = dtsXML;
                        ugG02.sGrupo = "G02";
                        ugG02.sControlador = sNomControlador;
                        ugG02.lerPosicao();

                        ugG02B.sXMLArquivo = sXMLArquivo;
                        ugG02B.dtsXML = dtsXML;
                        ugG02B.sGrupo = "G02B";
                        ugG02B.sControlador = sNomControlador;
                        ugG02B.lerPosicao();

                        ugG02C.sXMLArquivo = sXMLArquivo;
                        ugG02C.dtsXML = dtsXML;
                        ugG02C.sGrupo = "G02C";
                        ugG02C.sControlador = sNomControlador;
                        ugG02C.lerPosicao();
                    }
                    if (iSema + 1 == 3)
                    {
                        ugG03.sXMLArquivo = sXMLArquivo;
                        ugG03.dtsXML = dtsXML;
                        ugG03.sGrupo = "G03";
                        ugG03.sControlador = sNomControlador;
                        ugG03.lerPosicao();

                        ugG03B.sXMLArquivo = sXMLArquivo;
                        ugG03B.dtsXML = dtsXML;
                        ugG03B.sGrupo = "G03B";
                        ugG03B.sControlador = sNomControlador;
                        ugG03B.lerPosicao();

                        ugG03C.sXMLArquivo = sXMLArquivo;
                        ugG03C.dtsXML = dtsXML;
                        ugG03C.sGrupo = "G03C";
                        ugG03C.sControlador = sNomControlador;
                        ugG03C.lerPosicao();
                    }
                    if (iSema + 1 == 4)
                    {
                        ugG04.sXMLArquivo = sXMLArquivo;
                        ugG04.dtsXML = dtsXML;
                        ugG04.sGrupo = "G04";
                        ugG04.sControlador = sNomControlador;
                        ugG04.lerPosicao();

                        ugG04B.sXMLArquivo = sXMLArquivo;
                        ugG04B.dtsXML = dtsXML;
                        ugG04B.sGrupo = "G04B";
                        ugG04B.sControlador = sNomControlador;
                        ugG04B.lerPosicao();

                        ugG04C.sXMLArquivo = sXMLArquivo;
                        ugG04C.dtsXML = dtsXML;
                        ugG04C.sGrupo = "G04C";
                        ugG04C.sControlador = sNomControlador;
                        ugG04C.lerPosicao();
                    }
                    if (iSema + 1 == 5)
                    {
                        ugG05.sXMLArquivo = sXMLArquivo;
                        ugG05.dtsXML = dtsXML;
                        ugG05.sGrupo = "G05";
                        ugG05.sControlador = sNomControlador;
                        ugG05.lerPosicao();

                        ugG05B.sXMLArquivo = sXMLArquivo;
                        ugG05B.dtsXML = dtsXML;
                        ugG05B.sGrupo = "G05B";
                        ugG05B.sControlador = sNomControlador;
                        ugG05B.lerPosicao();

                        ugG05C.sXMLArquivo = sXMLArquivo;
                        ugG05C.dtsXML = dtsXML;
                        ugG05C.sGrupo = "G05C";
                        ugG05C.sControlador = sNomControlador;
                        ugG05C.lerPosicao();
                    }
                    if (iSema + 1 == 6)
                    {
                        ugG06.sXMLArquivo = sXMLArquivo;
                        ugG06.dtsXML = dtsXML;
                        ugG06.sGrupo = "G06";
                        ugG06.sControlador = sNomControlador;
                        ugG06.lerPosicao();

                        ugG06B.sXMLArquivo = sXMLArquivo;
                        ugG06B.dtsXML = dtsXML;
                        ugG06B.sGrupo = "G06B";
                        ugG06B.sControlador = sNomControlador;
                        ugG06B.lerPosicao();

                        ugG06C.sXMLArquivo = sXMLArquivo;
                        ugG06C.dtsXML = dtsXML;
                        ugG06C.sGrupo = "G06C";
                        ugG06C.sControlador = sNomControlador;
                        ugG06C.lerPosicao();
                    }
                    if (iSema + 1 == 7)
                    {
                        ugG07.sXMLArquivo = sXMLArquivo;
                        ugG07.dtsXML = dtsXML;
                        ugG07.sGrupo = "G07";
                        ugG07.sControlador = sNomControlador;
                        ugG07.lerPosicao();

                        ugG07B.sXMLArquivo = sXMLArquivo;
                        ugG07B.dtsXML = dtsXML;
                        ugG07B.sGrupo = "G07B";
                        ugG07B.sControlador = sNomControlador;
                        ugG07B.lerPosicao();
                        
                        ugG07C.sXMLArquivo = sXMLArquivo;
                        ugG07C.dtsXML = dtsXML;
                        ugG07C.sGrupo = "G07C";
                        ugG07C.sControlador = sNomControlador;
                        ugG07C.lerPosicao();
                    }
                    if (iSema + 1 == 8)
                    {
                        ugG08.sXMLArquivo = sXMLArquivo;
                        ugG08.dtsXML = dtsXML;
                        ugG08.sGrupo = "G08";
                        ugG08.sControlador = sNomControlador;
                        ugG08.lerPosicao();

                        ugG08B.sXMLArquivo = sXMLArquivo;
                        ugG08B.dtsXML = dtsXML;
                        ugG08B.sGrupo = "G08B";
                        ugG08B.sControlador = sNomControlador;
                        ugG08B.lerPosicao();

                        ugG08C.sXMLArquivo = sXMLArquivo;
                        ugG08C.dtsXML = dtsXML;
                        ugG08C.sGrupo = "G08C";
                        ugG08C.sControlador = sNomControlador;
                        ugG08C.lerPosicao();
                    }
                }
                // Socket mode only: the first connection attempt comes one timer interval (1000
                // ms) after Load.
                if (!bCentral)
                    timerSk.Enabled = true;
            }
            else
            {
                // Reached when no settings file exists after the steps above; the failure text is
                // handed to ClsMessagens' frmA.
                Clmsg = new ClsMessagens();
                Clmsg.frmA.sMsg = "Falha Conexão!";
            }
        }

        private void ugG01_MouseMove(object sender, MouseEventArgs e)
        {

        }
        private void ugG01_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void menu_Opening(object sender, CancelEventArgs e)
        {

        }

        private void moverToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((UserSetaSema)sender).BackColor = Color.Green;
        }

        private void mnMover_Opening(object sender, CancelEventArgs e)
        {

        }

        private void ugG01_MouseEnter(object sender, EventArgs e)
        {
            ((UserSetaSema)sender).BackColor = Color.Green;
        }
        private void gpA_MouseUp(object sender, MouseEventArgs e)
        {
        } 
        /// <summary>
        /// Acts only on Enter or Delete. The Tag "1141, 445" splits at the comma into X and Y;
        /// Convert.ToInt16 accepts the leading space. The text is upper-cased, so "3b" gives group
        /// 3 with suffix B and goes to posicionaB. Any other character makes Convert throw; the
        /// catch then leaves the text in the box.
        /// </summary>
        private void gpA_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Delete)
                {
                    string sXY = ((TextBox)sender).Tag.ToString();
                    int iLeft = Convert.ToInt16(sXY.Split(',')[0]);
                    int iTop = Convert.ToInt16(sXY.Split(',')[1]);
                    string sValue = ((TextBox)sender).Text.ToUpper();
                    int iSema = Convert.ToInt16(sValue.Replace("B", "").Replace("C", ""));
                    // Remembered so that a later click on the map moves this same group.
                    iGFPos = iSema;
                    sGFPos = sValue;
                    if (e.KeyCode == Keys.Return)
                    {
                        if (sValue.Contains("B"))
                            posicionaB(iSema, iLeft, iTop);
                        else
                        {
                            if (sValue.Contains("C"))
                                posicionaC(iSema, iLeft, iTop);
                            else
                                posiciona(iSema, iLeft, iTop);
                        }
                    }
                    // Delete parks the control at (1320, 10), to the right of the 1263-pixel map
                    // area.
                    if (e.KeyCode == Keys.Delete)
                    {
                        if (sValue.Contains("B"))
                            posicionaB(iSema, 1320, 10);
                        else
                        {
                            if (sValue.Contains("C"))
                                posicionaC(iSema, 1320, 10);
                            else
                                posiciona(iSema, 1320, 10);
                        }
                    }

                    ((TextBox)sender).Text = "";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// gravaXY stores the position and lerPosicao reapplies it to the control. Numbers outside
        /// 1 to 8 change nothing.
        /// </summary>
        private void posiciona(int iSema, int iLeft, int iTop)
        {
            if (iSema == 1)
            {
                ugG01.gravaXY(iLeft, iTop);
                ugG01.lerPosicao();
            }
            if (iSema == 2)
            {
                ugG02.gravaXY(iLeft, iTop);
                ugG02.lerPosicao();
            }
            if (iSema == 3)
            {
                ugG03.gravaXY(iLeft, iTop);
                ugG03.lerPosicao();
            }
            if (iSema == 4)
            {
                ugG04.gravaXY(iLeft, iTop);
                ugG04.lerPosicao();
            }
            if (iSema == 5)
            {
                ugG05.gravaXY(iLeft, iTop);
                ugG05.lerPosicao();
            }
            if (iSema == 6)
            {
                ugG06.gravaXY(iLeft, iTop);
                ugG06.lerPosicao();
            }
            if (iSema == 7)
            {
                ugG07.gravaXY(iLeft, iTop);
                ugG07.lerPosicao();
            }
            if (iSema == 8)
            {
                ugG08.gravaXY(iLeft, iTop);
                ugG08.lerPosicao();
            }
        }

        /// <summary>
        /// Read already writes the default for a missing key. It returns null only when that write
        /// fails, and in that case one more write and read are tried.
        /// </summary>
        public string lerValor(string sChave, string sDefaut)
        {
            string sRet = null;
            try
            {
                sRet = Read(sChave, sDefaut);
                if (sRet == null)
                    Write(sChave, sDefaut);
                sRet = Read(sChave, sDefaut);
            }
            catch
            {
            }
            return sRet;
        }

        private void posicionaB(int iSema, int iLeft, int iTop)
        {
            if (iSema == 1)
            {
                ugG01B.gravaXY(iLeft, iTop);
                ugG01B.lerPosicao();
            }
            if (iSema == 2)
            {
                ugG02B.gravaXY(iLeft, iTop);
                ugG02B.lerPosicao();
            }
            if (iSema == 3)
            {
                ugG03B.gravaXY(iLeft, iTop);
                ugG03B.lerPosicao();
            }
            if (iSema == 4)
            {
                ugG04B.gravaXY(iLeft, iTop);
                ugG04B.lerPosicao();
            }
            if (iSema == 5)
            {
                ugG05B.gravaXY(iLeft, iTop);
                ugG05B.lerPosicao();
            }
            if (iSema == 6)
            {
                ugG06B.gravaXY(iLeft, iTop);
                ugG06B.lerPosicao();
            }
            if (iSema == 7)
            {
                ugG07B.gravaXY(iLeft, iTop);
                ugG07B.lerPosicao();
            }
            if (iSema == 8)
            {
                ugG08B.gravaXY(iLeft, iTop);
                ugG08B.lerPosicao();
            }
        }

        private void posicionaC(int iSema, int iLeft, int iTop)
        {
            if (iSema == 1)
            {
                ugG01C.gravaXY(iLeft, iTop);
                ugG01C.lerPosicao();
            }
            if (iSema == 2)
            {
                ugG02C.gravaXY(iLeft, iTop);
                ugG02C.lerPosicao();
            }
            if (iSema == 3)
            {
                ugG03C.gravaXY(iLeft, iTop);
                ugG03C.lerPosicao();
            }
            if (iSema == 4)
            {
                ugG04C.gravaXY(iLeft, iTop);
                ugG04C.lerPosicao();
            }
            if (iSema == 5)
            {
                ugG05C.gravaXY(iLeft, iTop);
                ugG05C.lerPosicao();
            }
            if (iSema == 6)
            {
                ugG06C.gravaXY(iLeft, iTop);
                ugG06C.lerPosicao();
            }
            if (iSema == 7)
            {
                ugG07C.gravaXY(iLeft, iTop);
                ugG07C.lerPosicao();
            }
            if (iSema == 8)
            {
                ugG08C.gravaXY(iLeft, iTop);
                ugG08C.lerPosicao();
            }
        }

        private void ugG01_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
            }
        }

        private void moverToolStripMenuItem_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs with its timer paused. If the client is not connected, it starts a new connection.
        /// The interval then becomes 3000 ms, so the first attempt comes after 1 s and later ones
        /// every 3 s.
        /// </summary>
        private void timerSk_Tick(object sender, EventArgs e)
        {
            timerSk.Enabled = false;
            if (!bCliSk)
                iniSoket();
            timerSk.Interval = 3000;
            timerSk.Enabled = true;
        }

        /// <summary>
        /// If the dialog is cancelled, FileName keeps its last value, initially "*.*". The Bitmap
        /// constructor then throws and the catch shows the error. The settings record
        /// "&lt;controller&gt;.png", the name under which the image is uploaded, or without the
        /// image service the chosen file.
        /// </summary>
        private async void btnMapa_Click(object sender, EventArgs e)
        {
            openDLG.ShowDialog();
            try
            {
                pbxMapa.Image = new Bitmap(new Bitmap(openDLG.FileName));
                pbxMapa.Width = pbxMapa.Image.Width;
                pbxMapa.Height = pbxMapa.Image.Height;
                int iImgWidth = 1263 - pbxMapa.Image.Width;
                int iImgHeigth = 531 - pbxMapa.Image.Height;
                pbxMapa.Left = iImgWidth / 2;
                Write("ImgMapa" + sNomControlador, ApiMagem != null ? sNomControlador + ".png" : openDLG.FileName);
                if (ApiMagem != null)
                {
                    byte[] imagemBytes = File.ReadAllBytes(openDLG.FileName);
                    // Awaited, so the service's reply is shown while the form stays responsive.
                    string response = await ApiMagem.EnviaImagemAsync(sContrato, imagemBytes, sNomControlador + ".png");
                    MessageBox.Show(response);
                }
            }
            catch
            {
                MessageBox.Show("Erro Imagem!!", "Mapa", MessageBoxButtons.OK, MessageBoxIcon.Stop); 
            }
        }

        /// <summary>
        /// e.X and e.Y are relative to the picture box, not to the form.
        /// </summary>
        private void pbxMapa_MouseClick(object sender, MouseEventArgs e)
        {
            posiciona(e.X, e.Y);
        }
        /// <summary>
        /// Converts a click to form coordinates for the group last entered in gpA. pbxMapa.Left is
        /// added, and 30 is subtracted from both axes to centre the 60×60 control on the click.
        /// With Left 131, a click at (200, 100) gives (301, 70). If no group has been entered yet,
        /// iGFPos is 0, no control moves, but the settings file is still uploaded, without waiting.
        /// </summary>
        private void posiciona(int X, int Y)
        {
            int iLeft = X + (pbxMapa.Left - 30);
            int iTop = Y - 30;

            if (sGFPos.Contains("B"))
                posicionaB(iGFPos, iLeft, iTop);
            else
            {
                if (sGFPos.Contains("C"))
                    posicionaC(iGFPos, iLeft, iTop);
                else
                    posiciona(iGFPos, iLeft, iTop);
            }
            if (ApiMagem != null)
            {
                byte[] imagemBytes = File.ReadAllBytes(sXMLArquivo);
                ApiMagem.EnviaImagemAsync(sContrato, imagemBytes, sNomControlador + ".xml");
            }
        }

        /// <summary>
        /// Double-clicking the log empties it.
        /// </summary>
        private void txtLog_DoubleClick(object sender, EventArgs e)
        {
            txtLog.Clear();
        }

        private void pbxMapa_MouseMove(object sender, MouseEventArgs e)
        {
        }
    }
}
