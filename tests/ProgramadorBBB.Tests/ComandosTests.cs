/*
 * Sends commands from FrmCentralOn and FrmCmdArea to a controller process launched per test on a
 * free TCP port. The tests check the lines that process prints ("Recebido <code> de <name>"), the
 * ring state it returns for a 0002 request, what the forms display and the rows written to the
 * database. The constructor opens the database and starts a timer that confirms any visible
 * FrmAviso. It then launches the process under mono and collects its standard output into
 * lRecebidos. Controllers and areas are named from sBase, so the received-line counts belong to
 * one test. Forms are driven through InicioTests.Clica and through fields read by name with C.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ProgramadorBBB.Tests
{
    /// <summary>
    /// Commands to controllers (FrmCentralOn, FrmCmdArea) against the controller stand-in
    /// (stubs/Controlador): the frames it received and the ring state it then reports.
    /// </summary>
    public class ComandosTests : IDisposable
    {
        readonly ClassDados.ClasseDml cmdBd = new ClassDados.ClasseDml { sqlConnectionString = ClasseDmlTests.sConn };
        readonly System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>
        /// "TCM" plus 8 hex characters. Controllers get sBase plus a letter, for example sBase +
        /// "A".
        /// </summary>
        readonly string sBase = "TCM" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// Filled from the process output thread and read from the test thread, so both sides lock
        /// it.
        /// </summary>
        readonly List<string> lRecebidos = new List<string>();
        readonly Process controlador;
        readonly int iPorta;
        /// <summary>
        /// The form that C reads. AbreArea and the timer test replace it, and Dispose disposes the
        /// last one.
        /// </summary>
        Form frm;

        public ComandosTests()
        {
            cmdBd.abreConn();
            // Answers every confirmation/success dialog with Sim/OK.
            tmr.Tick += (s, e) =>
            {
                // ToList copies OpenForms first, because clicking btnSim closes the dialog and
                // changes the collection being walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f is Messagens.FrmAviso a && a.Visible)
                        ((Button)a.Controls["btnSim"]).PerformClick();
            };
            tmr.Start();
            iPorta = EmuladorTests.PortaLivre();
            controlador = EmuladorTests.Inicia("mono", "\"" + Path.Combine(EmuladorTests.Raiz, "stubs", "Controlador", "bin", "Debug", "net48", "Controlador.exe") + "\" " + iPorta, iPorta);
            // The handler is attached before BeginOutputReadLine so no early line is missed. Null
            // Data, which marks the end of the stream, is skipped.
            controlador.OutputDataReceived += (s, e) => { lock (lRecebidos) if (e.Data != null) lRecebidos.Add(e.Data); };
            controlador.BeginOutputReadLine();
            // No form connects until something listens on iPorta.
            Assert.True(EmuladorTests.Espera(() => EmuladorTests.Escuta(iPorta)));
        }

        public void Dispose()
        {
            tmr.Dispose();
            frm?.Dispose();
            cmdBd.fechaConn();
            // Kills the process only if it is still running, then waits so the port is released.
            if (!controlador.HasExited) { controlador.Kill(); controlador.WaitForExit(); }
        }

        // Controller on this machine (the address the database gives) with one ring and plan PN05.
        string Controlador(string sNome, int iPortaC)
        {
            // Sql returns the new CodControlador as text, which keys the ring insert. The central
            // port is stored as a string.
            string sId = ClasseDmlTests.Sql("INSERT INTO Controladores (NomControlador, TxtIPControlador, NumPortaCentral) VALUES (@p0, @p1, @p2)",
                sNome, System.Configuration.ConfigurationManager.AppSettings["FTPBBB"], iPortaC.ToString());
            string sAnel = ClasseDmlTests.Sql("INSERT INTO Aneis (CodControlador, IDAnel) VALUES (@p0, 'AN01')", sId);
            ClasseDmlTests.Valor("INSERT INTO Planos (CodAnel, IDPlano) VALUES (@p0, 'PN05')", sAnel);
            return sId;
        }

        /// <summary>
        /// Creates one area named sBase and links each given controller to it. With no keys the
        /// area is left empty.
        /// </summary>
        string Area(params string[] sIds)
        {
            string sArea = ClasseDmlTests.Sql("INSERT INTO Areas (NomArea, DomTipo) VALUES (@p0, 'SA')", sBase);
            foreach (string s in sIds) ClasseDmlTests.Valor("INSERT INTO AreaControlador (CodArea, CodControlador, DomTipo) VALUES (@p0, @p1, 'SA')", sArea, s);
            return sArea;
        }

        T C<T>(string sNome) => InicioTests.Campo<T>(frm, sNome);

        /// <summary>
        /// Counts exact lines only, for example "Recebido 0006 de " followed by the controller
        /// name.
        /// </summary>
        int Recebidos(string sCodigo, string sNome)
        {
            lock (lRecebidos) return lRecebidos.Count(l => l == "Recebido " + sCodigo + " de " + sNome);
        }

        // Ring state as the stand-in reports it to a 0002 request: [plan, start, forced].
        string[] Estado(string sNome)
        {
            // Wraps the 0002 request with Pacote's checksum and sends it on a fresh TCP
            // connection. It reads one reply with a single Read and returns fields 4, 7 and 8 of
            // the reply split on '#'.
            string s = Crc16Tests.Pacote(new Crc16Ccitt(InitialCrcValue.NonZero1), "#0002#" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "#" + sNome + "#");
            using (var cli = new TcpClient("127.0.0.1", iPorta))
            {
                byte[] q = Encoding.ASCII.GetBytes(s);
                cli.GetStream().Write(q, 0, q.Length);
                byte[] r = new byte[4096];
                string[] c = Encoding.ASCII.GetString(r, 0, cli.GetStream().Read(r, 0, r.Length)).Split('#');
                return new[] { c[4], c[7], c[8] };
            }
        }

        /// <summary>
        /// Only fills in the force-plan choice, plan and 08:00:00 to 18:00:00 window. Sending is a
        /// separate click.
        /// </summary>
        void Forca(string sPlano)
        {
            C<RadioButton>("rbForcaP").Checked = true;
            C<ComboBox>("cboPlanos").Text = sPlano;
            C<MaskedTextBox>("hIniPlano").Text = "08:00:00";
            C<MaskedTextBox>("hFinPlano").Text = "18:00:00";
        }

        // Assistente › "Comandos Controlador" opens the screen modally; the test drives it from a timer.
        [Fact]
        public void ControladorForcaLiberaEFuso()
        {
            string sNome = sBase + "A";
            string sId = Controlador(sNome, iPorta);
            var principal = new FrmPrincipal { cmdBd = cmdBd };
            var assist = new FrmAssistente { cmdBd = cmdBd, frm = principal, sIDControlador = sId, sNomControlador = sNome, sCodUsuario = "1", sGrupoUsr = "15" };
            assist.Show();
            Application.DoEvents();
            Exception erro = null;
            var sw = Stopwatch.StartNew();
            var t = new System.Windows.Forms.Timer { Interval = 100 };
            // The tick runs inside the modal loop that the button6_Click call below enters. It
            // waits until FrmCentralOn exists and exactly one 2001 has arrived, or 15 s have
            // passed. It then stops, runs Comandos, keeps any exception and closes the form so the
            // click returns.
            t.Tick += (s, e) =>
            {
                FrmCentralOn f = Application.OpenForms.OfType<FrmCentralOn>().FirstOrDefault();
                if (f == null || (Recebidos("2001", sNome) != 1 && sw.ElapsedMilliseconds < 15000)) return;
                t.Stop();
                frm = f;
                try { Assert.Equal(1, Recebidos("2001", sNome)); Comandos(sNome, sId); } catch (Exception ex) { erro = ex; }
                f.Close();
            };
            t.Start();
            InicioTests.Clica(assist, "button6_Click");
            t.Dispose();
            assist.Dispose();
            principal.Dispose();
            // The exception is rethrown only after the forms are disposed, and Capture keeps its
            // original stack trace.
            if (erro != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(erro).Throw();
            // After the form has closed, exactly one 2002 from this controller is expected.
            Assert.True(EmuladorTests.Espera(() => Recebidos("2002", sNome) == 1));
        }

        void Comandos(string sNome, string sId)
        {
            Assert.True(((FrmCentralOn)frm).bProgramador);
            Assert.Contains("PN05", C<ComboBox>("cboPlanos").Items.Cast<string>());

            Forca("PN05");
            InicioTests.Clica(frm, "btnSend_Click");
            Assert.Equal(1, Recebidos("0006", sNome));
            Assert.Equal(new[] { "PN05", "08:00:00", "ON" }, Estado(sNome));
            Assert.True(EmuladorTests.Espera(() => C<ListBox>("lbxAneis").Items.Cast<string>().Any(s => s.Contains("Plano: PN05  Forçado: ON"))));
            // The audit row holds the sent frame text with plan 05 and the 08:00:00 to 18:00:00
            // window.
            Assert.Equal("1", ClasseDmlTests.Valor("SELECT COUNT(*) FROM Auditoria WHERE CodControlador = @p0 AND TxtMensagem LIKE '$#0006#05#0#X#X#X#X#08:00:00#18:00:00##%'", sId));

            C<RadioButton>("rbLiberarPlano").Checked = true;
            InicioTests.Clica(frm, "btnSend_Click");
            // Releasing the plan returns the ring to PN01, start 00:00:00 and forcing OFF.
            Assert.Equal(new[] { "PN01", "00:00:00", "OFF" }, Estado(sNome));
            Assert.True(EmuladorTests.Espera(() => C<ListBox>("lbxAneis").Items.Cast<string>().Any(s => s.Contains("Plano: PN01  Forçado: OFF"))));

            C<RadioButton>("rbFuso").Checked = true;
            C<TextBox>("txtFuso").Text = "5";
            InicioTests.Clica(frm, "btnSend_Click");
            Assert.Equal(1, Recebidos("0012", sNome));
            // Substring(21) drops a fixed 21-character prefix of the clock label. The remaining
            // time must lie within one minute of UTC + 5 h after the offset 5 is sent.
            Assert.True(EmuladorTests.Espera(() => Math.Abs((DateTime.Parse(C<Label>("lblRelogio").Text.Substring(21)) - DateTime.UtcNow.AddHours(5)).TotalMinutes) < 1), C<Label>("lblRelogio").Text);
        }

        FrmCmdArea AbreArea(string sArea)
        {
            var f = new FrmCmdArea { cmdBd = cmdBd, sCodUsuario = "1", sIDControlador = "0" };
            // The previous form is disposed before frm points at the new one.
            frm?.Dispose();
            frm = f;
            f.Show();
            Application.DoEvents();
            BindingSource bds = C<BindingSource>("bdsAneis");
            // Find returns the index of the row with this CodArea, and moving Position selects
            // that area in the form. The DoEvents after it lets the form react to the new
            // position.
            bds.Position = bds.Find("CodArea", int.Parse(sArea));
            Application.DoEvents();
            return f;
        }

        [Fact]
        public void AreaForcaELiberaComHistorico()
        {
            string[] sNomes = { sBase + "B", sBase + "C" };
            string sArea = Area(Controlador(sNomes[0], iPorta), Controlador(sNomes[1], iPorta));
            AbreArea(sArea);
            // Lists the area's controllers still to be sent, in insert order.
            Assert.Equal(sNomes, C<ListBox>("lbxTemp").Items.Cast<string>());

            Forca("PN05");
            InicioTests.Clica(frm, "btnSend_Click");
            foreach (string s in sNomes)
            {
                Assert.Equal(1, Recebidos("0006", s));
                Assert.Equal(new[] { "PN05", "08:00:00", "ON" }, Estado(s));
            }
            // The list empties once every controller has answered. Compare the unanswered
            // controller left in it later in this class.
            Assert.Empty(C<ListBox>("lbxTemp").Items);
            // The history tab of the command just sent: both controllers, what was sent and answered.
            Application.DoEvents();
            // The history tab's DataView rows are joined with "|" per row. For example:
            // name|F|PN05|08:00:00 até 18:00:00|S|OK - Plano forcado ate 18:00:00.
            var hist = ((System.Data.DataView)C<BindingSource>("bdsSA").List).Cast<System.Data.DataRowView>()
                .Select(r => r["NomControlador"] + "|" + r["DomComando"] + "|" + r["IDPlano"] + "|" + r["TxtPeriodo"] + "|" + r["DomSucesso"] + "|" + r["TxtResultado"]);
            Assert.Equal(sNomes.Select(s => s + "|F|PN05|08:00:00 até 18:00:00|S|OK - Plano forcado ate 18:00:00"), hist);

            // A fresh FrmCmdArea instance is opened on the same area for the release.
            AbreArea(sArea);
            C<RadioButton>("rbLiberarPlano").Checked = true;
            InicioTests.Clica(frm, "btnSend_Click");
            foreach (string s in sNomes)
            {
                Assert.Equal(1, Recebidos("0007", s));
                Assert.Equal(new[] { "PN01", "00:00:00", "OFF" }, Estado(s));
            }
            // MIN gives "S" only if no history row of this area's release commands holds a value
            // that sorts before "S".
            Assert.Equal("S", ClasseDmlTests.Valor("SELECT MIN(h.DomSucesso) FROM HistoricoFP h JOIN ForcaPlano f ON f.CodForcaPlano = h.CodForcaPlano WHERE f.CodArea = @p0 AND f.DomComando = 'L'", sArea));
        }

        [Fact]
        public void AreaRecebeOUltimoControladorDaLista()
        {
            string sArea = Area();
            AbreArea(sArea);
            var disp = C<ListBox>("lbxContrDisp");
            // Selects the last available controller, whose key is read before the click moves it.
            disp.SelectedIndex = disp.Items.Count - 1;
            string sCod = disp.SelectedValue.ToString();
            try { InicioTests.Clica(frm, "btnInsC_Click"); }
            finally { ClasseDmlTests.Sql("DELETE FROM AreaControlador WHERE CodArea = @p0", sArea); }
            Assert.Equal(new[] { sCod }, C<ListBox>("lbxContArea").Items.Cast<System.Data.DataRowView>().Select(r => r["CodControlador"].ToString()));
            // Items.Count is read after the insert, so the selection must sit on the list's new
            // last item.
            Assert.Equal(disp.Items.Count - 1, disp.SelectedIndex);
        }

        [Fact]
        public void ControladorQueNaoRespondeEReportado()
        {
            string sNome = sBase + "D";
            // A port from PortaLivre with nothing listening, so the connection to this controller
            // fails.
            string sArea = Area(Controlador(sNome, EmuladorTests.PortaLivre()));
            AbreArea(sArea);
            InicioTests.Clica(frm, "btnSend_Click");
            Assert.Equal(new[] { sNome }, C<ListBox>("lbxTemp").Items.Cast<string>());
            // Waits up to 3000 ms for the log line that names the unreachable controller.
            Assert.True(EmuladorTests.Espera(() => C<TextBox>("txtLogCli").Text.Contains("Indisponível          : " + sNome), 3000));
            Assert.Contains("Sucesso: 0", C<TextBox>("txtLogCli").Text);
        }
    }
}
