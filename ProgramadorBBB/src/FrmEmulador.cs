/*
 * Displays the live state of a controller's signal groups and rings. Up to eight groups are each
 * drawn by three UserSetaSema controls (plain, B and C), alongside four ring boxes. In socket
 * mode, timerSk keeps a ClientSocket connected and timerH periodically sends requests framed by
 * enviaSK. Replies arrive in cliSk_OnRead off the UI thread and are passed with BeginInvoke to
 * atualizaGrupos. In central mode, timerH instead pulls the same kind of text from the database
 * through cmdw. Either way, atualizaGrupos splits the text on '&', and analisaPacote checks each
 * packet's checksum and routes type 0001 to setCor and type 0002 to atualizaAneis.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Configuration;
using TortetoMensagens;
using TClientSocket;
using UserSetasSemaforo;

#endregion

namespace ProgramadorBBB
{
    public partial class FrmEmulador : Form
    {
        /// <summary>
        /// When true, timerH reads real-time state from the database through cmdw and no socket is
        /// opened. When false, FrmEmulador_Load starts timerSk and state comes over the socket.
        /// </summary>
        public bool bCentral = false;
        /// <summary>
        /// Shared by enviaSK, which appends a checksum to each outgoing frame, and by
        /// analisaPacote, which validates each incoming packet with it.
        /// </summary>
        private Crc16Ccitt crc = new Crc16Ccitt(InitialCrcValue.NonZero1);
        /// <summary>
        /// Created afresh by iniSoket on each connection attempt; enviaSK sends on it only while
        /// bCliSk is true.
        /// </summary>
        TClientSocket.ClientSocket cliSk;
        private ClassDados.ClasseDml cmdw = new ClassDados.ClasseDml();
        /// <summary>
        /// Controller name sent in every request, passed to the database query and given to each
        /// UserSetaSema. An empty value keeps timerH off in FrmEmulador_Shown.
        /// </summary>
        public string sNomControlador = "000151";
        public string sIDControlador = "";
        public string sCodUsuario = "";
        /// <summary>
        /// Set on closing so that a timerH tick already queued returns at once.
        /// </summary>
        public bool bCancelado = false;
        private bool bMover = false;
        private delegate void LogDeleg(string sLog);
        private delegate void CboDeleg(string sLog);
        private delegate void GrupoDeleg(UserSetaSema Grupo, bool bVisible);
        private delegate void LogAneisDeleg(string[] sLog, int iAnel);
        private delegate void AneisDeleg(string[] sDados);
        /// <summary>
        /// Connection flag, set by cliSk_OnConnect and cleared by the error and disconnect
        /// handlers. timerH_Tick and enviaSK both read it before sending.
        /// </summary>
        private bool bCliSk = false;
        /// <summary>
        /// Only used in central mode, where FrmEmulador_Shown hands it to cmdw before opening the
        /// connection.
        /// </summary>
        string sUrlWeb = ConfigurationManager.AppSettings["UrlWeb"];
        public string sIPControlador = "192.168.0.101";
        public string sPortaControlador = "48431";
        public string IdControlador = "";
        /// <summary>
        /// Tick counter for the request burst in timerH_Tick. Starting above the threshold of 236
        /// makes the first connected tick send at once.
        /// </summary>
        private int iOnlIne = 240;

        public FrmEmulador()
        {
            // The InitializeComponent() call is required for Windows Forms designer support.
            InitializeComponent();
        }

        /// <summary>
        /// Socket callbacks run off the UI thread, so log text is queued to Leucli with
        /// BeginInvoke. If queuing fails, for example because the form's handle is gone, the
        /// message is dropped.
        /// </summary>
        private void cliLog(string sMsg)
        {
            try
            {
                this.BeginInvoke(new LogDeleg(Leucli), sMsg);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The port text must parse as an integer or Convert throws here. Handlers are attached
        /// before Connect so that a connect or error raised straight away is not missed.
        /// </summary>
        private void iniSoket()
        {
            cliSk = new TClientSocket.ClientSocket(sIPControlador, Convert.ToInt32(sPortaControlador), false);
            cliSk.OnConnect += new TClientSocket.ClientSocket.ConnectionDelegate(cliSk_OnConnect);
            cliSk.OnRead += new TClientSocket.ClientSocket.ConnectionDelegate(cliSk_OnRead);
            cliSk.OnDisconnect += new TClientSocket.ClientSocket.ConnectionDelegate(cliSk_OnDisconnect);
            cliSk.OnError += new TClientSocket.ClientSocket.ErrorDelegate(cliSk_OnError);
            cliSk.Connect();
        }

        private void cliSk_OnError(string ErroMessage, System.Net.Sockets.Socket soc, int ErroCode)
        {
            try
            {
                // Clearing the flag first stops enviaSK and timerH from sending on the failed
                // socket while it is being torn down.
                bCliSk = false;
                // Messages containing either of these two words are not written to the log; all
                // other errors are.
                if (ErroMessage.Contains("descartado") == false && ErroMessage.Contains("cancelamento") == false)
                    cliLog("Erro: " + ErroMessage + "\r\n");


                try
                {
                    cliSk.Disconnect();
                    cliLog("Desconectado Servidor\r\n");
                }
                catch
                {
                }
            }
            catch
            { }
        }

        private void cliSk_OnDisconnect(System.Net.Sockets.Socket soc)
        {
            // Logs only when a connection was up, so repeated disconnect events after an error
            // produce at most one message.
            if (bCliSk) cliLog("Desconectado Servidor...\r\n");
         
            bCliSk = false;
        }

        private void cliSk_OnRead(System.Net.Sockets.Socket soc)
        {

            // ReceivedBytes is decoded as ASCII in full. One read may hold several '&'-separated
            // packets, which atualizaGrupos splits.
            string sMsg = Encoding.ASCII.GetString(cliSk.ReceivedBytes);

            try
            {
                // atualizaGrupos touches controls, so it is queued on the UI thread. If the form
                // is closing, the call fails and the data is discarded.
                this.BeginInvoke(new LogDeleg(atualizaGrupos), sMsg);
            }
            catch
            {
            }
        }

        private void cliSk_OnConnect(System.Net.Sockets.Socket soc)
        {
            cliLog("Conectado Servidor BBB...\r\n");
        
            bCliSk = true;
        }

        /// <summary>
        /// Runs on the UI thread. Once the box holds more than 15 lines it is emptied before
        /// appending, which keeps the log short; the caret is then moved to the end and scrolled
        /// into view.
        /// </summary>
        void Leucli(string sMsg)
        {
            if (txtLog.Lines.Length > 15) txtLog.Text = "";


            txtLog.SelectedText = string.Empty;
            txtLog.Text += sMsg;
            txtLog.SelectionStart = txtLog.Text.Length;
            txtLog.ScrollToCaret();

            txtLog.Refresh();
        }

        /// <summary>
        /// Produces lowercase hex, two digits per byte with no separators; for example, {0x0A,
        /// 0xFF} gives "0aff".
        /// </summary>
        public static string ByteArrayToString(byte[] ba)
        {
            StringBuilder hex = new StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
                hex.AppendFormat("{0:x2}", b);
            return hex.ToString();
        }

        /// <summary>
        /// Queued from setCor. The caption is the last three characters of the control's name:
        /// ugG01B shows "01B" and ugG01 shows "G01". Any exception is swallowed.
        /// </summary>
        private void LigaGrupo(UserSetaSema Grupo, bool bVisible)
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
        /// sTatus layout: char 0 is presence, chars 1–3 are the colour pattern and chars 4–6 an
        /// optional time. For example, "P001012" has presence P and pattern "001", which gives
        /// VERDE with time "012". A string shorter than 4 characters throws from Substring to the
        /// caller.
        /// </summary>
        private void setCor(string sTatus, ref UserSetaSema Grupo)
        {
            string sCor = sTatus.Substring(1, 3);
            string sPresenca = sTatus.Substring(0, 1);
            string sTempoF = "000";
            try
            {
                // Strings with no time part, such as "I000", keep "000" here because Substring
                // throws and the exception is caught.
                sTempoF = sTatus.Substring(4, 3);
            }
            catch
            { }

            // Any presence other than "I" shows the control. The call is queued, so it runs after
            // the current pass finishes.
            this.BeginInvoke(new GrupoDeleg(LigaGrupo), Grupo, sPresenca != "I");

            // Presence "P" gets a light orange background; every other presence gets a transparent
            // one.
            if (sPresenca == "P")
                Grupo.BackColor = Color.FromArgb(255, 224, 192);
            else
                Grupo.BackColor = Color.Transparent;

            if (Grupo.sControlador == "") Grupo.sControlador = sNomControlador;

                // Each of the four patterns maps to one LED call. LED is called only when the
                // pattern or time differs from the control's sStatus or sTempoF, so unchanged
                // repeats are skipped. Any other pattern leaves the LED as it is.
                if (sCor == "000")
            {
                if (Grupo.sStatus != sCor || Grupo.sTempoF != sTempoF)
                    Grupo.LED(UserSetaSema.StructLed.REQUERIDO, sTempoF);
            }

            if (sCor == "100")
            {
                if (Grupo.sStatus != sCor || Grupo.sTempoF != sTempoF)
                    Grupo.LED(UserSetaSema.StructLed.VERMELHO, sTempoF);
            }

            if (sCor == "010")
            {
                if (Grupo.sStatus != sCor || Grupo.sTempoF != sTempoF)
                    Grupo.LED(UserSetaSema.StructLed.AMARELO, sTempoF);
            }

            if (sCor == "001")
            {
                if (Grupo.sStatus != sCor || Grupo.sTempoF != sTempoF)
                    Grupo.LED(UserSetaSema.StructLed.VERDE, sTempoF);
            }
        }

        /// <summary>
        /// Queued through BeginInvoke from analisaPacote with one field of the packet.
        /// </summary>
        private void exibeHora(string sHora)
        {
            lblHoraStatus.Text = "Horário Controlador - Ultima Atualização: " + sHora;
        }

        /// <summary>
        /// Input is one packet with '&amp;' removed. ValidaPacote may rewrite sMsg through ref, and
        /// the packet is used only when it returns true. Any exception, such as a field index past
        /// the end of the split array, silently ends processing of this packet.
        /// </summary>
        private void analisaPacote(string sMsg)
        {
            try
            {
                #region Confirmação recebimento
                if (crc.ValidaPacote(ref sMsg) == true)
                {

                    // Frame characters are stripped here. A frame built like enviaSK's,
                    // "$#0001#...#crc#$", becomes "#0001#...#crc#", whose split puts "" at index 0
                    // and the packet type at index 1.
                    sMsg = sMsg.Replace("\r", "").Replace("\n", "").Replace("$", "").Replace("\0", "");
                    if (sMsg == "") return;


                    string[] xMsg = sMsg.Split('#');
                    int xG = 0;

                    //Grupos
                    if (xMsg[1] == "0001")
                    {
                        // In a 0001 packet the display time is at the fixed index 27.
                        this.BeginInvoke(new LogDeleg(exibeHora), xMsg[27]);

                        // Fields 3 to 10 carry groups 1 to 8 (xG = xg - 2), and each status is
                        // applied to all three controls of its group. Fields past index 10 match
                        // no branch.
                        for (int xg = 3; xg < xMsg.Length; xg++)
                        {
                            xG = xg - 2;

                            if (xG == 1)
                            {
                                setCor(xMsg[xg], ref ugG01);
                                setCor(xMsg[xg], ref ugG01B);
                                setCor(xMsg[xg], ref ugG01C);
                            }

                            if (xG == 2)
                            {
                                setCor(xMsg[xg], ref ugG02);
                                setCor(xMsg[xg], ref ugG02B);
                                setCor(xMsg[xg], ref ugG02C);
                            }

                            if (xG == 3)
                            {
                                setCor(xMsg[xg], ref ugG03);
                                setCor(xMsg[xg], ref ugG03B);
                                setCor(xMsg[xg], ref ugG03C);
                            }

                            if (xG == 4)
                            {
                                setCor(xMsg[xg], ref ugG04);
                                setCor(xMsg[xg], ref ugG04B);
                                setCor(xMsg[xg], ref ugG04C);
                            }

                            if (xG == 5)
                            {
                                setCor(xMsg[xg], ref ugG05);
                                setCor(xMsg[xg], ref ugG05B);
                                setCor(xMsg[xg], ref ugG05C);
                            }

                            if (xG == 6)
                            {
                                setCor(xMsg[xg], ref ugG06);
                                setCor(xMsg[xg], ref ugG06B);
                                setCor(xMsg[xg], ref ugG06C);
                            }

                            if (xG == 7)
                            {
                                setCor(xMsg[xg], ref ugG07);
                                setCor(xMsg[xg], ref ugG07B);
                                setCor(xMsg[xg], ref ugG07C);
                            }

                            if (xG == 8)
                            {
                                setCor(xMsg[xg], ref ugG08);
                                setCor(xMsg[xg], ref ugG08B);
                                setCor(xMsg[xg], ref ugG08C);
                            }
                        }
                    }

                    //Aneis
                    if (xMsg[1] == "0002")
                    {

                        // In a 0002 packet the time is counted from the end: it is the third field
                        // from last.
                        this.BeginInvoke(new LogDeleg(exibeHora), xMsg[xMsg.Length - 3]);

                        // The array is wrapped in object[] so BeginInvoke passes it as one
                        // argument instead of spreading it across the parameter list.
                        this.BeginInvoke(new AneisDeleg(atualizaAneis), new object[] { xMsg });
                    }

                }
                #endregion
            }
            catch (Exception)
            {
            }


        }

        /// <summary>
        /// Each ring uses a block starting at index 3, 14, 25 or 36, 11 fields apart. The block's
        /// first field must equal "AN01" to "AN04" for the box to show, followed by plan, a type
        /// pair joined with "/", start, forced, and the values at offsets 8 and 9. Each block has
        /// its own try, so a short array fills the rings it reaches and the rest fail quietly.
        /// </summary>
        private void atualizaAneis(string[] sDados)
        {
            try
            {
                #region Anel1
                try
                {
                    // Visibility is set before the texts, so the box state still updates even when
                    // a later index is missing.
                    gpAN1.Visible = sDados[3] == "AN01";
                    Plano01.Text = sDados[4];
                    Tipo01.Text = (sDados[5] + "/" + sDados[6]);
                    HInicio01.Text = sDados[7];
                    Forcado01.Text = sDados[8];
                    lblIDTempo1.Text = sDados[11];
                    lblIDEst1.Text = sDados[12];
                }
                catch
                {
                }
                #endregion
                #region Anel2
                try
                {
                    gpAN2.Visible = sDados[14] == "AN02";
                    Plano02.Text = sDados[15];
                    Tipo02.Text = (sDados[16] + "/" + sDados[17]);
                    HInicio02.Text = sDados[18];
                    Forcado02.Text = sDados[19];
                    lblIDTempo2.Text = sDados[22];
                    lblIDEst2.Text = sDados[23];
                }
                catch
                {
                }
                #endregion
                #region Anel3
                try
                {
                    gpAN3.Visible = sDados[25] == "AN03";
                    Plano03.Text = sDados[26];
                    Tipo03.Text = (sDados[27] + "/" + sDados[28]);
                    HInicio03.Text = sDados[29];
                    Forcado03.Text = sDados[30];
                    lblIDTempo3.Text = sDados[33];
                    lblIDEst3.Text = sDados[34];
                }
                catch
                {
                }
                #endregion
                #region Anel4

                try
                {
                    gpAN4.Visible = sDados[36] == "AN04";
                    Plano04.Text = sDados[37];
                    Tipo04.Text = (sDados[38] + "/" + sDados[39]);
                    HInicio04.Text = sDados[40];
                    Forcado04.Text = sDados[41];
                    lblIDTempo4.Text = sDados[44];
                    lblIDEst4.Text = sDados[45];
                }
                catch
                { }
                #endregion
            }
            catch
            {

            }
        }

        /// <summary>
        /// Entry point for both modes, always run on the UI thread. Non-empty text is split on
        /// '&amp;', and each non-empty piece goes to analisaPacote.
        /// </summary>
        private void atualizaGrupos(string sRet)
        {
            string[] xMsgs = sRet.Split('&');

            //Grupos online
            if (xMsgs.Length != 0 && xMsgs[0] != "")
            {
                for (int i = 0; i < xMsgs.Length; i++)
                {
                    if (xMsgs[i] != "")
                        analisaPacote(xMsgs[i].Replace("\r", "").Replace("\r", "").Replace("&", ""));
                }
            }
            else
            {

                // With no data, a 48-slot array of nulls makes every ring tag comparison fail,
                // which hides all four ring boxes. Each of groups 1 to 8 then gets "I000", which
                // hides it and, where its state differs, sets REQUERIDO with time "000". Only the
                // plain controls are reset; the B and C copies keep their last state.
                xMsgs = new String[48];
                atualizaAneis(xMsgs);

                int xG = 0;
                string sInfo = "I000";
                for (int xg = 3; xg < xMsgs.Length; xg++)
                {
                    xG = xg - 2;

                    if (xG == 1)
                        setCor(sInfo, ref ugG01);

                    if (xG == 2)
                        setCor(sInfo, ref ugG02);

                    if (xG == 3)
                        setCor(sInfo, ref ugG03);

                    if (xG == 4)
                        setCor(sInfo, ref ugG04);

                    if (xG == 5)
                        setCor(sInfo, ref ugG05);

                    if (xG == 6)
                        setCor(sInfo, ref ugG06);

                    if (xG == 7)
                        setCor(sInfo, ref ugG07);

                    if (xG == 8)
                        setCor(sInfo, ref ugG08);
                }
            }

           
        }

        /// <summary>
        /// Runs on the UI thread every 1000 ms while enabled.
        /// </summary>
        private void timerH_Tick(object sender, EventArgs e)
        {
            String sComando = "";

            if (bCancelado) return;

            // The timer is stopped during the work and restarted at the end. The next interval
            // therefore starts only after the database call or the sends, including the two 100 ms
            // sleeps, have finished.
            timerH.Enabled = false;

            string sRet = "";
            if (bCentral)
            {
                // Single quotes in the name are doubled before the name is wrapped in quotes as
                // the query argument.
                sRet = cmdw.Exevalue("SelRealTime", "'" + (sNomControlador ?? "").Replace("'", "''") + "'");
                atualizaGrupos(sRet);
            }
            else
            {

              

                if (bCliSk)
                {
                    String strData = string.Format("{0:yyyy-MM-dd}", DateTime.Now) + " " + DateTime.Now.ToLongTimeString() + "#" + sNomControlador;

                    // After a burst, iOnlIne is reset to 0 and then incremented to 1, so it
                    // reaches 237 after 236 more ticks. Bursts go out on the first connected tick
                    // and then on every 237th tick; ticks while disconnected do not count.
                    if (iOnlIne > 236)
                    {
                        // Three requests go out in a fixed order (2001, 0001, 0002), each carrying
                        // date, time and controller name, with 100 ms between them.
                        sComando = "#2001#" + strData + "#";
                        enviaSK(sComando);

                        System.Threading.Thread.Sleep(100);
                        sComando = "#0001#" + strData + "#";
                        enviaSK(sComando);
                        System.Threading.Thread.Sleep(100);

                        sComando = "#0002#" + strData + "#";
                        enviaSK(sComando);

                        iOnlIne = 0;
                    }
                    iOnlIne++;

                }


            }


            timerH.Enabled = true;
        }

        /// <summary>
        /// Frame layout is "$" + payload + checksum + "#$". The checksum covers the payload bytes
        /// only, without the "$" marks, and its two bytes are written second byte first. Nothing is
        /// sent unless the socket exists and bCliSk is true, so calls made while disconnected are
        /// dropped.
        /// </summary>
        private void enviaSK(String sDados)
        {
            byte[] bBytes = Encoding.ASCII.GetBytes(sDados);
            string sMg = ByteArrayToString(bBytes);

            byte[] bcrc = crc.ComputeChecksumBytes(bBytes);

            byte[] Byte1 = new byte[1];
            byte[] Byte2 = new byte[1];
            Array.Copy(bcrc, 0, Byte1, 0, 1);
            Array.Copy(bcrc, 1, Byte2, 0, 1);
            string s1 = crc.ByteArrayToString(Byte2);
            string s2 = crc.ByteArrayToString(Byte1);
            string s = s1 + s2;

            sDados = "$" + sDados + s + "#$";
            string[] xMsgs = sDados.Split('#');
            string sMg2 = xMsgs[xMsgs.Length - 3];

            bBytes = Encoding.ASCII.GetBytes(sDados);

            if (cliSk is TClientSocket.ClientSocket && bCliSk)
                cliSk.SendByte(bBytes);
        }

        /// <summary>
        /// Sends 2002 with the same date, time and name format as timerH, then stops polling. If
        /// the socket is down, enviaSK drops the message.
        /// </summary>
        void FrmEmulador_FormClosing(object sender, FormClosingEventArgs e)
        {
            String strData = string.Format("{0:yyyy-MM-dd}", DateTime.Now) + " " + DateTime.Now.ToLongTimeString() + "#" + sNomControlador;
            string sComando = "#2002#" + strData + "#";
            enviaSK(sComando);


            timerH.Enabled = false;
            bCancelado = true;
        }

        /// <summary>
        /// In central mode, the web-backed connection is opened here, before timerH can run its
        /// first query.
        /// </summary>
        void FrmEmulador_Shown(object sender, EventArgs e)
        {
            if (bCentral)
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
        /// Sets the form width. For groups 1 to 8, gives each of the three controls its group code
        /// ("G01", "G01B", "G01C") and the controller name before calling lerPosicao on it.
        /// </summary>
        private void FrmEmulador_Load(object sender, EventArgs e)
        {
            this.Width = 1280;
            for (int xx = 0; xx < 8; xx++)
            {
                if (xx + 1 == 1)
                {
                    ugG01.sGrupo = "G01";
                    ugG01.sControlador = sNomControlador;
                    ugG01.lerPosicao();

                    ugG01B.sGrupo = "G01B";
                    ugG01B.sControlador = sNomControlador;
                    ugG01B.lerPosicao();


                    ugG01C.sGrupo = "G01C";
                    ugG01C.sControlador = sNomControlador;
                    ugG01C.lerPosicao();
                }

                if (xx + 1 == 2)
                {
                    ugG02.sGrupo = "G02";
                    ugG02.sControlador = sNomControlador;
                    ugG02.lerPosicao();

                    ugG02B.sGrupo = "G02B";
                    ugG02B.sControlador = sNomControlador;
                    ugG02B.lerPosicao();

                    ugG02C.sGrupo = "G02C";
                    ugG02C.sControlador = sNomControlador;
                    ugG02C.lerPosicao();
                }

                if (xx + 1 == 3)
                {
                    ugG03.sGrupo = "G03";
                    ugG03.sControlador = sNomControlador;
                    ugG03.lerPosicao();

                    ugG03B.sGrupo = "G03B";
                    ugG03B.sControlador = sNomControlador;
                    ugG03B.lerPosicao();

                    ugG03C.sGrupo = "G03C";
                    ugG03C.sControlador = sNomControlador;
                    ugG03C.lerPosicao();
                }

                if (xx + 1 == 4)
                {
                    ugG04.sGrupo = "G04";
                    ugG04.sControlador = sNomControlador;
                    ugG04.lerPosicao();

                    ugG04B.sGrupo = "G04B";
                    ugG04B.sControlador = sNomControlador;
                    ugG04B.lerPosicao();

                    ugG04C.sGrupo = "G04C";
                    ugG04C.sControlador = sNomControlador;
                    ugG04C.lerPosicao();
                }

                if (xx + 1 == 5)
                {
                    ugG05.sGrupo = "G05";
                    ugG05.sControlador = sNomControlador;
                    ugG05.lerPosicao();

                    ugG05B.sGrupo = "G05B";
                    ugG05B.sControlador = sNomControlador;
                    ugG05B.lerPosicao();

                    ugG05C.sGrupo = "G05C";
                    ugG05C.sControlador = sNomControlador;
                    ugG05C.lerPosicao();
                }

                if (xx + 1 == 6)
                {
                    ugG06.sGrupo = "G06";
                    ugG06.sControlador = sNomControlador;
                    ugG06.lerPosicao();

                    ugG06B.sGrupo = "G06B";
                    ugG06B.sControlador = sNomControlador;
                    ugG06B.lerPosicao();

                    ugG06C.sGrupo = "G06C";
                    ugG06C.sControlador = sNomControlador;
                    ugG06C.lerPosicao();
                }

                if (xx + 1 == 7)
                {
                    ugG07.sGrupo = "G07";
                    ugG07.sControlador = sNomControlador;
                    ugG07.lerPosicao();

                    ugG07B.sGrupo = "G07B";
                    ugG07B.sControlador = sNomControlador;
                    ugG07B.lerPosicao();

                    ugG07C.sGrupo = "G07C";
                    ugG07C.sControlador = sNomControlador;
                    ugG07C.lerPosicao();
                }

                if (xx + 1 == 8)
                {
                    ugG08.sGrupo = "G08";
                    ugG08.sControlador = sNomControlador;
                    ugG08.lerPosicao();

                    ugG08B.sGrupo = "G08B";
                    ugG08B.sControlador = sNomControlador;
                    ugG08B.lerPosicao();

                    ugG08C.sGrupo = "G08C";
                    ugG08C.sControlador = sNomControlador;
                    ugG08C.lerPosicao();
                }

            }

            // timerSk's first tick comes after its designer interval of 1000 ms.
            if (!bCentral) timerSk.Enabled = true;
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

        /// <summary>
        /// The cast requires sender to be a UserSetaSema, otherwise it throws.
        /// </summary>
        private void ugG01_MouseEnter(object sender, EventArgs e)
        {
            ((UserSetaSema)sender).BackColor = Color.Green;
        }

        private void gpA_MouseUp(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Each gp box's Tag holds "x,y" target coordinates, and Convert.ToInt16 accepts the space
        /// in tags such as "286, 29". Typed text is a group number, optionally with B or C: "3b"
        /// becomes "3B", giving iSema 3, and Return calls posicionaB(3, x, y). Delete sends the
        /// chosen control to (1320, 10), outside the 1264-pixel client area. Bad input throws, is
        /// swallowed, and leaves the text in the box.
        /// </summary>
        private void gpA_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Delete)
                {
                    string xA = ((TextBox)sender).Tag.ToString();
                    int xx = Convert.ToInt16(xA.Split(',')[0]);
                    int xy = Convert.ToInt16(xA.Split(',')[1]);

                    string sNG = ((TextBox)sender).Text.ToUpper();
                    int iSema = Convert.ToInt16(sNG.Replace("B", "").Replace("C", ""));
                    if (e.KeyCode == Keys.Return)
                    {
                        if (sNG.Contains("B"))
                            posicionaB(iSema, xx, xy);
                        else
                            if (sNG.Contains("C"))
                            posicionaC(iSema, xx, xy);
                        else
                            posiciona(iSema, xx, xy);

                    }

                    if (e.KeyCode == Keys.Delete)
                    {
                        if (sNG.Contains("B"))
                            posicionaB(iSema, 1320, 10);

                        else
                           if (sNG.Contains("C"))
                            posicionaC(iSema, 1320, 10);
                        else
                            posiciona(iSema, 1320, 10);

                    }

                    ((TextBox)sender).Text = "";
                }
            }
            catch
            { }
        }

        /// <summary>
        /// For a match, calls gravaXY and then lerPosicao on the same plain control. Numbers
        /// outside 1–8 match no branch, and nothing moves.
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
        /// Same dispatch as posiciona, applied to the B controls.
        /// </summary>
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

        /// <summary>
        /// Same dispatch as posiciona, applied to the C controls.
        /// </summary>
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
        /// After the first 1000 ms tick the interval becomes 3000 ms. On every tick, iniSoket
        /// builds and connects a new socket whenever bCliSk is false.
        /// </summary>
        private void timerSk_Tick(object sender, EventArgs e)
        {
            timerSk.Enabled = false;
            if (!bCliSk) iniSoket();

            timerSk.Interval = 3000;
            timerSk.Enabled = true;
        }
    }
}
