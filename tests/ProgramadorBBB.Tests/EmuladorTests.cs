/*
 * Runs the emulator windows (FrmEmuladorV2, FrmEmulador, and FrmAssistente, which opens V2) in the
 * test process against a controller program run under mono and croqui.py run under python3. Both
 * are started as child processes on loopback ports. Each test picks a free port, starts the
 * processes with IniciaStandIns, may upload a solid-colour map through ImagApi, opens a form and
 * polls its private controls with Espera. Espera pumps Windows Forms messages, so form timers and
 * UI-thread continuations keep running while a test waits. Dispose kills only the processes this
 * instance started; a croqui already listening is reused and left running.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using UserSetasSemaforo;
using Xunit;

namespace ProgramadorBBB.Tests
{
    // Visualizadores contra os stand-ins do controlador (stubs/Controlador) e do croqui (stubs/croqui.py).
    public class EmuladorTests : IDisposable
    {
        /// <summary>
        /// Computed once for the type: the nearest ancestor of the test binary directory that
        /// contains a stubs folder.
        /// </summary>
        internal static readonly string Raiz = AcharRaiz();
        Process controlador, croqui;

        static string AcharRaiz()
        {
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(d, "stubs"))) d = Path.GetDirectoryName(d.TrimEnd('/'));
            return d;
        }

        internal static int PortaLivre()
        {
            // Port 0 makes the OS pick an unused loopback port, which is read back and released so
            // a child process can bind it.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int p = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return p;
        }

        internal static bool Escuta(int porta)
        {
            // A completed TCP connect counts as listening; any exception, such as a refused
            // connection, counts as not listening.
            try { using (new TcpClient("127.0.0.1", porta)) return true; } catch { return false; }
        }

        internal static Process Inicia(string arquivo, string args, int porta)
        {
            var p = Process.Start(new ProcessStartInfo(arquivo, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            // Waits up to 10 seconds for the port, but the result is ignored, so a slow start only
            // surfaces later as a failing assertion.
            Espera(() => Escuta(porta), 10000);
            return p;
        }

        // Controlador na porta dada; croqui na porta da configuração (se já houver um rodando, usa ele).
        int IniciaStandIns(bool bControlador = true)
        {
            int porta = PortaLivre();
            if (bControlador) controlador = Inicia("mono", "\"" + Path.Combine(Raiz, "stubs", "Controlador", "bin", "Debug", "net48", "Controlador.exe") + "\" " + porta, porta);
            // The croqui port is read from the croqui URL in app settings, so ImagApi and the
            // child process use the same port.
            int pc = new Uri(System.Configuration.ConfigurationManager.AppSettings["croqui"]).Port;
            // If something already answers on that port, no second croqui process is started and
            // this.croqui stays null.
            if (!Escuta(pc))
                croqui = Inicia("python3", "\"" + Path.Combine(Raiz, "stubs", "croqui.py") + "\" " + pc + " \"" + Path.Combine(Path.GetTempPath(), "croqui-testes") + "\"", pc);
            return porta;
        }

        public void Dispose()
        {
            foreach (var p in new[] { controlador, croqui })
                if (p != null && !p.HasExited) { p.Kill(); p.WaitForExit(); }
        }

        internal static bool Espera(Func<bool> cond, int ms = 15000)
        {
            var sw = Stopwatch.StartNew();
            // Polls every 50 ms until ms elapses, calling DoEvents so paint, form timers and
            // awaited continuations run meanwhile.
            while (!cond() && sw.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(50); }
            // Evaluates cond once more, so a condition that turns true right at the deadline still
            // passes.
            return cond();
        }

        // Espera a tarefa bombeando mensagens: o await do ImagApi volta pela thread dos forms.
        static T Resultado<T>(System.Threading.Tasks.Task<T> t)
        {
            Espera(() => t.IsCompleted);
            // If the task faulted, Result rethrows its exception wrapped in an AggregateException.
            return t.Result;
        }

        /// <summary>
        /// The map's only colour; the drawing test compares a screen pixel against it.
        /// </summary>
        static readonly Color CorMapa = Color.FromArgb(0, 128, 255);

        // Mapa do cruzamento guardado no croqui para o controlador, como o btnMapa faz: PNG RGB de 24 bits.
        static void EnviaMapa(string sNome)
        {
            using (var bmp = new Bitmap(400, 200, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
            using (var ms = new MemoryStream())
            {
                // The whole 400x200 bitmap is filled with one colour, so any pixel inside the
                // shown map should match CorMapa.
                using (var g = Graphics.FromImage(bmp)) g.Clear(CorMapa);
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                var api = new ProjetoApi.ImagApi(System.Configuration.ConfigurationManager.AppSettings["croqui"]);
                // Stored as the controller name plus .png; the service must answer the literal OK.
                Assert.Equal("OK", Resultado(api.EnviaImagemAsync("", ms.ToArray(), sNome + ".png")));
            }
        }

        FrmEmuladorV2 AbreV2(string sNome, int porta)
        {
            // Name, port and IP are set before Show, and the tests read pbxMapa straight after
            // AbreV2 returns.
            var f = new FrmEmuladorV2
            {
                sNomControlador = sNome,
                sPortaControlador = porta.ToString(),
                sIPControlador = System.Configuration.ConfigurationManager.AppSettings["FTPBBB"],
                bCentral = false
            };
            f.Show();
            return f;
        }

        [Fact]
        public void AssistenteCruzamentoMostraEstadosDoControlador()
        {
            int porta = IniciaStandIns();
            // A random 8-hex-digit suffix keeps names and croqui files from colliding across runs
            // and with a reused croqui server.
            string sNome = "EMU" + Guid.NewGuid().ToString("N").Substring(0, 8);
            EnviaMapa(sNome);
            var cmdBd = ClasseDmlTests.Conecta();
            // Registers the controller in the database with the test port as the last argument, so
            // the assistant reaches this controller process.
            cmdBd.ExecmdProc("PPInsControladores", "'" + sNome + "','','','','','','','','','','" + porta + "'");
            var a = new FrmAssistente { sNomControlador = sNome, cmdBd = cmdBd };
            FrmEmuladorV2 f = null;
            string sTempo = null, sVisto = "";
            var sw = Stopwatch.StartNew();
            // The checks run from a UI timer because the assertion after the click needs sVisto,
            // which is only set when a tick closes the emulator.
            var t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // Picks up the emulator window the assistant opened once it appears in OpenForms.
                f = f ?? Application.OpenForms.Cast<Form>().OfType<FrmEmuladorV2>().FirstOrDefault();
                if (f == null) return;
                var g1 = InicioTests.Campo<UserSetaSema>(f, "ugG01");
                // Records the first time text seen once group 1 is visible with a status other
                // than 000.
                if (g1.Visible && g1.sStatus != "000" && sTempo == null) sTempo = g1.sTempoF;
                // o tempo do grupo acompanha o relógio do controlador
                if ((sTempo != null && g1.sTempoF != sTempo) || sw.ElapsedMilliseconds > 20000)
                {
                    t.Stop();
                    // Snapshot order: types of groups 1 and 7, visibility of group 9 and gpAN1,
                    // station label starting with E, today's date on the status clock, the connect
                    // line in the log, and whether the time changed.
                    sVisto = string.Join("|", g1.sTipo, InicioTests.Campo<UserSetaSema>(f, "ugG07").sTipo, InicioTests.Campo<UserSetaSema>(f, "ugG09").Visible,
                        InicioTests.Campo<GroupBox>(f, "gpAN1").Visible, InicioTests.Campo<Label>(f, "lblIDEst1").Text.StartsWith("E"),
                        InicioTests.Campo<ToolStripStatusLabel>(f, "lblHoraStatus").Text.Contains(DateTime.Now.ToString("yyyy-MM-dd")),
                        InicioTests.Campo<TextBox>(f, "txtLog").Text.Contains("Conectado Servidor BBB"), sTempo != null && g1.sTempoF != sTempo);
                    f.Close();
                }
            };
            t.Start();
            InicioTests.Clica(a, "button6_Click_1", a, EventArgs.Empty);
            Assert.Equal("V|P|False|True|True|True|True|True", sVisto);
        }

        [Fact]
        public void V2GuardaPosicaoNoCroquiELeNaProximaAbertura()
        {
            int porta = IniciaStandIns();
            string sNome = "EMU" + Guid.NewGuid().ToString("N").Substring(0, 8);
            EnviaMapa(sNome);
            var f = AbreV2(sNome, porta);
            var pbx = InicioTests.Campo<PictureBox>(f, "pbxMapa");
            var gpA = InicioTests.Campo<TextBox>(f, "gpA");
            // Enter on gpA with the text 3b is what makes the map click below move ugG03B.
            gpA.Text = "3b";
            InicioTests.Clica(f, "gpA_KeyUp", gpA, new KeyEventArgs(Keys.Return));
            InicioTests.Clica(f, "pbxMapa_MouseClick", pbx, new MouseEventArgs(MouseButtons.Left, 1, 200, 100, 0));
            // The expected location is the click point shifted by pbx.Left and by -30 on both
            // axes. For example, a click at (200,100) with pbx.Left 10 gives (180,70).
            var pos = new Point(200 + pbx.Left - 30, 70);
            Assert.Equal(pos, InicioTests.Campo<UserSetaSema>(f, "ugG03B").Location);
            var api = new ProjetoApi.ImagApi(System.Configuration.ConfigurationManager.AppSettings["croqui"]);
            // The position reaches croqui as name.xml without the test waiting for it, so the XML
            // text is polled for the "X,Y" pair.
            Assert.True(Espera(() => System.Text.Encoding.UTF8.GetString(Resultado(api.ResgateImage("", sNome + ".xml"))).Contains(pos.X + "," + pos.Y)));
            f.Close();
            // Deleting the local XML leaves croqui as the only source of the position for the
            // second opening.
            File.Delete(InicioTests.Campo<string>(f, "sXMLArquivo"));

            var f2 = AbreV2(sNome, porta);
            try
            {
                Assert.Equal(pos, InicioTests.Campo<UserSetaSema>(f2, "ugG03B").Location);
                // The map also has to come back from croqui; the uploaded bitmap is 400 pixels
                // wide.
                Assert.Equal(400, InicioTests.Campo<PictureBox>(f2, "pbxMapa").Image.Width);
            }
            finally { f2.Close(); }
        }

        [Fact]
        public void V2MostraOMapaEOGrupoEOBotaoMapaNaJanela()
        {
            int porta = IniciaStandIns();
            string sNome = "EMU" + Guid.NewGuid().ToString("N").Substring(0, 8);
            EnviaMapa(sNome);
            var f = AbreV2(sNome, porta);
            try
            {
                foreach (var sCampo in new[] { "gpA", "btnMapa", "txtLog" })
                    Assert.True(InicioTests.Campo<Control>(f, sCampo).Right <= f.ClientSize.Width, sCampo + " fora da janela");
                // Caps the client width so that all controls checked above sit within view.
                Assert.True(f.ClientSize.Width <= 1320, "setas estacionadas à vista");
                var pbx = InicioTests.Campo<PictureBox>(f, "pbxMapa");
                var tela = new Bitmap(1, 1);
                Assert.True(Espera(() =>
                {
                    // Copies a real screen pixel at the map's centre, so the map must be painted
                    // and the window visible on screen.
                    using (var g = Graphics.FromImage(tela)) g.CopyFromScreen(pbx.PointToScreen(new Point(200, 100)), Point.Empty, tela.Size);
                    return tela.GetPixel(0, 0).ToArgb() == CorMapa.ToArgb();
                }, 5000), "mapa não desenhado: " + tela.GetPixel(0, 0));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void V2SemMapaNoCroquiAvisaESegueMostrandoEstados()
        {
            int porta = IniciaStandIns();
            FrmEmuladorV2 f = null;
            // No map was uploaded under this name, so opening the form is expected to yield
            // exactly one item from Responde.
            var msgs = InicioTests.Responde(() => f = AbreV2("EMU" + Guid.NewGuid().ToString("N").Substring(0, 8), porta));
            try
            {
                Assert.Single(msgs);
                Assert.Null(InicioTests.Campo<PictureBox>(f, "pbxMapa").Image);
                var g1 = InicioTests.Campo<UserSetaSema>(f, "ugG01");
                // Group 1 must still show a live state, and the log text is given as the failure
                // message.
                Assert.True(Espera(() => g1.Visible && g1.sStatus != "000"), InicioTests.Campo<TextBox>(f, "txtLog").Text);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void V2SemCroquiLeOMapaEscolhidoNaProximaAbertura()
        {
            int porta = IniciaStandIns();
            string sNome = "EMU" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string sPng = Path.Combine(Path.GetTempPath(), sNome + ".png");
            using (var bmp = new Bitmap(400, 200)) bmp.Save(sPng, System.Drawing.Imaging.ImageFormat.Png);
            // no image service: the setting croqui is empty in the configuration Mono has loaded
            var cs = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            var croqui = ((System.Configuration.Configuration)cs.GetType().GetField("cfg", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(cs)).AppSettings.Settings["croqui"];
            string sCroqui = croqui.Value;
            croqui.Value = "";
            try
            {
                FrmEmuladorV2 f = null;
                Assert.Single(InicioTests.Responde(() => f = AbreV2(sNome, porta)));
                Assert.Null(InicioTests.Campo<PictureBox>(f, "pbxMapa").Image);
                // Presets the dialog's file to the temp PNG before the map button's handler runs.
                InicioTests.Campo<OpenFileDialog>(f, "openDLG").FileName = sPng;
                InicioTests.Responde(() => InicioTests.Clica(f, "btnMapa_Click"));
                f.Close();
                FrmEmuladorV2 f2 = null;
                // The second opening must yield nothing and show the 400-wide PNG, so the chosen
                // map has to persist without croqui.
                Assert.Empty(InicioTests.Responde(() => f2 = AbreV2(sNome, porta)));
                Assert.Equal(400, InicioTests.Campo<PictureBox>(f2, "pbxMapa").Image.Width);
                f2.Close();
            }
            finally { croqui.Value = sCroqui; }
        }

        [Fact]
        public void V2SemControladorMostraDesconectado()
        {
            // Only croqui is started; the map upload below needs it.
            IniciaStandIns(false);
            string sNome = "EMU" + Guid.NewGuid().ToString("N").Substring(0, 8);
            EnviaMapa(sNome);
            // porta reservada sem escutar: ninguém atende nela durante o teste
            var reservada = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // Bound but never listening, so connections to this port are refused while no other
            // process can take it.
            reservada.Bind(new IPEndPoint(IPAddress.Loopback, 0));
            var f = AbreV2(sNome, ((IPEndPoint)reservada.LocalEndPoint).Port);
            try
            {
                var txtLog = InicioTests.Campo<TextBox>(f, "txtLog");
                Assert.True(Espera(() => txtLog.Text.Contains("Desconectado Servidor")), txtLog.Text);
                Assert.Contains("Erro:", txtLog.Text);
                Assert.DoesNotContain("Conectado Servidor BBB", txtLog.Text);
                // Without a controller, group 1 must stay hidden.
                Assert.False(InicioTests.Campo<UserSetaSema>(f, "ugG01").Visible);
            }
            finally { f.Close(); reservada.Close(); }
        }

        [Fact]
        public void V1MostraEstadosEGuardaPosicao()
        {
            int porta = IniciaStandIns();
            string sNome = "EMU" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // V1 gets the loopback address directly and no map is uploaded for it.
            var f = new FrmEmulador { sNomControlador = sNome, sPortaControlador = porta.ToString(), sIPControlador = "127.0.0.1" };
            f.Show();
            try
            {
                var g1 = InicioTests.Campo<UserSetaSema>(f, "ugG01");
                Assert.True(Espera(() => g1.Visible && g1.sStatus != "000"), InicioTests.Campo<TextBox>(f, "txtLog").Text);
                var gpCC = InicioTests.Campo<TextBox>(f, "gpCC");
                gpCC.Text = "3";
                InicioTests.Clica(f, "gpA_KeyUp", gpCC, new KeyEventArgs(Keys.Return));
                Assert.Equal(new Point(994, 129), InicioTests.Campo<UserSetaSema>(f, "ugG03").Location);
            }
            finally { f.Close(); }
            var f2 = new FrmEmulador { sNomControlador = sNome, sPortaControlador = porta.ToString(), sIPControlador = "127.0.0.1" };
            f2.Show();
            // The same location on a fresh form shows that V1 kept the position between openings.
            try { Assert.Equal(new Point(994, 129), InicioTests.Campo<UserSetaSema>(f2, "ugG03").Location); }
            finally { f2.Close(); }
        }
    }
}
