/*
 * Drives FrmExportaDados against a controller started per test by
 * stubs/ControladorExporta/controlador.sh, with BBB_IP selecting its address. The constructor
 * seeds a controller, a ring and a user, opens the form and starts a timer. The timer closes every
 * other visible window and records "title: text". Tests call the form's handlers by name with the
 * matching button as sender. They then compare the local Xml/<name> folder with the controller's
 * disk folder under /tmp. Dispose stops the script, deletes the local folder and removes the
 * seeded rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using Xunit;

namespace ProgramadorBBB.Tests
{
    /// <summary>
    /// Export to the controller (FrmExportaDados) through the form's own handlers, against the
    /// controller stand-in of stubs/ControladorExporta (vsftpd on 2121/21, the serial unit on a pty).
    /// </summary>
    public class ExportaTests : IDisposable
    {
        // The FTP tests' controller is on an address of this machine of their own (the serial unit only on 127.0.0.1).
        static readonly string sIp = "127.0." + (Process.GetCurrentProcess().Id % 240 + 10) + ".1";
        static readonly string sDisco = "/tmp/programadorbbb-ctl/" + sIp + "/disco/Hard Disk/RenraRex2017/";
        const string sPortatil = "/tmp/programadorbbb-ctl/127.0.0.1/portatil/";
        readonly ClassDados.ClasseDml cmdBd = new ClassDados.ClasseDml { sqlConnectionString = ClasseDmlTests.sConn };
        readonly List<string> lMsgs = new List<string>();
        readonly System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>
        /// The name is "EX" plus 6 upper-case hex characters. The login is "u" plus its lower-case
        /// form and the password is "s" plus the name.
        /// </summary>
        readonly string sNome = "EX" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
        readonly string sLogin, sSenha;
        readonly int iCtrl, iUsr;
        readonly FrmExportaDados frm;
        /// <summary>
        /// Address of the controller script started by this test, or null if none was started.
        /// Dispose uses it to stop the script.
        /// </summary>
        string sControlador;

        public ExportaTests()
        {
            cmdBd.abreConn();
            iCtrl = ClasseDmlTests.Ins("INSERT INTO Controladores (NomControlador, Localizacao) VALUES (@p0, 'teste export')", sNome);
            ClasseDmlTests.Sql("INSERT INTO Aneis (CodControlador, IDAnel, Localizacao) VALUES (@p0, 'AN01', 'a1')", iCtrl);
            sLogin = "u" + sNome.ToLower();
            sSenha = "s" + sNome;
            iUsr = ClasseDmlTests.Ins("INSERT INTO Usuarios (NomUsuario, TxtLogin, TxtSenha) VALUES ('Teste Export', @p0, @p1)", sLogin, sSenha);
            // Answers every dialog (Messagens and MessageBox) and keeps "<title>: <text>".
            tmr.Tick += (s, e) =>
            {
                // ToArray takes a snapshot, because closing a window changes OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (f == frm || !f.Visible) continue;
                    if (f is Messagens.FrmAviso a)
                    {
                        lMsgs.Add(a.Text + ": " + a.sMsg);
                        ((Button)a.Controls["btnSim"]).PerformClick();
                    }
                    else
                    {
                        // Any other window is treated as a MessageBox, with its text read from the
                        // private msgbox_text field. If that field is absent, the text recorded is
                        // empty.
                        var fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        lMsgs.Add(f.Text + ": " + fi?.GetValue(f));
                        f.Close();
                    }
                }
            };
            tmr.Start();
            // One form instance per test, shown once and shared by that test's handler calls.
            frm = new FrmExportaDados { cmdBd = cmdBd, sIDControlador = iCtrl.ToString(), sCodUsuario = iUsr.ToString(),
                sNomControlador = sNome, sNome = sLogin };
            frm.Show();
        }

        public void Dispose()
        {
            tmr.Dispose();
            frm.Dispose();
            if (sControlador != null) Standin(sControlador, "stop");
            try { Directory.Delete(Local, true); } catch { }
            // @p0 and @p1 are bound once and used by all three deletes.
            ClasseDmlTests.Sql("DELETE FROM Aneis WHERE CodControlador = @p0; DELETE FROM Controladores WHERE CodControlador = @p0; DELETE FROM Usuarios WHERE CodUsuario = @p1", iCtrl, iUsr);
            cmdBd.fechaConn();
        }

        /// <summary>
        /// Runs the script with the given arguments and waits for it. A non-zero exit code fails
        /// the test.
        /// </summary>
        static void Standin(string sEndereco, params string[] args)
        {
            var p = Process.Start(new ProcessStartInfo("bash", "stubs/ControladorExporta/controlador.sh " + string.Join(" ", args))
            { WorkingDirectory = EmuladorTests.Raiz, UseShellExecute = false, EnvironmentVariables = { ["BBB_IP"] = sEndereco } });
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
        }

        /// <summary>
        /// Passes "21" or an empty argument to the script to choose the FTP port, then points the
        /// form's FTP address box at the chosen address.
        /// </summary>
        void Controlador(bool bPorta21 = false, string sEndereco = null)
        {
            sEndereco = sEndereco ?? sIp;
            Standin(sEndereco, "start", sNome, bPorta21 ? "21" : "");
            sControlador = sEndereco;
            Campo<TextBox>("txtIPFtp").Text = sEndereco;
        }

        // The export folder .\Xml\<controller>\ (the download writes .\XML\<controller>\, the same folder with MONO_IOMAP).
        string Local => Path.Combine(Environment.CurrentDirectory, "Xml", sNome);

        /// <summary>
        /// Here sNome is the control name and hides the controller-name field.
        /// </summary>
        T Campo<T>(string sNome) => InicioTests.Campo<T>(frm, sNome);

        // The handler run as a click on its button (btnExp_Click reads the sender's name).
        void Clica(string sHandler, string sBotao) => InicioTests.Clica(frm, sHandler, Campo<Control>(sBotao), EventArgs.Empty);

        /// <summary>
        /// Base64 of the MD5 bytes, the same text form as the second column of Hash.txt.
        /// </summary>
        static string Md5(string sArq) => Convert.ToBase64String(MD5.Create().ComputeHash(File.ReadAllBytes(sArq)));

        // Every local file arrived in the controller's folder with the same bytes.
        void ConfereChegada(string sPasta)
        {
            // At least one local file must exist. Extra files on the controller side are not
            // checked.
            string[] arqs = Directory.GetFiles(Local);
            Assert.NotEmpty(arqs);
            foreach (string f in arqs)
                Assert.Equal(File.ReadAllBytes(f), File.ReadAllBytes(Path.Combine(sPasta, Path.GetFileName(f))));
        }

        [Fact]
        public void UploadExportaXmlEHashEEnviaComOLoginDaPasta()
        {
            Controlador();
            // One click writes the export files locally and uploads them.
            Clica("button1_Click", "btnUPLoad");

            // one file per procedure, the login stamp and Hash.txt; each Hash.txt line names its file and its MD5
            var procs = cmdBd.Excsel("PPSelProcExportacao", "").Tables[0].Rows.Cast<DataRow>().Select(r => r["NomProcedure"].ToString());
            var linhas = File.ReadAllLines(Path.Combine(Local, "Hash.txt")).Select(l => l.Split(',')).ToList();
            // Order is ignored. The expected names are every listed procedure plus the login
            // stamp.
            Assert.Equal(procs.Concat(new[] { sLogin }).OrderBy(n => n), linhas.Select(l => l[0]).OrderBy(n => n));
            foreach (var l in linhas) Assert.Equal(Md5(Path.Combine(Local, l[0] + ".xml")), l[1]);
            // The folder holds one file per Hash.txt line plus Hash.txt itself.
            Assert.Equal(linhas.Count + 1, Directory.GetFiles(Local).Length);
            var ds = new DataSet();
            ds.ReadXml(Path.Combine(Local, "PPSelAneisPG.xml"));
            Assert.Equal(sNome, ds.Tables[0].Rows[0]["NomControlador"]);
            Assert.Equal("AN01", ds.Tables[0].Rows[0]["IDAnel"]);

            ConfereChegada(sDisco + "XmlTemp");
            Assert.StartsWith("Sucesso", lMsgs.Last());
        }

        [Fact]
        public void ProcedimentoQueFalhaEncerraAExportacaoSemGravarDadosDeOutro()
        {
            // Adds a procedure name at order 99 that the database lacks. The finally block removes
            // it even if the click throws.
            ClasseDmlTests.Sql("INSERT INTO ProcExportacao (NomProcedure, NumOrdem) VALUES ('PPSelFaltandoPG', 99)");
            try { Clica("btnExp_Click", "btnExp"); }
            finally { ClasseDmlTests.Sql("DELETE FROM ProcExportacao WHERE NomProcedure = 'PPSelFaltandoPG'"); }
            Assert.False(File.Exists(Path.Combine(Local, "PPSelFaltandoPG.xml")));
            Assert.DoesNotContain("PPSelFaltandoPG,", File.ReadAllText(Path.Combine(Local, "Hash.txt")));
            Assert.Contains("Falha: PPSelFaltandoPG", lMsgs.Last());
        }

        [Fact]
        public void UploadPelaPorta21SemLogin()
        {
            Controlador(true);
            Clica("button1_Click", "btnUPLoad");
            ConfereChegada(sDisco + "XmlTemp");
            // Exactly one dialog, titled Sucesso, must have been raised.
            Assert.Equal(new[] { "Sucesso" }, lMsgs.Select(m => m.Split(':')[0]));
        }

        [Fact]
        public void DownloadTrazOsArquivosDoControlador()
        {
            Controlador();
            Clica("button1_Click", "btnUPLoad");
            // the controller takes what arrived in XmlTemp as its programming
            foreach (string f in Directory.GetFiles(sDisco + "XmlTemp")) File.Move(f, sDisco + "Xml/" + Path.GetFileName(f));
            // The local folder is emptied so that every file counted afterwards came from the
            // download.
            Directory.Delete(Local, true);
            lMsgs.Clear();

            Campo<CheckBox>("ckDw").Checked = true;
            Clica("button1_Click", "btnUPLoad");
            ConfereChegada(sDisco + "Xml");
            Assert.Equal(Directory.GetFiles(sDisco + "Xml").Length, Directory.GetFiles(Local).Length);
            // The text is compared exactly as the form spells it.
            Assert.Equal(new[] { "Donwload: Sucesso Donwload!!" }, lMsgs);
        }

        [Fact]
        public void HostErradoEhFalhaNoUploadENoDownload()
        {
            Controlador();
            Campo<TextBox>("txtIPFtp").Text = sIp.Substring(0, sIp.Length - 1) + "2";
            Clica("button1_Click", "btnUPLoad");
            Assert.Empty(Directory.GetFiles(sDisco + "XmlTemp"));
            Assert.Contains("Falha: Erro Upload!", lMsgs);

            lMsgs.Clear();
            Campo<CheckBox>("ckDw").Checked = true;
            Clica("button1_Click", "btnUPLoad");
            Assert.DoesNotContain(lMsgs, m => m.Contains("Sucesso"));
            Assert.Contains(lMsgs, m => m.Contains("Erro Donwload"));
        }

        [Fact]
        public void PortatilRecebeListaDeUsuariosERelogio()
        {
            // without it the pty can't be opened and the probe goes on to the machine's other ports
            Assert.Contains("ptyserial.so", Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "run through ./run.sh test");
            Controlador(false, "127.0.0.1");
            Campo<CheckBox>("ckESP").Checked = true;
            Clica("btnHora_Click", "btnHora");
            // The wait's result is ignored. If comandos.txt never appears, the reads below fail
            // instead.
            EmuladorTests.Espera(() => File.Exists(sPortatil + "comandos.txt"), 5000);

            Assert.Empty(lMsgs);
            // Lista.usr in the working directory must reach the serial unit byte for byte.
            Assert.Equal(File.ReadAllBytes("Lista.usr"), File.ReadAllBytes(sPortatil + "Lista.usr"));
            Assert.Contains("#" + sLogin + "#Teste Export#" + sSenha + "#", File.ReadAllLines(sPortatil + "Lista.usr"));
            string sCmd = File.ReadAllLines(sPortatil + "comandos.txt").Single();
            // One line: code 0013, a 19-character timestamp, 4 hex characters and " ok".
            Assert.Matches("^#0013#[-0-9: ]{19}#[0-9A-F]{4}# ok$", sCmd);
            DateTime dRelogio = DateTime.Parse(File.ReadAllText(sPortatil + "relogio.txt"));
            Assert.True(Math.Abs((DateTime.Now - dRelogio).TotalMinutes) < 2);
        }
            [Fact]
        public void UploadF10MandaStartUpRenraRexEXmlComSeusLogins()
        {
            Controlador();
            // The folders are created relative to the working directory and removed in finally.
            Directory.CreateDirectory("VersaoBBB/StartUp");
            Directory.CreateDirectory("VersaoBBB/RenraRex2017");
            File.WriteAllText("VersaoBBB/StartUp/a.exe", "A");
            File.WriteAllText("VersaoBBB/RenraRex2017/b.exe", "B");
            try
            {
                // Exports first so the Xml files exist, then clears the messages so that only
                // those from the F10 upload are checked.
                Clica("btnExp_Click", "btnExp");
                lMsgs.Clear();
                // After the F10 key-up, the upload is expected to send StartUp to the folder
                // beside sDisco, the RenraRex2017 files into sDisco and the XML files into its Xml
                // folder.
                InicioTests.Clica(frm, "FrmExportaDados_KeyUp", frm, new KeyEventArgs(Keys.F10));
                Clica("button1_Click", "btnUPLoad");
                Assert.Equal("A", File.ReadAllText(sDisco + "../StartUp/a.exe"));
                Assert.Equal("B", File.ReadAllText(sDisco + "b.exe"));
                Assert.Equal(File.ReadAllBytes(Path.Combine(Local, "PPSelAneisPG.xml")), File.ReadAllBytes(sDisco + "Xml/PPSelAneisPG.xml"));
                // Exactly two dialogs are expected, in this order.
                Assert.Equal(new[] { "Falha: Ip Inválido!!", "Sucesso: Operação realizada com sucesso!" }, lMsgs);
            }
            finally { Directory.Delete("VersaoBBB", true); }
        }
    }
}
