/*
 * Drives the login, XML import, area, main and Assistente forms from test code by reflection:
 * Campo reads private fields, Clica invokes private handlers, and Responde answers the modal
 * dialogs those handlers open while collecting their texts for the assertions. Pasta writes a
 * two-ring controller export as schema-bearing XML files through Xml. Importa feeds that folder to
 * FrmImportarXML, and the database is then read back through ClasseDml procedures such as
 * PPSelChecaControladorXML. Each test builds its controller or area name from a fresh GUID, so
 * rows left in the shared database by earlier runs don't collide with it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ClassDados;
using ClosedXML.Excel;
using Comum.Sessao;
using Messagens;
using Xunit;

namespace ProgramadorBBB.Tests
{
    // The start and the main screens: login, XML import, areas, Assistente checks, XLSX.
    public class InicioTests
    {
        /// <summary>
        /// DeclaredOnly makes each GetField or GetMethod call see one type's own members, including
        /// private ones; Membro walks the base types itself so that private members declared higher
        /// up are reached too.
        /// </summary>
        const BindingFlags BF = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;

        // A field or handler of the object's class or of a base class (FrmAneisPlanosEspecial keeps FrmAneisPlanos' private ones there).
        static M Membro<M>(object o, string n, Func<Type, M> busca) where M : MemberInfo
        {
            // Walks from the runtime type up to object; the first type that declares a member with
            // that name wins, so a derived declaration hides a base one.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
                if (busca(t) is M m) return m;
            // Reached only when no type in the chain declares the member; the exception names the
            // runtime type and the member sought.
            throw new MissingMemberException(o.GetType().Name, n);
        }

        /// <summary>
        /// Returns the field's current value cast to T, so asking for the wrong control type fails
        /// with an InvalidCastException rather than returning null.
        /// </summary>
        internal static T Campo<T>(object o, string n) => (T)Membro(o, n, t => t.GetField(n, BF)).GetValue(o);

        // Runs a handler with the given arguments, by default (null, EventArgs.Empty).
        internal static void Clica(object o, string metodo, params object[] args) =>
            Membro(o, metodo, t => t.GetMethod(metodo, BF)).Invoke(o, args.Length > 0 ? args : new object[] { null, EventArgs.Empty });

        // Runs act and answers every dialog it opens (Messagens' FrmAviso: Sim/OK or Não; any
        // other modal form is closed); returns the texts they showed.
        internal static List<string> Responde(Action act, bool bSim = true)
        {
            var msgs = new List<string>();
            // A System.Windows.Forms timer ticks on the UI thread, and it still ticks inside the
            // message loop of a dialog that act opens with ShowDialog; this is what lets a dialog
            // be answered while act is blocked on it. It polls every 100 ms.
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // Takes a snapshot with ToList because clicking or closing a form changes
                // Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only visible modal forms are answered, so the form under test, shown
                    // modelessly, stays open.
                    if (!f.Visible || !f.Modal) continue;
                    if (f is FrmAviso a)
                    {
                        // The text is read before the click closes the dialog; texts are kept in
                        // the order the dialogs were met.
                        msgs.Add(a.sMsg);
                        ((Button)a.Controls[bSim ? "btnSim" : "btnNao"]).PerformClick();
                    }
                    else { msgs.Add(f.Text); f.Close(); }
                }
            };
            t.Start();
            // The timer is stopped and disposed even when act throws, so it cannot answer dialogs
            // opened later by another test.
            try { act(); } finally { t.Stop(); t.Dispose(); }
            return msgs;
        }

        /// <summary>
        /// Writes the rows as one table named "Table" in pasta/proc.xml. WriteSchema stores the
        /// columns along with the data, so a file with no rows still carries its column list.
        /// </summary>
        internal static void Xml(string pasta, string proc, string colunas, params object[][] linhas)
        {
            var ds = new DataSet();
            var dt = ds.Tables.Add("Table");
            // Every column is a string column; each row's values fill the columns in order, and a
            // row with more values than columns makes Rows.Add throw.
            foreach (var c in colunas.Split(',')) dt.Columns.Add(c);
            foreach (var l in linhas) dt.Rows.Add(l);
            ds.WriteXml(Path.Combine(pasta, proc + ".xml"), XmlWriteMode.WriteSchema);
        }

        // A controller of two rings as the export writes it, whose programming passes every check
        // of the Assistente; with bCompleto false ring 2 has no stage. Files with no rows carry
        // only the IDAnel column.
        static string Pasta(string nome, bool bCompleto = true)
        {
            // The folder is named after the controller; CreateDirectory does nothing if it already
            // exists, so a second Pasta call with the same name overwrites the files.
            string p = Path.Combine(Path.GetTempPath(), nome);
            Directory.CreateDirectory(p);
            // With bCompleto false, rows holding both "AN02" and "ES01" are dropped. Contains
            // compares whole values, so { "AN02", "ES01", "False", "10" } goes while { "AN01",
            // "ES01", ... } stays, which leaves ring 2 with no stage and no stage-group row.
            Func<object[][], object[][]> anel = ls => ls.Where(l => bCompleto || !l.Contains("AN02") || !l.Contains("ES01")).ToArray();
            // NomControlador is the name that CodControlador later looks up after the import.
            Xml(p, "PPSelControladoresPG", "NomControlador,Localizacao,NSMEE,NumLatitude,NumLogitude,NSMEECJ1,NSMEECJ2,NSMEECJ3,ModControlador,FirmwareControlador,NumPortaCentral",
                new object[] { nome, "AV TESTE X RUA TESTE", "1001", "-23.5", "-46.6", "", "", "", "NT", "1", "48431" });
            Xml(p, "PPSelAneisPG", "IDAnel,Localizacao,CLAIntersecao,NSMEE,NumLatitude,NumLongitude,DomManual,DomPlanoEspecial",
                new object[] { "AN01", "AV TESTE", "C1", "1001", "-23.5", "-46.6", "False", "False" },
                new object[] { "AN02", "RUA TESTE", "C2", "1001", "-23.5", "-46.6", "False", "False" });
            // Three stages: ES01 and ES02 in ring AN01, ES01 in AN02; these are the three rows
            // ImportaPastaXmlEReimportaControladorExistente counts.
            Xml(p, "PPSelEstagiosPG", "IDAnel,IDEstagio,DPrioritaria,TMPE", anel(new[] {
                new object[] { "AN01", "ES01", "False", "10" }, new object[] { "AN01", "ES02", "False", "10" }, new object[] { "AN02", "ES01", "False", "10" } }));
            Xml(p, "PPSelGruposPG", "IDAnel,IDComponente,DomTipo,TVS,AIFRA,DomPiscante",
                new object[] { "AN01", "GF01", "GV", "3", "False", "False" }, new object[] { "AN01", "GF02", "GV", "3", "False", "False" },
                new object[] { "AN02", "GF03", "GV", "3", "False", "False" });
            Xml(p, "PPSelEstagioGruposPG", "IDAnel,IDEstagio,IDComponente", anel(new[] {
                new object[] { "AN01", "ES01", "GF01" }, new object[] { "AN01", "ES02", "GF02" }, new object[] { "AN02", "ES01", "GF03" } }));
            // Intergreens exist only for ring AN01's two transitions, ES01 to ES02 cleared by GF01
            // and back cleared by GF02.
            Xml(p, "PPSelEntreVerdesVT1PG", "IDAnel,IDComponente,IDEstagioO,IDEstagioD,TAmarelo,TVermelhoL,DomTipo",
                new object[] { "AN01", "GF01", "ES01", "ES02", "3", "2", "GV" }, new object[] { "AN01", "GF02", "ES02", "ES01", "3", "2", "GV" });
            Xml(p, "PPSelDetetoresPG", "IDAnel,IDDetetor,DomTipo,DPrioritaria,DomFalha,NumTempoFalhaSim,NumTempoFalhaNao,IDEstagio",
                new object[] { "AN01", "DT01", "DV", "False", "False", "0", "0", "ES01" },
                new object[] { "AN02", "DT01", "DV", "False", "False", "0", "0", "" });
            // One detector group per ring; GD002 in ring 2 has no stage, and the import test
            // expects both rows to arrive.
            Xml(p, "PPSelDetetoresGrupoPG", "IDGrupoDet,IDAnel,IDEstagio,NumPesoG,IDDetetor,NumHW,NumPeso,HorInicio,DiaSemana",
                new object[] { "GD001", "AN01", "ES01", "1", "DT01", "1,5", "1", "06:00:00", "XXXXXXX" },
                new object[] { "GD002", "AN02", "", "1", "DT01", "1,5", "1", "06:00:00", "XXXXXXX" });
            // The importer needs these files to exist: ImportacaoQueFalhaNoMeioDesfazTudo deletes
            // PPSelPlanosPG.xml and expects "Erro". They are written with only the IDAnel column
            // and no rows.
            foreach (var f in new[] { "PPSelAtrasoGruposPG", "PPSelPlanosPG", "PPSelPlanoEstagioPG", "PPSelPlanoGruposPG", "PPSelEventosPG",
                "PPSelTransicaoProibidaPG", "PPSelEstaAlternativoPG", "PPSelEntreVerdesPT1PG", "PPSelEntreVerdesVT2PG", "PPSelEntreVerdesPT2PG",
                "PPSelConflitoVerdePG" })
                Xml(p, f, "IDAnel");
            return p;
        }

        /// <summary>
        /// Shows the import form, types the folder into txtLocal and clicks button1_Click while
        /// Responde answers each dialog with bSim; it returns the dialog texts. The form is
        /// disposed on return.
        /// </summary>
        static List<string> Importa(ClasseDml cmdBd, string pasta, bool bSim = true)
        {
            using (var frm = new FrmImportarXML { cmdBd = cmdBd })
            {
                frm.Show();
                Campo<TextBox>(frm, "txtLocal").Text = pasta;
                return Responde(() => Clica(frm, "button1_Click"), bSim);
            }
        }

        /// <summary>
        /// The name is wrapped in single quotes as the procedure's argument text; the tests take
        /// "0" as the answer when no controller has that name.
        /// </summary>
        static string CodControlador(ClasseDml cmdBd, string nome) => cmdBd.Exevalue("PPSelChecaControladorXML", "'" + nome + "'");
        /// <summary>
        /// Counts the rows of the first table the procedure returns for the controller code.
        /// </summary>
        static int Linhas(ClasseDml cmdBd, string proc, string cod) => cmdBd.Excsel(proc, cod).Tables[0].Rows.Count;

        /// <summary>
        /// Opens the Assistente the way the main screen would, with a new FrmPrincipal as its owner
        /// and user group "15", the group the admin login gets. DoEvents lets the messages queued
        /// by showing the form run before the caller inspects its controls.
        /// </summary>
        static FrmAssistente Assistente(ClasseDml cmdBd, string cod, string nome)
        {
            var principal = new FrmPrincipal { cmdBd = cmdBd };
            var frm = new FrmAssistente { cmdBd = cmdBd, frm = principal, sIDControlador = cod, sNomControlador = nome, sGrupoUsr = "15" };
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        /// <summary>
        /// A wrong password gives exactly one dialog and leaves the login open with no
        /// FrmPrincipal; the right one hides the login and opens FrmPrincipal with group "15".
        /// </summary>
        [Fact]
        public void LoginRecusaSenhaErradaEAbreAJanelaComASenhaCerta()
        {
            using (var frm = new FrmLogins(null))
            {
                frm.Show();
                Campo<TextBox>(frm, "txtLogin").Text = "admin";
                Campo<TextBox>(frm, "txtSenha").Text = "errada";
                var msgs = Responde(() => Clica(frm, "btnEntrar_Click"));
                Assert.Equal(new[] { "Login ou Senha Inválidos!" }, msgs);
                Assert.True(frm.Visible);
                Assert.Empty(Application.OpenForms.OfType<FrmPrincipal>());

                Campo<TextBox>(frm, "txtSenha").Text = "admin";
                // Called without Responde, so the test relies on a correct login opening no modal
                // dialog, which would otherwise block here.
                Clica(frm, "btnEntrar_Click");
                // Single fails if the login opened no FrmPrincipal or more than one.
                var principal = Application.OpenForms.OfType<FrmPrincipal>().Single();
                Assert.Equal("15", principal.sGrupoUsr);
                Assert.False(frm.Visible);
                // The main form is not covered by the using block, so it is closed here.
                principal.Close();
            }
        }

        /// <summary>
        /// A first import succeeds with one dialog. A second import of the same folder asks before
        /// replacing: "Não" keeps the same controller code, "Sim" replaces it, and the row counts
        /// stay the same rather than doubling.
        /// </summary>
        [Fact]
        public void ImportaPastaXmlEReimportaControladorExistente()
        {
            var cmdBd = ClasseDmlTests.Conecta();
            // Eight uppercase hex characters from a new GUID, giving a name such as "IMP" followed
            // by 8 characters, unique per run.
            string nome = "IMP" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            string pasta = Pasta(nome);

            Assert.Equal(new[] { "Operação realizada com sucesso!" }, Importa(cmdBd, pasta));
            string cod = CodControlador(cmdBd, nome);
            // 2 rings and 3 stages, exactly as Pasta wrote them.
            Assert.Equal(2, Linhas(cmdBd, "PPSelAneisPG", cod));
            Assert.Equal(3, Linhas(cmdBd, "PPSelEstagiosPG", cod));
            // each detector group once, in its own ring
            Assert.Equal(2, Linhas(cmdBd, "PPSelDetetoresGrupoPG", cod));

            // again, for the existing controller: refused keeps it, confirmed replaces it
            Assert.Equal(new[] { "Controlador Já Existe, Atualizar??" }, Importa(cmdBd, pasta, false));
            // The refused update leaves the controller with the code it had.
            Assert.Equal(cod, CodControlador(cmdBd, nome));
            Assert.Equal(new[] { "Controlador Já Existe, Atualizar??", "Operação realizada com sucesso!" }, Importa(cmdBd, pasta));
            // The confirmed update may give the controller a new code, so the counts are read for
            // the code found now.
            string cod2 = CodControlador(cmdBd, nome);
            Assert.Equal(3, Linhas(cmdBd, "PPSelEstagiosPG", cod2));
            Assert.Equal(2, Linhas(cmdBd, "PPSelDetetoresGrupoPG", cod2));
        }

        /// <summary>
        /// With PPSelPlanosPG.xml missing, the import reports "Erro" and leaves no controller with
        /// that name ("0"), so the rows already written are undone.
        /// </summary>
        [Fact]
        public void ImportacaoQueFalhaNoMeioDesfazTudo()
        {
            var cmdBd = ClasseDmlTests.Conecta();
            string nome = "IMP" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            string pasta = Pasta(nome);
            File.Delete(Path.Combine(pasta, "PPSelPlanosPG.xml"));

            Assert.Equal(new[] { "Erro" }, Importa(cmdBd, pasta));
            Assert.Equal("0", CodControlador(cmdBd, nome));
            // the connection is out of the transaction: what runs next is kept
            Importa(cmdBd, Pasta(nome + "B"));
            // A fresh connection sees the second controller, which shows that the second import
            // was committed.
            Assert.NotEqual("0", ClasseDmlTests.Conecta().Exevalue("PPSelChecaControladorXML", "'" + nome + "B'"));
        }

        /// <summary>
        /// An area is saved once, then renamed without being added again, then deleted after one
        /// confirmation.
        /// </summary>
        [Fact]
        public void AreaSalvaAlteraEExclui()
        {
            var cmdBd = ClasseDmlTests.Conecta();
            string nome = "AREA " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Counts the areas whose name starts with nome, so the renamed area (nome + " B") is
            // still counted.
            Func<int> conta = () => cmdBd.Excsel("PPSelAreas", "").Tables[0].Select("NomArea LIKE '" + nome + "%'").Length;
            using (var frm = new FrmAreaControlador { cmdBd = cmdBd })
            {
                frm.Show();
                Application.DoEvents();
                // btnAddA starts a new area; btnAltP saves what is in the text boxes.
                Clica(frm, "btnAddA_Click");
                frm.txtArea.Text = nome;
                frm.txtCor.Text = "-16776961";
                Assert.Equal(new[] { "Operação realizada com sucesso!" }, Responde(() => Clica(frm, "btnAltP_Click")));
                Assert.Equal(1, conta());

                // the saved area is edited, not added again
                var bds = Campo<BindingSource>(frm, "bdsAneis");
                // Find returns the row index and setting Position makes that row current, so the
                // next save edits it.
                bds.Position = bds.Find("NomArea", nome);
                frm.txtArea.Text = nome + " B";
                Responde(() => Clica(frm, "btnAltP_Click"));
                Assert.Equal(1, conta());

                bds.Position = bds.Find("NomArea", nome + " B");
                // Deletion asks one question, which Responde answers with Sim.
                Assert.Equal(new[] { "Confirma Exclusão??" }, Responde(() => Clica(frm, "btnDelA_Click")));
                Assert.Equal(0, conta());
            }
        }

        /// <summary>
        /// A controller moved into an "AG" area appears in lbxContArea and in
        /// PPSelAreaControladorArea; removing it takes it back to the available list. Clearing the
        /// map, after confirmation, deletes the area's polygon points.
        /// </summary>
        [Fact]
        public void AreaRecebeERetiraControladorELimpaPoligono()
        {
            var cmdBd = ClasseDmlTests.Conecta();
            string nome = "ARC" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            Importa(cmdBd, Pasta(nome));
            string cod = CodControlador(cmdBd, nome);
            // Creates the area with type 'AG', the same type the rbAgrup list shows in
            // AreaTrocaDeTipoDeQualquerLinha.
            cmdBd.ExecmdProc("PPInsAreas", "'" + nome + "','AG','0'");
            // Reads back the code of the area just created, by its exact name.
            string area = cmdBd.Excsel("PPSelAreas", "").Tables[0].Select("NomArea = '" + nome + "'")[0]["CodArea"].ToString();
            // the map editor that draws the polygon is not in the tree
            ClasseDmlTests.Valor("INSERT INTO Poligono (CodArea, NumSeq) VALUES (@p0, 1), (@p0, 2)", area);
            using (var frm = new FrmAreaControlador { cmdBd = cmdBd })
            {
                frm.Show();
                Application.DoEvents();
                Campo<RadioButton>(frm, "rbAgrup").Checked = true;
                var bds = Campo<BindingSource>(frm, "bdsAneis");
                // CodArea is looked up as an int, so the search must use the int value, not the
                // string.
                bds.Position = bds.Find("CodArea", Convert.ToInt32(area));
                Application.DoEvents();
                var disp = Campo<ListBox>(frm, "lbxContrDisp");
                // Selecting by value picks the imported controller in the available list, whatever
                // its position.
                disp.SelectedValue = Convert.ToInt32(cod);
                Clica(frm, "btnInsC_Click");
                var naArea = Campo<ListBox>(frm, "lbxContArea");
                Assert.Equal(new[] { nome }, naArea.Items.Cast<DataRowView>().Select(r => r["NomControlador"].ToString()));
                Assert.Equal(1, Linhas(cmdBd, "PPSelAreaControladorArea", area + ",'AG'"));

                naArea.SelectedIndex = 0;
                Clica(frm, "btnDelC_Click");
                Assert.Equal(0, Linhas(cmdBd, "PPSelAreaControladorArea", area + ",'AG'"));
                // After removal the controller is offered again as available.
                Assert.Contains(disp.Items.Cast<DataRowView>(), r => r["NomControlador"].ToString() == nome);

                // button1 asks "Limpar Area Mapa??" and, answered Sim, leaves no Poligono rows for
                // the area.
                Assert.Equal(new[] { "Limpar Area Mapa??" }, Responde(() => Clica(frm, "button1_Click")));
                Assert.Equal("0", ClasseDmlTests.Valor("SELECT COUNT(*) FROM Poligono WHERE CodArea = @p0", area));
            }
        }

        // the list narrowed from a row past the first keeps that row current (Mono kept the old position)
        [Fact]
        public void SelecionarDeQualquerLinhaDeixaOControladorNaFaixa()
        {
            // Two controllers are imported so the main list has more than one row and the last row
            // is not the first.
            var cmdBd = ClasseDmlTests.Conecta();
            foreach (var n in new[] { "SEL", "SEM" }) Importa(cmdBd, Pasta(n + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper()));
            using (var frm = new FrmPrincipal { cmdBd = cmdBd })
            {
                frm.Show();
                Application.DoEvents();
                var bds = Campo<BindingSource>(frm, "bdsDados");
                // Makes the last row current before selecting, which is the case this test guards.
                bds.Position = bds.Count - 1;
                string cod = frm.lblId.Text, nome = frm.NomControlador.Text;
                // Responde answers any dialog the selection opens.
                Responde(() => Clica(frm, "btnSel_Click"));
                Application.DoEvents();
                // The selection grid's first row shows the controller that was current.
                Assert.Equal(nome, Campo<DataGridView>(frm, "dtgContrSel").Rows[0].Cells[0].Value);
                // a click on the strip ends the current edit of the current row
                Assert.Equal(cod, ((DataRowView)bds.Current)["CodControlador"].ToString());
            }
        }

        /// <summary>
        /// Three areas share a name, two "SA" and one "AG". With the last row current, switching to
        /// rbAgrup must leave only "AG" rows in the grid and in lblDomTipo.
        /// </summary>
        [Fact]
        public void AreaTrocaDeTipoDeQualquerLinha()
        {
            var cmdBd = ClasseDmlTests.Conecta();
            string nome = "TIP" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            // Passing the type list in order creates the "SA" rows first, so the last row is the
            // "AG" area.
            foreach (var t in new[] { "SA", "SA", "AG" }) cmdBd.ExecmdProc("PPInsAreas", "'" + nome + "','" + t + "','0'");
            using (var frm = new FrmAreaControlador { cmdBd = cmdBd })
            {
                frm.Show();
                Application.DoEvents();
                var bds = Campo<BindingSource>(frm, "bdsAneis");
                bds.Position = bds.Count - 1;
                Campo<RadioButton>(frm, "rbAgrup").Checked = true;
                Application.DoEvents();
                Assert.All(Campo<DataGridView>(frm, "dtgAneis").Rows.Cast<DataGridViewRow>(),
                    r => Assert.Equal("AG", ((DataRowView)r.DataBoundItem)["DomTipo"].ToString()));
                Assert.Equal("AG", Campo<Label>(frm, "lblDomTipo").Text);
            }
        }

        /// <summary>
        /// With the complete programme every check passes and export is enabled. With ring 2
        /// stageless, lblTmpe02 says "não", export is disabled and only gp2 turns Salmon.
        /// </summary>
        [Fact]
        public void VerificacaoQueDizNaoBloqueiaExportacao()
        {
            var cmdBd = ClasseDmlTests.Conecta();
            string nome = "ASS" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            Importa(cmdBd, Pasta(nome));
            // Imports the second controller with bCompleto false, so its ring 2 has no stage.
            Importa(cmdBd, Pasta(nome + "N", false));
            using (var frm = Assistente(cmdBd, CodControlador(cmdBd, nome), nome))
            {
                Assert.True(Campo<GroupBox>(frm, "gp2").Visible);
                Assert.Equal("sim", Campo<Label>(frm, "lblTmpe02").Text);
                Assert.True(Campo<Button>(frm, "btnExportar").Enabled);
                frm.Close();
            }
            // ring 2 without stages: its TMPE check says não, export is blocked and ring 2 marked
            using (var frm = Assistente(cmdBd, CodControlador(cmdBd, nome + "N"), nome + "N"))
            {
                Assert.Equal("não", Campo<Label>(frm, "lblTmpe02").Text);
                Assert.False(Campo<Button>(frm, "btnExportar").Enabled);
                Assert.Equal(System.Drawing.Color.Salmon, Campo<GroupBox>(frm, "gp2").BackColor);
                Assert.NotEqual(System.Drawing.Color.Salmon, Campo<GroupBox>(frm, "gp1").BackColor);
                frm.Close();
            }
        }

        /// <summary>
        /// Running Programação from the Assistente writes an XLSX whose sheet D401 holds the
        /// controller name in cell V5.
        /// </summary>
        [Fact]
        public void ProgramacaoGravaXlsxComOsDadosDoAssistente()
        {
            var cmdBd = ClasseDmlTests.Conecta();
            string nome = "XLS" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            Importa(cmdBd, Pasta(nome));
            using (var frm = Assistente(cmdBd, CodControlador(cmdBd, nome), nome))
            {
                // btnProg_Click is public, so it is called directly rather than through Clica.
                frm.btnProg_Click(null, EventArgs.Empty);
                frm.Close();
            }
            // The workbook is looked for in an "output" folder relative to the current directory,
            // named after the controller.
            string sArq = Path.Combine("output", nome + " - Programacao Semaforica.xlsx");
            using (var wb = new XLWorkbook(sArq))
                Assert.Equal(nome, wb.Worksheet("D401").Cell("V5").GetString());
        }

        /// <summary>
        /// Xlib entry points, used to give the modal Assistente the input focus under an X server
        /// with no window manager.
        /// </summary>
        [DllImport("libX11")] static extern IntPtr XOpenDisplay(IntPtr sNome);
        [DllImport("libX11")] static extern int XSetInputFocus(IntPtr d, IntPtr w, int iRevert, IntPtr t);
        [DllImport("libX11")] static extern int XCloseDisplay(IntPtr d);

        // The Assistente modal, as FrmPrincipal opens it: "Programação" closes its wait form when done.
        [Fact]
        public void ProgramacaoFechaOAguardeNoAssistenteModal()
        {
            var cmdBd = ClasseDmlTests.Conecta();
            string nome = "XLM" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            Importa(cmdBd, Pasta(nome));
            // Built like Assistente() but not shown here, because the test opens it modally with
            // ShowDialog.
            var frm = new FrmAssistente { cmdBd = cmdBd, frm = new FrmPrincipal { cmdBd = cmdBd }, sIDControlador = CodControlador(cmdBd, nome), sNomControlador = nome, sGrupoUsr = "15" };
            // Starts true, so the assertion passes only if the tick ran and found the wait form
            // hidden.
            bool bAguarde = true;
            // ShowDialog blocks the test, so this timer runs the steps inside the dialog's message
            // loop.
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // Stopped on the first tick so the steps run once, even if the click pumps
                // messages while it works.
                t.Stop();
                // xvfb-run has no window manager: the Assistente gets the input focus as on a desktop
                IntPtr d = XOpenDisplay(IntPtr.Zero); XSetInputFocus(d, frm.Handle, 2, IntPtr.Zero); XCloseDisplay(d);
                Clica(frm, "btnProg_Click");
                // Reads whether ClsMessagens' wait form is still visible after Programação has
                // finished.
                bAguarde = Campo<ClsMessagens>(frm, "Clmsg").frmM.Visible;
                // Closing the form ends ShowDialog and lets the assertion run.
                frm.Close();
            };
            t.Start();
            frm.ShowDialog();
            Assert.False(bAguarde);
        }
    }
}
