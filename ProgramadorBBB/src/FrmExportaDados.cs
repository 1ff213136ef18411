/*
 * Exports a controller's database data to XML files with an MD5 hash list, then sends those files
 * to the controller over FTP or a serial link; it can also download the controller's XML files
 * over FTP, and scan a host or a /24 subnet for machines with open TCP ports. The upload handler
 * first calls the export handler to rebuild the files under .\Xml\<controller>\, then passes each
 * file to enviarFTP or to SendFile, which frames it with SendPacket over the static port that
 * checaSerial locates. The static serial field is shared by all serial methods, and each one opens
 * and closes it itself. F10 toggles bZeraAtualiza, which turns the upload into a push of the
 * StartUp, program and XML folders. The scan starts asynchronous connects whose callbacks advance
 * pgbIP, and the UI thread polls that bar to know when every probe has finished.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.Security.Cryptography;
using System.Configuration;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Threading;
using System.Data;
using System.Drawing;
using EmuladoresNew;
using System.IO.Ports;
using System.Text;
using VncSharp;
namespace ProgramadorBBB {
    public partial class FrmExportaDados : Form {
        /// <summary>
        /// Database command object used for every stored-procedure call here; it must be assigned
        /// before any button is used, and its SError property is read after each query.
        /// </summary>
        public ClassDados.ClasseDml cmdBd;
        /// <summary>
        /// Payload bytes per serial packet; with the 7-byte header and the 40-byte path field,
        /// every packet is 1+2+2+2+40+200 = 247 bytes.
        /// </summary>
        static int DATA_SIZE = 200;
        ClassGenerica.RotinasFormWindows cmfw = new ClassGenerica.RotinasFormWindows();
        ClassGenerica.RotinaGenerica rGen = new ClassGenerica.RotinaGenerica();
        public FrmExportaDados() {
            InitializeComponent();
        }
        /// <summary>
        /// Message helper; several handlers replace it with a new instance before writing
        /// frmF.sMsg.
        /// </summary>
        Messagens.ClsMessagens Clmsg = new Messagens.ClsMessagens();
        /// <summary>
        /// Login name; it names the login file &lt;sNome&gt;.xml and starts the first line of
        /// Hash.txt.
        /// </summary>
        public string sNome = "RenraRex";
        BindingSource bdsDados = new BindingSource();
        /// <summary>
        /// User code and controller ID are spliced as text into the audit procedure parameters; the
        /// ID is also the single parameter of every export procedure.
        /// </summary>
        public string sCodUsuario = "0";
        public string sIDControlador = "0";
        /// <summary>
        /// Controller name; it is the folder name under .\Xml\ for export, upload and download.
        /// </summary>
        public string sNomControlador = "";
        /// <summary>
        /// Single port shared by checaSerial, SendPacket, SendFile and btnHora_Click; SendPacket
        /// writes to whatever port was last assigned here, so the caller must open it first.
        /// </summary>
        static SerialPort serial;
        /// <summary>
        /// Tries each serial port name at 115200 baud, sends a type 0x01 probe, waits one second
        /// and reads whatever arrived; the first port whose reply contains the fixed marker text is
        /// written to sSerial. If no port answers, sSerial keeps its incoming value and an error
        /// box is shown; if the machine has no ports at all, it returns with no message.
        /// </summary>
        static void checaSerial(ref string sSerial) {

            string[] portas = SerialPort.GetPortNames();
            bool valido = false;
            if (portas.Length == 0) {
                return;
            }

            foreach (string porta in portas) {
                try {
                    serial = new SerialPort(porta, 115200);
                    serial.Open();
                    // A probe carries an empty path and no data, so only the type byte is
                    // meaningful.
                    SendPacket(0x01, 0, 0, "", new byte[0]);

                    // ReadExisting does not wait, so this fixed pause is the only time the device
                    // has to reply.
                    Thread.Sleep(1000);

                    string retorno = serial.ReadExisting();
                    if (retorno.Contains("TOKENUSB")) {
                        valido = true;
                        sSerial = porta;
                        break;
                    }
                }
                catch {

                    serial.Close();
                }
            }
            // Closes the last port opened, including the matching one, so that SendFile and
            // btnHora_Click can reopen it by name.
            try { serial.Close(); } catch { }
            if (!valido) MessageBox.Show("Token Indisponível!!", "Token", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// Layout: byte 0 is the type, bytes 1-2 the block index and bytes 3-4 the block count (low
        /// bytes first on a little-endian machine), bytes 5-6 the payload length, bytes 7-46 the
        /// UTF-8 path and bytes 47-246 the payload. Unused bytes stay zero, and the full 247 bytes
        /// are always written.
        /// </summary>
        static void SendPacket(byte msgType, ushort blockId, int totalBlocks, string path, byte[] data) {


            byte[] packet = new byte[1 + 2 + 2 + 2 + 40 + DATA_SIZE];
            packet[0] = msgType;

            var blockIdBytes = BitConverter.GetBytes(blockId);
            packet[1] = blockIdBytes[0];
            packet[2] = blockIdBytes[1];

            // Only the two low bytes of the int are sent, so the count carried is totalBlocks
            // modulo 65536.
            byte[] b = BitConverter.GetBytes(totalBlocks);
            packet[3] = b[0];
            packet[4] = b[1];


            int fileLen = 0;
            if (data != null) {
                // A null or empty payload gives length 0; a payload longer than DATA_SIZE is cut
                // to 200 bytes.
                fileLen = data.Length > DATA_SIZE ? DATA_SIZE : data.Length;
            }


            var fileLenBytes = BitConverter.GetBytes(fileLen);
            packet[5] = fileLenBytes[0];
            packet[6] = fileLenBytes[1];


            var pathBytes = Encoding.UTF8.GetBytes(path);
            // The path is cut to 40 bytes; a shorter path leaves the rest of the field as zero
            // bytes.
            var pathLen = pathBytes.Length > 40 ? 40 : pathBytes.Length;
            Array.Copy(pathBytes, 0, packet, 7, pathLen);

            if (data != null) {

                // Offset 47 is the end of the header plus the path field (1+2+2+2+40).
                Array.Copy(data, 0, packet, 47, fileLen);

            }

            serial.Write(packet, 0, packet.Length);
        }
        // Metodo para enviar arquivo para o controlador via serial
        bool SendFile(string filePath, string targetPath, ref string sSerial) {
            // An empty port name means no token was found, so nothing is sent and false is
            // returned. Otherwise the sequence is a 0x02 start packet, one 0x03 packet per block
            // and a 0x04 end packet, with 100 ms between packets, all on the calling thread.
            // Example: a 450-byte file gives 3 blocks of 200, 200 and 50 bytes.
            if (sSerial.Length > 0) { 
                serial = new SerialPort(sSerial, 115200);
                serial.Open();
                byte[] fileBytes = File.ReadAllBytes(filePath);
                // Ceiling division: (450+199)/200 = 3. An empty file gives 0 blocks, so only the
                // start and end packets go out.
                int totalBlocks = (fileBytes.Length + DATA_SIZE - 1) / DATA_SIZE;

                SendPacket(0x02, 0, totalBlocks, targetPath, new byte[0]);
                // pgb2 counts blocks; Value is set to i+1, so it reaches Maximum on the last
                // block.
                pgb2.Maximum = totalBlocks;
                Thread.Sleep(100);
                for (int i = 0; i < totalBlocks; i++) {
                    int start = i * DATA_SIZE;
                    int size = fileBytes.Length - start > DATA_SIZE ? DATA_SIZE : fileBytes.Length - start;
                    byte[] block = new byte[size];
                    Array.Copy(fileBytes, start, block, 0, size);
                    SendPacket(0x03, (ushort)i, totalBlocks, targetPath, block);
                    pgb2.Value = i + 1;
                    Thread.Sleep(100);
                }
                Thread.Sleep(100);
                SendPacket(0x04, 0, totalBlocks, targetPath, new byte[0]);

                // The port is closed after each file so that the next call can open it again.
                serial.Close();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs sProc with sParam and binds the first returned table to binds; callers read the
        /// DataSet back through binds.DataSource. If SError is set, it shows that error unless bWeb
        /// is set, and returns false. Exceptions are swallowed and also return false.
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
            } catch (Exception ex) {
                string sMsg = ex.Message;
                return false;
            }
        }
        private void FrmContrAneis_Load(object sender, EventArgs e) {

            // This key is read outside the try, so a missing FTPBBB entry makes Load fail, while a
            // missing BBB entry below is ignored.
            txtIPFtp.Text = System.Configuration.ConfigurationManager.AppSettings["FTPBBB"].ToString();
            try {
                txtIdControlador.Text = System.Configuration.ConfigurationManager.AppSettings["BBB"].ToString();
            } catch {
                // no need to do any thing
            }
            this.Text = this.Text + " - IP: " + txtIPFtp.Text;
            // The BBB value just loaded is replaced by sNomControlador, which is empty unless it
            // was set before Load ran.
            txtIdControlador.Text = sNomControlador;
        }

        /// <summary>
        /// Returns true only if a TCP connection to port 21 at txtIPFtp succeeds; a parse or
        /// connect failure sets the message text and returns false. The result picks the URL form
        /// and credentials in enviarFTP: on port 21 the login stays empty, otherwise port 2121 with
        /// a per-folder login is used.
        /// </summary>
        bool TestaFTP21() {
            Clmsg = new Messagens.ClsMessagens();
            try {
                IPAddress endPoint = null;
                Clmsg = new Messagens.ClsMessagens();
                try {
                    endPoint = IPAddress.Parse(txtIPFtp.Text);
                    TcpClient c = new TcpClient();
                    c.Connect(endPoint, 21);
                    c.Close();

                } catch {
                    Clmsg.frmF.sMsg = "Ip Inválido!!";
                    return false;
                }
            } catch {
                return false;
            }
            return true;
        }
        public static FtpWebRequest GetFtpWebRequest(Uri requestUri, NetworkCredential networkCredential,
            string method = null) {
            var ftpWebRequest = (FtpWebRequest)WebRequest.Create(requestUri);
            ftpWebRequest.Credentials = networkCredential;
            // The method is set only when one is given; otherwise WebRequest keeps its default.
            if (!string.IsNullOrEmpty(method)) ftpWebRequest.Method = method;
            return ftpWebRequest;
        }

        /// <summary>
        /// Reads the detailed directory listing line by line. On error it shows a message and
        /// returns whatever was gathered, which can be an empty list.
        /// </summary>
        public List<string> GetFtpDirectoryContents(Uri requestUri, NetworkCredential networkCredential) {
            var contents = new List<string>();
            var ftpWebRequest = GetFtpWebRequest(requestUri, networkCredential, WebRequestMethods.Ftp.ListDirectoryDetails);
            try {
                using (var ftpWebResponse = (FtpWebResponse)ftpWebRequest.GetResponse()) {
                    using (var streamReader = new StreamReader(ftpWebResponse.GetResponseStream())) {
                        var line = string.Empty;
                        do {
                            line = streamReader.ReadLine();
                            // The line that ends the loop is added before the test, so a completed
                            // listing always ends with a null entry; callers skip nulls.
                            contents.Add(line);
                        } while (!string.IsNullOrEmpty(line));
                    }
                }
            }
            catch (Exception ex) {
                MessageBox.Show("Erro:\r\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return contents;
        }

        /// <summary>
        /// Downloads url in binary mode into local, creating or overwriting the file and copying in
        /// 2048-byte reads. Any failure shows a message and returns false.
        /// </summary>
        public bool BaixarArquivoFTP(string url, string local, string usuario, string senha) {
            try {
                FtpWebRequest req = (FtpWebRequest)FtpWebRequest.Create(new Uri(url));
                req.Method = WebRequestMethods.Ftp.DownloadFile;
                req.Credentials = new NetworkCredential(usuario, senha);
                req.UseBinary = true;

                using (FtpWebResponse resposta = (FtpWebResponse)req.GetResponse()) {
                    using (Stream resp = resposta.GetResponseStream()) {
                        using (FileStream fs = new FileStream(local, FileMode.Create)) {
                            byte[] dados = new byte[2048];
                            Int32 totalDadosLidos = resp.Read(dados, 0, dados.Length);
                            while (totalDadosLidos > 0) {
                                fs.Write(dados, 0, totalDadosLidos);
                                totalDadosLidos = resp.Read(dados, 0, dados.Length);
                            }
                        }
                    }
                }
            } catch (Exception er) {
                MessageBox.Show("Erro (BaixarArquivo): " + er.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Handler of btnUPLoad with three modes: if ckDw is checked, it downloads the controller's
        /// XML folder; otherwise, with bZeraAtualiza off, it re-exports and uploads the XML files;
        /// with it on, it pushes the StartUp, program and XML folders.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {

            if (ckDw.Checked) {
                try {
                    // Audit parameters are built as one text: ID, user code, action text and a
                    // quoted code.
                    string sParam = sIDControlador + "," +
                           sCodUsuario + ",'ATUALIZAR XML', 'AS'";

                    cmdBd.ExecmdProc("PPRegAuditoriaComandoCental", sParam);

                    string sDirXml = @".\Xml\" + sNomControlador + @"\";
                    if (!System.IO.Directory.Exists(sDirXml )) System.IO.Directory.CreateDirectory(sDirXml);
                    string ftpurl = @"ftp://" + txtIPFtp.Text + @":2121/Hard Disk/RenraRex2017/Xml/";
                    var reqFTP = GetFtpDirectoryContents(new Uri(ftpurl), new NetworkCredential("root", "FTP_ROOT_PASSWORD"));
                    pgb.Value = 0;
                    pgb.Maximum = reqFTP.Count;
                    lblMsg.Text = "Donwload arquivos: " + reqFTP.Count;
                   
                    // An empty listing counts as an error. A successful listing still holds its
                    // trailing null entry, so its count is one higher than the number of files.
                    bool bErro = reqFTP.Count == 0;
                    for (int c = 0; c < reqFTP.Count; c++) {
                        if (reqFTP[c] != null) {
                            var sSplit = reqFTP[c].ToString().Split(' ');
                            // The text after the last space of a listing line is taken as the file
                            // name.
                            string sArquivo = sSplit[sSplit.Length - 1];
                            lblMsg.Text = "Baixando: "+  sArquivo;
                            var sFull = sDirXml + "\\" + sArquivo;
                            if (!BaixarArquivoFTP(ftpurl + "/" + sArquivo, sFull, "root", "FTP_ROOT_PASSWORD")) bErro = true;
                            Application.DoEvents();
                        }
                        // Advances for every entry, null included, so the bar reaches the Maximum
                        // set from reqFTP.Count.
                        pgb.Value++;
                    }
                    if (!bErro) MessageBox.Show("Sucesso Donwload!!", "Donwload", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    else  MessageBox.Show("Erro Donwload!!", "Donwload", MessageBoxButtons.OK, MessageBoxIcon.Error);

                } catch (Exception er) {
                    MessageBox.Show("Erro:\r\n" + er.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            } else {
                // Checked once before any branch; every enviarFTP call below reuses this result.
                bool bftp21 = TestaFTP21();
                string sLogin = "";
                string senha = "";
                string sMsgErro = "";
                bool bErro = false;
                try {
                    if (!bZeraAtualiza) {
                        string sParam = sIDControlador + "," +
                            sCodUsuario + ",'MN'";

                        cmdBd.ExecmdProc("PPRegAuditoriaAtuPlano", sParam);
                        // Rebuilds every XML file and Hash.txt first; sender is btnUPLoad here, so
                        // the export skips its own result dialog.
                        btnExp_Click(sender, e);

                        lblMsg.Text = "Upload Base de dados...";
                        lblMsg.Refresh();
                        // Every file in the folder is sent, including the login file and Hash.txt.
                        string[] Arqs = Directory.GetFiles(@".\Xml\" + sNomControlador + @"\", "*.*");
                        pgb.Maximum = Arqs.Length;

                        // Without port 21, the login is built from the text typed as the
                        // controller ID.
                        if (!bftp21) { sLogin = @"xmlt" + txtIdControlador.Text; senha = "FTP_XMLT_PASSWORD"; }
                        // If Hash.txt is listed first, reversing moves it to the end, so it
                        // follows the files it describes; e.g. [Hash.txt, A.xml, B.xml] becomes
                        // [B.xml, A.xml, Hash.txt]. An empty folder makes Arqs[0] throw, and the
                        // outer catch reports it.
                        if (Arqs[0].Contains("Hash.txt")) Array.Reverse(Arqs);

                        string sSerial = "";
                        if (ckESP.Checked) {
                            checaSerial(ref sSerial);
                            // No token port was found; checaSerial has already shown its message.
                            if (sSerial.Length == 0) return;
                        }
                        for (int c = 0; c < Arqs.Length; c++) {
                            if (ckESP.Checked) {
                                if (SendFile(Arqs[c], @"/" + txtIdControlador.Text + "/" + Path.GetFileName(Arqs[c]), ref sSerial)) {
                                    pgb.Value = c + 1;
                                    lblMsg.Text = "Enviando:" + Path.GetFileName(Arqs[c]).Replace("PPSel", " ");
                                    lblMsg.Refresh();
                                } else {
                                    MessageBox.Show("Erro: \r\n" + sMsgErro, "ERRO",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                                    lblMsg.Text = "Erro :" + Path.GetFileName(Arqs[c]).Replace("PPSel", " "); ;
                                    lblMsg.Refresh();
                                    bErro = true;
                                    break;
                                }
                            } else {
                                // Sent to the XmlTemp folder; the first failure stops the loop and
                                // sets bErro.
                                if (enviarFTP(ref sMsgErro, Arqs[c], true, @"RenraRex2017/XmlTemp/", bftp21, sLogin, senha)) {
                                    pgb.Value = c + 1;

                                    lblMsg.Text = "Enviando:" + Path.GetFileName(Arqs[c]).Replace("PPSel", " ");
                                    lblMsg.Refresh();
                                } else {
                                    MessageBox.Show("Erro: \r\n" + sMsgErro, "ERRO",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                                    lblMsg.Text = "Erro :" + Path.GetFileName(Arqs[c]).Replace("PPSel", " "); ;
                                    lblMsg.Refresh();
                                    bErro = true;
                                    break;
                                }
                            }
                            Application.DoEvents();
                        }
                        // Success is reported only when every file was sent.
                        if (!bErro) {
                            Clmsg.exibResut(null, true);
                            lblMsg.Text = "Sucesso!!!";
                            lblMsg.Refresh();
                        } else {
                            Clmsg = new Messagens.ClsMessagens();
                            Clmsg.frmF.sMsg = "Erro Upload!";
                        }
                    } else {
                        //inclui StartUp
                        string[] Arqs = Directory.GetFiles(@".\VersaoBBB\StartUp");
                        pgb.Maximum = Arqs.Length;
                        pgb.Value = 0;
                        if (!bftp21) { sLogin = @"StartUp" + txtIdControlador.Text; senha = "FTP_STARTUP_PASSWORD"; }
                        for (int c = 0; c < Arqs.Length; c++) {
                            if (enviarFTP(ref sMsgErro, Arqs[c], true, @"StartUp/", bftp21, sLogin, senha))
                                pgb.Value = c + 1;
                            else {
                                // Only a failure on that one executable is tolerated, since it may
                                // be in use; any other failure ends the handler.
                                if (Path.GetFileName(Arqs[c]) != "RenraRexFTP.exe") { // pode ficar marcado por estar em uso.
                                    Clmsg.exibResut("Falha: StartUp", true);
                                    MessageBox.Show("Erro: \r\n" + sMsgErro, "ERRO",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                                    bErro = true;
                                    return;
                                }
                            }
                            lblMsg.Text = "Enviando:" + Path.GetFileName(Arqs[c]);
                            lblMsg.Refresh();
                            Application.DoEvents();
                        }
                        //inclui RenraRex2017
                        Arqs = Directory.GetFiles(@".\VersaoBBB\RenraRex2017");
                        pgb.Maximum = Arqs.Length;
                        pgb.Value = 0;
                        if (!bftp21) { sLogin = @"RenraRex2017" + txtIdControlador.Text; senha = "FTP_RENRAREX2017_PASSWORD"; }
                        for (int c = 0; c < Arqs.Length; c++) {
                            if (enviarFTP(ref sMsgErro, Arqs[c], true, @"RenraRex2017/", bftp21, sLogin, senha))
                                pgb.Value = c + 1;
                            else {
                                Clmsg.exibResut("Falha: RenraRex2017", true);
                                MessageBox.Show("Erro: \r\n" + sMsgErro, "ERRO",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                bErro = true;
                                // Return ends the handler here, so the final success or error
                                // display below is skipped.
                                return;
                            }
                            lblMsg.Text = "Enviando:" + Path.GetFileName(Arqs[c]);
                            lblMsg.Refresh();
                            Application.DoEvents();
                        }

                        //inclui Xml
                        Arqs = Directory.GetFiles(@".\Xml\" + sNomControlador + @"\", "*.xml");
                        pgb.Maximum = Arqs.Length;
                        if (!bftp21) { sLogin = @"xml" + txtIdControlador.Text; senha = "FTP_XML_PASSWORD"; }
                        for (int c = 0; c < Arqs.Length; c++) {
                            if (enviarFTP(ref sMsgErro, Arqs[c], true, @"RenraRex2017/Xml/", bftp21, sLogin, senha)) {
                                pgb.Value = c + 1;
                                lblMsg.Text = "Atualizando:" + Path.GetFileName(Arqs[c]);
                                lblMsg.Refresh();
                            } else {
                                lblMsg.Text = "Erro :" + Path.GetFileName(Arqs[c]); ;
                                lblMsg.Refresh();
                                MessageBox.Show("Erro: \r\n" + sMsgErro, "ERRO",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                bErro = true;
                                return;
                            }
                            Application.DoEvents();
                        }

                        if (!bErro) {
                            Clmsg.exibResut(null, true);
                            lblMsg.Text = "Sucesso!!!";
                            lblMsg.Refresh();
                        } else {
                            Clmsg = new Messagens.ClsMessagens();
                            Clmsg.frmF.sMsg = "Erro Upload!";
                        }
                    }
                } catch (Exception er) {
                    MessageBox.Show("Erro:\r\n" + er.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        bool enviarFTP(ref string sMsgErro, string filename, bool bCopia = true, string sDestino = "",
            bool bFtp21 = false, string sLogin = "", string sSenha = "") {
            try {

                FileInfo fi = new FileInfo(filename);
                long iupdate = fi.Length / 10;


                string path = txtIPFtp.Text;
                string ftpurl = "";
                if (!bFtp21) {
                    path += ":2121";
                    ftpurl = @"ftp://" + path + "/" + fi.Name;
                } else ftpurl = @"ftp://" + path + "/Hard Disk/" + sDestino + fi.Name;

                // Create FtpWebRequest object from the Uri provided
                // Delete file
                FtpWebRequest ftpWebRequest;
                // Any delete error is ignored, so a first upload where the remote file does not
                // exist still goes on.
                try {

                    ftpWebRequest = (FtpWebRequest)FtpWebRequest.CreateDefault
                                  (new Uri(ftpurl));
                    ftpWebRequest.Credentials = new NetworkCredential(sLogin, sSenha);
                    ftpWebRequest.Method = WebRequestMethods.Ftp.DeleteFile;
                    FtpWebResponse deleteResponse = (FtpWebResponse)ftpWebRequest.GetResponse();
                    deleteResponse.Close();
                }
                catch {

                }
                if (bCopia) {
                    // Copy the contents of the file to the request stream
                    ftpWebRequest = (FtpWebRequest)FtpWebRequest.CreateDefault
                                  (new Uri(ftpurl));

                    // Set ftp login
                    ftpWebRequest.Credentials = new NetworkCredential(
                        sLogin, sSenha);

                    // KeepAlive off closes the control connection after each file, and every call
                    // opens its own.
                    ftpWebRequest.KeepAlive = false;
                    ftpWebRequest.Method = WebRequestMethods.Ftp.UploadFile;
                    ftpWebRequest.UseBinary = true;
                    // ContentLength is the local file size, since the whole file is streamed
                    // below.
                    ftpWebRequest.ContentLength = fi.Length;
                    ftpWebRequest.UsePassive = true;
                    int buffLength = 2048;
                    byte[] buff = new byte[buffLength];
                    int contentLen;

                    // Open file stream to read file
                    FileStream fs = fi.OpenRead();

                    // Copies 2 KB at a time until Read returns 0; on an error both the file and
                    // the request are released before returning false.
                    try {
                        // Create Stream object
                        Stream strm = ftpWebRequest.GetRequestStream();
                        // Read from file stream 2kb at a time
                        contentLen = fs.Read(buff, 0, buffLength);

                        // Till Stream content ends
                        while (contentLen != 0) {
                            // Write Content from file stream to FTP Upload Stream
                            strm.Write(buff, 0, contentLen);
                            contentLen = fs.Read(buff, 0, buffLength);
                        }
                        // Close the file stream and the Request Stream
                        strm.Close();
                        fs.Close();
                        ftpWebRequest.Abort();
                    } catch (Exception er) {
                        sMsgErro = er.Message;
                        try {
                            fs.Close();
                            ftpWebRequest.Abort();
                        }
                        catch {
                            // not needed
                        }
                        return false;
                    }
                }
            } catch (Exception e) {
                sMsgErro = e.Message;
                return false;
            }
            return true;
        }


        /// <summary>
        /// Gets the list of export procedures from PPSelProcExportacao, runs each with the
        /// controller ID and writes the result to .\Xml\&lt;controller&gt;\&lt;procedure&gt;.xml.
        /// Each file's MD5, in Base64, goes into Hash.txt as a "name,hash" line. The first line
        /// hashes the login file instead. Both the export button and the upload handler call it.
        /// </summary>
        private void btnExp_Click(object sender, EventArgs e) {

            try {
                lblMsg.Text = "Exportando Base de dados...";
                lblMsg.Refresh();

                MD5 md5Hasher = new MD5CryptoServiceProvider();
                string sProc = "";
                string sNomArquivo = "";
                DataSet dsXml = cmdBd.Excsel("PPSelProcExportacao", "");
                DataSet ds = new DataSet();
                pgb.Value = 0;
                string sNomArqHash = @".\Xml\" + sNomControlador + @"\Hash.txt";

                if (!Directory.Exists(Path.GetDirectoryName(sNomArqHash)))
                    Directory.CreateDirectory(Path.GetDirectoryName(sNomArqHash));
                // Hash.txt is opened in append mode below, so it must be removed first or old
                // lines would pile up.
                try { System.IO.File.Delete(sNomArqHash); } catch { }

                string sPastaHash = Path.GetDirectoryName(sNomArqHash) + "\\" + sNome + ".xml";
                // The login file is appended to and never deleted, so each export adds one more
                // line, and its hash covers every line written so far.
                StreamWriter sFileHash = new StreamWriter(sPastaHash, true);
                sFileHash.WriteLine("Controlador: " + sNomControlador + " - Login: " + sNome + " - Atualização: "
                     + String.Format("{0:dd-MM-yyyy HH:mm:ss}", System.DateTime.Now));
                
                sFileHash.Close();
                byte[] hashSenhaStore = md5Hasher.ComputeHash(File.ReadAllBytes(sPastaHash));
                // A 16-byte MD5 becomes 24 Base64 characters, so each line is the name, a comma
                // and 24 characters.
                string sLinha2 = sNome + "," + Convert.ToBase64String(hashSenhaStore);
                sPastaHash = sNomArqHash;
                sFileHash = new StreamWriter(sPastaHash, true);

                pgb.Maximum = dsXml.Tables[0].Rows.Count;
                sFileHash.WriteLine(sLinha2);
                for (int c = 0; c < dsXml.Tables[0].Rows.Count; c++) {
                    sProc = dsXml.Tables[0].Rows[c]["NomProcedure"].ToString();

                    // On a failed procedure, Hash.txt is closed and the exception ends the export,
                    // leaving earlier files in place.
                    if (!updatBds(ref bdsDados, sProc, sIDControlador)) {
                        sFileHash.Close();
                        throw new Exception("Falha: " + sProc);
                    }
                    ds = (DataSet)bdsDados.DataSource;

                    sNomArquivo = @".\Xml\" + sNomControlador + @"\" + sProc + ".xml";
                    // The old file is deleted first; WriteSchema stores the table schema inside
                    // the XML with the data.
                    try { System.IO.File.Delete(sNomArquivo); } catch { }
                    ds.WriteXml(sNomArquivo, XmlWriteMode.WriteSchema);

                    hashSenhaStore = md5Hasher.ComputeHash(File.ReadAllBytes(sNomArquivo));
                    sLinha2 = sProc + "," + Convert.ToBase64String(hashSenhaStore);
                    sFileHash.WriteLine(sLinha2);
                    pgb.Value++;
                    Application.DoEvents();
                }
                sFileHash.Close();
                // sender must be a Button; the name test hides the dialog when the upload handler
                // is the caller.
                if (((Button)sender).Name != "btnUPLoad")
                    Clmsg.exibResut(cmdBd.SError, true);
                lblMsg.Text = "Sucesso Exportação";
                lblMsg.Refresh();
            } catch (Exception er) {
                lblMsg.Text = "Erro Exportação!!";
                lblMsg.Refresh();
                MessageBox.Show("Erro:\r\n" + er.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnEmulador_Click(object sender, EventArgs e) {

        }

        private void button2_Click(object sender, EventArgs e) {
            FrmMonitor FrmM = new FrmMonitor();
            FrmM.ShowDialog();
        }

        /// <summary>
        /// Toggled by F10; when set, the upload button is blue and the upload pushes the full
        /// folder set.
        /// </summary>
        bool bZeraAtualiza = false;

        private void FrmExportaDados_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.F10)
                bZeraAtualiza = !bZeraAtualiza;
            // KeyPreview is on, so the form sees F10 even while a child control has focus.
            if (bZeraAtualiza) btnUPLoad.BackColor = Color.Blue;
            else btnUPLoad.BackColor = Color.Transparent;
        }
        /// <summary>
        /// Holds each origin text seen once, comma-joined; iIpAchou counts hosts printed after a
        /// second answer.
        /// </summary>
        string sIpAchou = "";
        int iIpAchou = 0;
        /// <summary>
        /// Scans txtScanIp. If the last octet is nonzero, that host is probed on port 993 and on
        /// 995, or on 5120 when ckOld is checked. If it is zero, hosts .1 to .253 are probed on
        /// port 5655 and then on 995 or 5120, up to 100 at a time. A host is printed only when it
        /// answers two probes.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e) {
            try {
                iIpAchou = 0;
                textBox1.Clear();
                sIpAchou = "";
                IPAddress endPoint = null;
                Clmsg = new Messagens.ClsMessagens();
                try {
                    endPoint = IPAddress.Parse(txtScanIp.Text);

                } catch {
                    Clmsg.frmF.sMsg = "Ip Inválido!!";
                    return;
                }
                string[] sDIP = txtScanIp.Text.Split('.');
                // The fourth dotted part decides between the single-host and the subnet mode.
                int x = Convert.ToInt16(sDIP[3]);

                bool bCkOld = ckOld.Checked;
                pgbIP.Value = 0;
                if (x != 0) {
                    // Two probes in this mode, and each callback adds at most one step.
                    pgbIP.Maximum = 2;
                    ScanPort(endPoint, 993);
                    if (bCkOld) ScanPort(endPoint, 5120);
                    else ScanPort(endPoint, 995); 
                } else {
                    // Parallel.For treats its upper bound as exclusive, so i runs from 1 to 253,
                    // one bar step per host.
                    pgbIP.Maximum = 253;
                    var options = new ParallelOptions { MaxDegreeOfParallelism = 100 };
                    // Each iteration only starts BeginConnect and returns, so results arrive later
                    // on pool threads; this is why the bar is polled below.
                    Parallel.For(1, 254, options, i => {
                        ScanPort(IPAddress.Parse(sDIP[0] + "." + sDIP[1] + "." + sDIP[2] + "." + i.ToString()), 5655);
                    });
                    // DoEvents lets the callbacks' Invoke calls run on this thread; without it
                    // they would wait on the UI thread and the bar would never reach Maximum.
                    while (pgbIP.Maximum > pgbIP.Value) {
                        Thread.Sleep(250);
                        Application.DoEvents();
                    }
                    pgbIP.Value = 0;

                    Parallel.For(1, 254, options, i => {
                        if (bCkOld) ScanPort(IPAddress.Parse(sDIP[0] + "." + sDIP[1] + "." + sDIP[2] + "." + i.ToString()), 5120);
                        else ScanPort(IPAddress.Parse(sDIP[0] + "." + sDIP[1] + "." + sDIP[2] + "." + i.ToString()), 995);
                    });

                }
                while (pgbIP.Maximum > pgbIP.Value) {
                    Thread.Sleep(250);
                    Application.DoEvents();
                }

                // Already on the UI thread, so Invoke runs the update at once.
                this.Invoke(new MethodInvoker(() => {
                    textBox1.Text += "Finalizado: " + iIpAchou + " encontrado(s)" + Environment.NewLine;
                    textBox1.SelectionStart = textBox1.Text.Length;
                    textBox1.ScrollToCaret();
                    textBox1.Refresh();
                }));
                Clmsg.exibResut(null, true);
                lblMsg.Text = "Sucesso!!!";
                lblMsg.Refresh();
            } catch (Exception er) {
                textBox1.Text += "Erro: " + er.Message + Environment.NewLine;
                textBox1.SelectionStart = textBox1.Text.Length;
                textBox1.ScrollToCaret();
                textBox1.Refresh();
            }
        }
        public void start(string sIPStart) {

            string[] sCategory = new string[10];

            for (int iarq = 0; iarq < sCategory.Length; iarq++) {
                if (sCategory[iarq] != null) {
                    var thread = new Thread(BuscaPorta);
                    thread.Start(sCategory[iarq]);
                }
            }

        }

        /// <summary>
        /// Starts an asynchronous connect; CallBack receives the client on success or failure. A
        /// SocketException thrown while starting is swallowed.
        /// </summary>
        private void ScanPort(IPAddress address, int port) {
            try {
                TcpClient client = new TcpClient();
                client.BeginConnect(address, port, new AsyncCallback(CallBack), client);

            } catch (SocketException) {

            }
        }



        /// <summary>
        /// Ends the connect, takes the part of the remote endpoint before ':' as the address,
        /// disposes the client, then updates the form through Invoke because it runs on a pool
        /// thread.
        /// </summary>
        void CallBack(IAsyncResult result) {
            try {
                bool success = false;
                string sOrigem = "";
                using (TcpClient client = (TcpClient)result.AsyncState) {
                    try {
                        client.EndConnect(result);
                        success = client.Connected;
                        sOrigem = "RenraRex: [" + client.Client.RemoteEndPoint.ToString().Split(':')[0] + "]";
                    } catch (SocketException) {

                    }
                }
                this.Invoke(new MethodInvoker(() => {
                    if (success) {
                        pgbIP.Value++;
                        // The first answer from a host only records it; a later answer from the
                        // same host prints it and counts it. The brackets keep one address from
                        // matching a longer address that starts with the same digits.
                        if (sIpAchou.IndexOf(sOrigem) == -1)
                            sIpAchou += "," + sOrigem;
                        else {
                            textBox1.Text += sOrigem + Environment.NewLine;
                            textBox1.SelectionStart = textBox1.Text.Length;
                            textBox1.ScrollToCaret();
                            textBox1.Refresh();
                            iIpAchou++;
                        }


                    } else {
                        // The guard keeps a failed probe from pushing Value past Maximum.
                        if (pgbIP.Value != pgbIP.Maximum)
                            pgbIP.Value++;
                    }
                }));
            } catch { }
        }
        private void BuscaPorta() {
            var client = new TcpClient();
        }

        private void txtIPFtp_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                // Saved under FTPBBB, which Load reads.
                UpdateAppSettings("FTPBBB", txtIPFtp.Text);
            }
        }
        /// <summary>
        /// Writes one appSettings entry to the executable's config file. The key is removed first
        /// so the saved entry holds only the new value. RefreshSection makes later
        /// ConfigurationManager.AppSettings reads see it without a restart.
        /// </summary>
        public static void UpdateAppSettings(string chave, string valor) {
            var appConfi = ConfigurationManager.OpenExeConfiguration(
                        ConfigurationUserLevel.None);
            try {
                appConfi.AppSettings.Settings.Remove(chave);
            }
            catch {

            }
            appConfi.AppSettings.Settings.Add(chave, valor);

            appConfi.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        private void txtIdControlador_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                // Saved under BBB, which Load reads.
                UpdateAppSettings("BBB", txtIdControlador.Text);
            }
        }

        private void ckDw_CheckedChanged(object sender, EventArgs e) {
            // The caption follows the mode that button1_Click picks from ckDw.
            if (!ckDw.Checked) btnUPLoad.Text = "     Upload XML";
            else btnUPLoad.Text = "     Download XML";
        }

        private void ckESP_CheckedChanged(object sender, EventArgs e) {
            // The block progress bar and btnHora apply only to the serial link, so they are shown
            // only when ckESP is checked.
            pgb2.Visible = ckESP.Checked;
            btnHora.Visible = ckESP.Checked;
        }

        /// <summary>
        /// Finds the token port, writes Lista.usr with one "#TxtLogin#NomUsuario#TxtSenha#" line
        /// per row of PPSelUsuariosDisp and sends it as /Lista.usr. It then reopens the port and
        /// sends a 0x05 packet whose path field carries a timestamped command and its CRC text.
        /// </summary>
        private void btnHora_Click(object sender, EventArgs e) {
            string sSerial = "";
            checaSerial(ref sSerial);
            if (sSerial.Length > 0) {
                DataSet ds = cmdBd.Excsel("PPSelUsuariosDisp", "");
                StreamWriter sFile = null;
                try {
                    // false overwrites any earlier list rather than appending to it.
                    sFile = new StreamWriter("Lista.usr", false, Encoding.UTF8);
                    sFile.Flush();
                } catch { }
                for (int c = 0; c < ds.Tables[0].Rows.Count; c++) {
                    string sLinha = "#" + ds.Tables[0].Rows[c]["TxtLogin"].ToString();
                    sLinha += "#" + ds.Tables[0].Rows[c]["NomUsuario"].ToString();
                    sLinha += "#" + ds.Tables[0].Rows[c]["TxtSenha"].ToString() + "#";
                    sFile.WriteLine(sLinha);
                }
                sFile.Close();
                SendFile("Lista.usr", @"/Lista.usr", ref sSerial);
                // SendFile closed the port, so it is reopened for the command, with a one-second
                // pause first.
                serial = new SerialPort(sSerial, 115200);
                serial.Open();
                Thread.Sleep(1000);

                // "#0013#", the 19-character timestamp and "#" make 26 bytes; with the CRC text
                // and the final '#' it must fit the 40-byte path field, or SendPacket cuts it.
                string sComando = "#0013#" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", System.DateTime.Now) + "#";
                var crc = new Crc16Ccitt(InitialCrcValue.NonZero1);
                var data = Encoding.UTF8.GetBytes(sComando);
                string asHex2 = crc.ByteArrayToString(data);
                byte[] crcBytes = crc.ComputeChecksumBytes(data);
                byte[] bytes1 = new byte[1];
                byte[] bytes2 = new byte[1];

                Array.Copy(crcBytes, 0, bytes1, 0, 1);
                Array.Copy(crcBytes, 1, bytes2, 0, 1);
                // The CRC is written second byte first, reversing the order of
                // ComputeChecksumBytes.
                string crcStr = crc.ByteArrayToString(bytes2) +  crc.ByteArrayToString(bytes1);

                sComando += crcStr + "#" ;
                SendPacket(0x05, 0, 0, sComando , new byte[0]);
                serial.Close();
            }
        }
    }
}
