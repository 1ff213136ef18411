/*
 * Runs the report runner, the report catalogue, the loop dashboard, the traffic-light engine and
 * the SMS sender as real forms and objects, against the database opened by ClasseDmlTests.Conecta.
 * Database tests seed rows through stored procedures and tag them with a random GUID suffix, so
 * that assertions can find their own row among existing data; several tests then delete that row.
 * Forms are shown and Application.DoEvents is called so that load and binding handlers run before
 * any control is read. Controls and handlers are reached by member name through InicioTests.Campo
 * and InicioTests.Clica. Blocking engine and modem calls are watched by Windows Forms timers,
 * whose ticks fire only while the call pumps messages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClassDados;
using Xunit;

namespace ProgramadorBBB.Tests
{
    // The library parts: report runner and its catalogue, loop dashboard, older engine.
    public class BibliotecaTests
    {
        [Fact]
        public void RelatorioAuditoriaPorDataEUsuarioMostraAsLinhas()
        {
            ClasseDml cmdBd = ClasseDmlTests.Conecta();
            // Ten hex digits of the GUID make the message unique for this run, so the Contains
            // check below matches only this row.
            string sMsg = "REL " + Guid.NewGuid().ToString("N").Substring(0, 10);
            // Parameters go as one raw SQL list, so the message is quoted inline; it holds only
            // "REL " and hex digits, so it needs no escaping.
            cmdBd.ExecmdProc("PPRegAuditoriaComandoCental", "0,1,'" + sMsg + "','AS'");
            // The call itself returns nothing checked here, so a null SError is the only sign that
            // the seed row was written.
            Assert.Null(cmdBd.SError);

            ProcessaAI.FrmExeRelatorios frm = new ProcessaAI.FrmExeRelatorios();
            frm.Show();
            Application.DoEvents();
            BindingSource bds = InicioTests.Campo<BindingSource>(frm, "bdsDados");
            Assert.True(bds.Count >= 2);
            // The report is found by its procedure name rather than by position, so the catalogue
            // order does not matter; First throws if it is absent.
            int iPos = Enumerable.Range(0, bds.Count).First(i => ((DataRowView)bds[i])["NomProcedureR"].ToString() == "PPRelAuditoria");
            bds.Position = iPos;
            // The parameter group is read only after Position has moved and messages have been
            // pumped, since the inputs are expected to follow the current report.
            Application.DoEvents();
            // Labels are dropped, and the remaining order is relied upon: two date pickers, then
            // the user combo.
            Control[] entradas = InicioTests.Campo<GroupBox>(frm, "gpb").Controls.Cast<Control>().Where(c => !(c is Label)).ToArray();
            Assert.Equal(3, entradas.Length);
            ((DateTimePicker)entradas[0]).Value = DateTime.Today;
            ((DateTimePicker)entradas[1]).Value = DateTime.Today;
            ComboBox cbo = (ComboBox)entradas[2];
            // 1 is the value passed as the second argument when the audit row was written, and the
            // combo must show Administrador for it.
            cbo.SelectedValue = 1;
            Assert.Equal("Administrador", cbo.Text);

            InicioTests.Clica(frm, "btnPrint_Click");
            // Last takes the most recently opened report window in case an earlier one is still
            // open.
            Form rel = Application.OpenForms.Cast<Form>().Last(f => f.Name == "FrmRelatorio");
            DataTable dt = (DataTable)((DataGridView)rel.Controls["dtgRelatorio"]).DataSource;
            Assert.Contains(dt.Rows.Cast<DataRow>(), r => r["TxtMensagem"].ToString() == sMsg && r["NomUsuario"].ToString() == "Administrador");
            // Every row must belong to the chosen user, which shows that the combo value reached
            // the report's filter.
            Assert.All(dt.Rows.Cast<DataRow>(), r => Assert.Equal("Administrador", r["NomUsuario"].ToString()));
            rel.Close();
            frm.Close();
        }

        [Fact]
        public void RelatorioMostraOsPropriosParametrosDepoisDeOutro()
        {
            ClasseDml cmdBd = ClasseDmlTests.Conecta();
            string sLocal = "LOC " + Guid.NewGuid().ToString("N").Substring(0, 10);
            // The controller is created with code "C" plus the location, and the location alone is
            // what the report filter receives.
            cmdBd.ExecmdProc("PPInsControladores", "'C" + sLocal + "','" + sLocal + "'");
            ProcessaAI.FrmExeRelatorios frm = new ProcessaAI.FrmExeRelatorios();
            frm.Show();
            Application.DoEvents();
            BindingSource bds = InicioTests.Campo<BindingSource>(frm, "bdsDados");
            Func<string, Control[]> entradas = sProc =>
            {
                bds.Position = Enumerable.Range(0, bds.Count).First(i => ((DataRowView)bds[i])["NomProcedureR"].ToString() == sProc);
                return InicioTests.Campo<GroupBox>(frm, "gpb").Controls.Cast<Control>().Where(c => !(c is Label)).ToArray();
            };
            // The audit report is shown first so that switching to the controller report must
            // replace its three inputs.
            entradas("PPRelAuditoria");
            ((TextBox)entradas("PPRelControladores").Single()).Text = sLocal;
            InicioTests.Clica(frm, "btnPrint_Click");
            Form rel = Application.OpenForms.Cast<Form>().Last(f => f.Name == "FrmRelatorio");
            // The location is unique to this run, so exactly one row must come back.
            DataRow r = ((DataTable)((DataGridView)rel.Controls["dtgRelatorio"]).DataSource).Rows.Cast<DataRow>().Single();
            Assert.Equal(sLocal, r["Localizacao"].ToString());
            // The inserted controller is removed by the code the report returned, before the final
            // check.
            cmdBd.ExecmdProc("PPDelControladores", r["CodControlador"].ToString());
            // Switching back must rebuild three inputs, not keep the single text box from the
            // other report.
            Assert.Equal(3, entradas("PPRelAuditoria").Length);
            rel.Close();
            frm.Close();
        }

        [Fact]
        public void CadastroAddComecaLinhaNovaSemMexerNaSelecionada()
        {
            ProcessaAI.FrmCadRelatorios frm = new ProcessaAI.FrmCadRelatorios { cmdBd = ClasseDmlTests.Conecta() };
            frm.Show();
            Application.DoEvents();
            BindingSource bds = InicioTests.Campo<BindingSource>(frm, "bdsDados");
            DataRowView sel = (DataRowView)bds.Current;
            // The selected row's value is saved so that the test can show that Add does not
            // overwrite it.
            string sDom = sel["DomParam1"].ToString();
            InicioTests.Clica(frm, "btnAdd_Click");
            DataRowView drv = (DataRowView)bds.Current;
            Assert.True(drv.IsNew);
            // A fresh row starts with "X" as its default parameter domain.
            Assert.Equal("X", drv["DomParam1"]);
            Assert.Equal(sDom, sel["DomParam1"].ToString());
            frm.Close();
        }

        [Fact]
        public void CadastroDeRelatorioGravaPeloSalvar()
        {
            ClasseDml cmdBd = ClasseDmlTests.Conecta();
            ProcessaAI.FrmCadRelatorios frm = new ProcessaAI.FrmCadRelatorios { cmdBd = cmdBd };
            frm.Show();
            Application.DoEvents();
            string sDes = "Rel " + Guid.NewGuid().ToString("N").Substring(0, 10);
            InicioTests.Clica(frm, "btnAdd_Click");
            DataRowView drv = (DataRowView)InicioTests.Campo<BindingSource>(frm, "bdsDados").Current;
            drv["DesRelatorio"] = sDes;
            drv["NomProcedureR"] = "PPRelControladores";
            drv["DomParam1"] = "A";
            // Save and delete both run through InicioTests.Responde, while Add above is clicked
            // directly.
            InicioTests.Responde(() => InicioTests.Clica(frm, "btnSalvar_Click"));
            Assert.Null(cmdBd.SError);
            // The catalogue is re-read from the database; Single fails if the description is
            // missing or stored twice.
            DataRow r = cmdBd.Excsel("PPSelRelatorios", "").Tables[0].Rows.Cast<DataRow>().Single(x => x["DesRelatorio"].ToString() == sDes);
            Assert.Equal("A", r["DomParam1"].ToString());
            // The test never sets DomParam2, so "X" can only come from the new row's defaults.
            Assert.Equal("X", r["DomParam2"].ToString());

            BindingSource bds = InicioTests.Campo<BindingSource>(frm, "bdsDados");
            // Find returns the row's index in the form's list, so the delete acts on the saved row
            // and not on whichever row was selected.
            bds.Position = bds.Find("CodRelatorio", r["CodRelatorio"]);
            InicioTests.Responde(() => InicioTests.Clica(frm, "btnDel_Click"));
            Assert.DoesNotContain(cmdBd.Excsel("PPSelRelatorios", "").Tables[0].Rows.Cast<DataRow>(), x => x["DesRelatorio"].ToString() == sDes);
            frm.Close();
        }

        [Fact]
        public void PainelLacosMostraLacosEVolumesDoLocal()
        {
            ClasseDml cmdBd = ClasseDmlTests.Conecta();
            // Today's total for the location, from 00:00:00 to 23:59:59, is read straight from the
            // procedure and later compared with the dashboard label.
            string sTotal = cmdBd.Exevalue("PPSelVolumetriaFluxo", "'Av. Central x Rua Um','" + DateTime.Today.ToString("yyyy-MM-dd") + "','" +
                DateTime.Today.ToString("yyyy-MM-dd") + "','00:00:00','23:59:59',5");
            // A zero total would make the label comparison prove nothing, so seeded volume for
            // today is required.
            Assert.NotEqual("0", sTotal);

            var frm = new RJCodeUI_M1.BrateRen.FrmNewDashBoardLacosPuma();
            frm.Show();
            Application.DoEvents();
            DataGridView dtg = InicioTests.Campo<DataGridView>(frm, "dtgIDs");
            Assert.Contains(dtg.Rows.Cast<DataGridViewRow>(), r => r.Cells[0].Value.ToString() == "01" && r.Cells[1].Value.ToString() == "L2");
            ComboBox cbo = InicioTests.Campo<ComboBox>(frm, "cboLocais");
            // FindStringExact returns -1 if the location is missing, which would leave no
            // selection.
            cbo.SelectedIndex = cbo.FindStringExact("Av. Central x Rua Um");
            InicioTests.Clica(frm, "rjButton14_Click");
            Assert.Equal(sTotal, InicioTests.Campo<Label>(frm, "lblFluxo").Text);
            frm.Close();
        }

        [Fact]
        public void RotinaSemaRodaOsEstagiosDoPlanoComEntreverde()
        {
            // A fresh directory per run keeps the XML tables of parallel or earlier runs apart.
            string sDir = Path.Combine(Path.GetTempPath(), "crs" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(sDir, "Xml"));
            string sXml = Path.Combine(sDir, "Xml");
            string comp = "CodEstagio,IDEstagio,IDComponente,DomTipoC";
            // Plan with two stages: ES01 green 4, ES02 green 3.
            InicioTests.Xml(sXml, "PlanoEsta", "CodEstagio,IDEstagio,TempoVD,DomTipo",
                new object[] { "1", "ES01", "4", "" }, new object[] { "2", "ES02", "3", "" });
            InicioTests.Xml(sXml, "EstagioComposicao", comp, new object[] { "1", "ES01", "GF01", "GF" }, new object[] { "2", "ES02", "GF02", "GF" });
            InicioTests.Xml(sXml, "EstagioComposicaoInv", comp, new object[] { "1", "ES01", "GF01", "GF" }, new object[] { "2", "ES02", "GF02", "GF" });
            InicioTests.Xml(sXml, "EstaCompSimu", "IDEstagio,IDComponente", new object[] { "ES01", "GF01" }, new object[] { "ES02", "GF02" });
            string ev = "IDEstagioO,IDEstagioD,IDComponente,TAmarelo,TVermelhoL";
            // Each transition has amber 2 and red clearance 1; the pedestrian table has columns
            // but no rows.
            InicioTests.Xml(sXml, "EntreVerdesVT1", ev, new object[] { "ES01", "ES02", "GF01", "2", "1" }, new object[] { "ES02", "ES01", "GF02", "2", "1" });
            InicioTests.Xml(sXml, "EntreVerdesVP1", ev);

            string sAnt = Environment.CurrentDirectory;
            // The engine is given no path, so the fixture is reached by making sDir the current
            // directory.
            Environment.CurrentDirectory = sDir;
            try
            {
                Form frm = new Form();
                var est = new List<GrupoFocal.UEstagiosMin>();
                // est[0] is uE01G01 and est[3] is uE02G02, which are the controls the timer
                // samples below.
                foreach (string s in new[] { "uE01G01", "uE01G02", "uE02G01", "uE02G02" })
                    est.Add(new GrupoFocal.UEstagiosMin { Name = s });
                var gf = new[] { new GrupoFocal.UGFocal { Name = "ugG01" }, new GrupoFocal.UGFocal { Name = "ugG02" } };
                Label lblTmp = new Label(), lblCiclo = new Label();
                frm.Controls.AddRange(est.ToArray());
                frm.Controls.AddRange(gf);
                frm.Controls.Add(lblTmp);
                frm.Controls.Add(lblCiclo);
                frm.Show();

                ClassRotinaSema.ClsRotinaSema crs = new ClassRotinaSema.ClsRotinaSema
                {
                    frm = frm, lblTmp = lblTmp, lblCiclo = lblCiclo, EstagiosMin = est.ToArray(), GFocal = gf, iDiv = 50
                };
                // One sample per tick of the engine: the lamp of each stage's own group.
                var verdes = new List<string>();
                // This is a Windows Forms timer, so samples are taken only while RunSemaforo pumps
                // messages.
                Timer t = new Timer { Interval = 5 };
                t.Tick += (s, e) =>
                {
                    string sVerde = est[0].struStatus == GrupoFocal.UEstagiosMin.StructSema.sVerde ? "ES01"
                        : est[3].struStatus == GrupoFocal.UEstagiosMin.StructSema.sVerde ? "ES02" : "";
                    // Repeated samples of the same stage are collapsed, so the list records only
                    // changes of the green stage.
                    if (sVerde != "" && (verdes.Count == 0 || verdes.Last() != sVerde)) verdes.Add(sVerde);
                };
                t.Start();
                crs.RunSemaforo();
                t.Stop();
                Application.DoEvents();
                // One cycle: each stage turns green once, in plan order.
                Assert.Equal(new[] { "ES01", "ES02" }, verdes);
                // ES02: green 3 + amber 2 + red clearance 1 from ES01.
                Assert.Equal("6/1", lblTmp.Text);
                frm.Close();
            }
            finally
            {
                // Restored in finally so that later tests resolve relative paths as before.
                Environment.CurrentDirectory = sAnt;
            }
        }
    
        [Fact]
        public void SmsConfiguraModemEnviaFilaEVazioEhErro()
        {
            var sms = new ClassSMSDaruma.ClsSMSDaruma();
            var enviados = new System.Collections.Concurrent.ConcurrentQueue<string>();
            sms.OnEnviadoSMS += (sMsg, sNum) => enviados.Enqueue(sMsg);
            // Open: the modem dialog (FrmConfModem) is shown and confirmed with its Ok button.
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // A snapshot array is iterated because clicking Ok may close the dialog and change
                // OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f is ClassSMSDaruma.FrmConfModem && f.Visible) ((Button)f.Controls["btnOk"]).PerformClick();
            };
            t.Start();
            // true makes the call show the modem dialog, which the timer confirms.
            bool bOk = sms.iniModem(true);
            t.Stop();
            Assert.True(bOk, sms.sErro);
            Assert.Equal("True", sms.Registry.LerValor("ModemOK", "False"));

            sms.mySMS.Add(new ClassSMSDaruma.ClsSMSDaruma.structSMS { sNumero = "(11) 90000-0001", sMensagem = "Teste 1" });
            sms.mySMS.Add(new ClassSMSDaruma.ClsSMSDaruma.structSMS { sNumero = "11 90000-0002", sMensagem = "Teste 2" });
            // Espera waits up to 5000 ms for both messages.
            EmuladorTests.Espera(() => enviados.Count >= 2, 5000);
            sms.fimModem();
            // Non-digits are stripped from numbers, e.g. "(11) 90000-0001" becomes 11900000001.
            Assert.Equal(new[] { "Sucesso SMS: 11900000001: Teste 1", "Sucesso SMS: 11900000002: Teste 2" }, enviados.ToArray());

            // An empty number is rejected at once, without touching the queue.
            Assert.False(sms.envioSMS("Teste 3", ""));
            Assert.Equal("Campo de mensagem ou de telefone em branco!", sms.sErro);

            // A number the modem refuses is reported once and leaves the queue; the next message still goes.
            var erros = new System.Collections.Concurrent.ConcurrentQueue<string>();
            sms.OnErroSMS += (sNum, sErro) => erros.Enqueue(sNum);
            // bSair is cleared so that the modem can be started again after fimModem.
            sms.bSair = false;
            Assert.True(sms.iniModem());
            sms.mySMS.Add(new ClassSMSDaruma.ClsSMSDaruma.structSMS { sNumero = "11 9000A-0003", sMensagem = "Teste 4" });
            sms.mySMS.Add(new ClassSMSDaruma.ClsSMSDaruma.structSMS { sNumero = "11 90000-0005", sMensagem = "Teste 5" });
            EmuladorTests.Espera(() => enviados.Count >= 4, 5000);
            sms.fimModem();
            // The refused number produces an error text through OnEnviadoSMS and is not retried;
            // the next message is sent normally.
            Assert.Equal(new[] { "Erro SMS: Modem retornou caractere(s) invalido(s)", "Sucesso SMS: 11900000005: Teste 5" }, enviados.Skip(2).ToArray());
            Assert.Equal(new[] { "11 9000A-0003" }, erros.ToArray());
        }

        [Fact]
        public void SmsPorHttpLevaMensagemENumerosAoGateway()
        {
            // The listener is bound to the configured gateway base, so the requests the class
            // sends land here.
            string sGateway = System.Configuration.ConfigurationManager.AppSettings["SMSHTTP"];
            var pedidos = new System.Collections.Concurrent.ConcurrentQueue<string>();
            var http = new System.Net.HttpListener();
            http.Prefixes.Add(sGateway + "/");
            http.Start();
            new System.Threading.Thread(() =>
            {
                try
                {
                    // The loop ends when http.Stop makes GetContext throw; the empty catch ends
                    // the thread quietly.
                    while (true)
                    {
                        var c = http.GetContext();
                        pedidos.Enqueue(c.Request.HttpMethod + " " + c.Request.RawUrl);
                        c.Response.Close();
                    }
                }
                catch { }
            }) { IsBackground = true }.Start();
            try
            {
                // HTTP mode: the account comes from the settings, the message and number from the queue.
                var sms = new ClassSMSDaruma.ClsSMSDaruma { bHTTP = true };
                // In HTTP mode envioSMS raises this event, so the handler must forward it to the
                // actual request.
                sms.OnEnviaSMSHTTP += (sUsuario, sSenha, sNumero, sMensagem) => sms.bEnviaSMSHTTP(sUsuario, sSenha, sNumero, sMensagem);
                Assert.True(sms.envioSMS("Plano PN02", "11900000001"));
                Assert.True(ClassSMSDaruma.ClsSMSDaruma.resquestSMS(sGateway + "/status"));
                Assert.True(sms.bEnviaSMSHTTP2("central", "s1", new[] { "11900000001", "11900000002" }, "Sem comunicação"));
                // Values are URL-encoded: a space becomes %20, @ becomes %40, and "comunicação"
                // becomes comunica%C3%A7%C3%A3o as UTF-8; the batch numbers are joined by commas.
                Assert.Equal(new[]
                {
                    "GET /painel/api.ashx?action=sendsms&lgn=usuario.sms%40mail.example&pwd=SENHA_SMS&msg=Plano%20PN02&numbers=11900000001",
                    "GET /status",
                    "GET /webservices/smslote.php?usuario=central&senha=s1&mensagem=Sem%20comunica%C3%A7%C3%A3o&celular=11900000001,11900000002"
                }, pedidos.ToArray());
            }
            finally { http.Stop(); }
        }
    }
}
