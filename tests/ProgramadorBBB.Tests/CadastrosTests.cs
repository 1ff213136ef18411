/*
 * Tests the registration screens for controllers, rings, stages, groups and stage-groups against
 * the database at ClasseDmlTests.sConn. Each test starts with a new controller that has two rings.
 * It opens one form with the test's own connection injected by reflection, calls that form's click
 * handlers by name, and reads the rows back with SQL. A timer answers every FrmAviso dialog and
 * records its title and text, so tests can assert alerts. Abre must run before C, Clique or Texto,
 * because those all act on frm.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ProgramadorBBB.Tests
{
    /// <summary>
    /// Registration screens of controllers, rings, stages and groups: each adds, changes and deletes
    /// through its own handlers on a controller with two rings, and reads the rows back.
    /// </summary>
    public class CadastrosTests : IDisposable
    {
        /// <summary>
        /// This is the one connection every form uses, because Abre writes it into the form's
        /// public cmdBd field. It is opened in the constructor and closed in Dispose.
        /// </summary>
        readonly ClassDados.ClasseDml cmdBd = new ClassDados.ClasseDml { sqlConnectionString = ClasseDmlTests.sConn };
        /// <summary>
        /// Holds the dialogs the timer answered, in order, as "title: text". Grava expects exactly
        /// one alert and then clears the list; SemFalha accepts only Sucesso and Confirmação
        /// entries.
        /// </summary>
        readonly List<string> lMsgs = new List<string>();
        /// <summary>
        /// This is a Windows Forms timer, so its ticks run on the UI thread only while that thread
        /// pumps messages, such as inside Application.DoEvents or a dialog's own loop.
        /// </summary>
        readonly Timer tmr = new Timer { Interval = 50 };
        /// <summary>
        /// The name is "TCA" plus the first 10 hex digits of a GUID. Rows from other runs therefore
        /// never match the queries that filter by this name.
        /// </summary>
        readonly string sNome = "TCA" + Guid.NewGuid().ToString("N").Substring(0, 10);
        Form frm;
        int iCtrl, iAnel1, iAnel2;

        public CadastrosTests()
        {
            cmdBd.abreConn();
            // Answers every message dialog with Sim/OK and keeps its text.
            tmr.Tick += (s, e) =>
            {
                // Only the first visible dialog is answered per tick. A second dialog waits for
                // the next tick, 50 ms later.
                foreach (Form f in Application.OpenForms)
                    if (f is Messagens.FrmAviso a && a.Visible)
                    {
                        // The text of Controls[0] is taken as the message. The "title: text"
                        // format is what the assertions compare, e.g. "Atenção: Informe o
                        // Controlador!".
                        lMsgs.Add(a.Text + ": " + a.Controls[0].Text);
                        ((Button)a.Controls["btnSim"]).PerformClick();
                        return;
                    }
            };
            tmr.Start();
            iCtrl = ClasseDmlTests.Ins("INSERT INTO Controladores (NomControlador) VALUES (@p0)", sNome);
            iAnel1 = ClasseDmlTests.Ins("INSERT INTO Aneis (CodControlador, IDAnel, Localizacao) VALUES (@p0, 'AN01', 'a1')", iCtrl);
            iAnel2 = ClasseDmlTests.Ins("INSERT INTO Aneis (CodControlador, IDAnel, Localizacao) VALUES (@p0, 'AN02', 'a2')", iCtrl);
        }

        public void Dispose()
        {
            tmr.Dispose();
            // frm is still null if the test failed before Abre.
            frm?.Dispose();
            cmdBd.fechaConn();
        }

        void Abre(Form f, bool bAnel2 = true)
        {
            frm = f;
            // GetField sees only public fields. A form without a public cmdBd makes SetValue
            // throw, which fails the test at once.
            f.GetType().GetField("cmdBd").SetValue(f, cmdBd);
            FieldInfo fi = f.GetType().GetField("lblId");
            // Forms that have an lblId get the controller key as its text; the others are opened
            // without it.
            if (fi != null) ((Label)fi.GetValue(f)).Text = iCtrl.ToString();
            f.Show();
            Application.DoEvents();
            // Moves to the second ring, the one the tests check as iAnel2. DoEvents then lets the
            // form reload its child lists for that ring.
            if (bAnel2) { C<BindingSource>("bdsAneis").Position = 1; Application.DoEvents(); }
        }

        T C<T>(string sNome) => InicioTests.Campo<T>(frm, sNome);

        void Clique(string sBotao)
        {
            // Invokes the handler named sBotao + "_Click" directly, without a real mouse click.
            InicioTests.Clica(frm, sBotao + "_Click");
            Application.DoEvents();
        }

        // Salvar with the required field empty is refused with the sibling forms' alert; then the row is saved.
        void Grava(string sAdd, string sAlt, string sAlerta)
        {
            // Add followed by Save with the required field still empty must yield exactly this one
            // alert.
            Clique(sAdd);
            Clique(sAlt);
            Assert.Equal(new[] { "Atenção: " + sAlerta }, lMsgs.ToArray());
            lMsgs.Clear();
        }

        void Texto(string sCampo, string sValor) => C<Control>(sCampo).Text = sValor;

        /// <summary>
        /// Fails on any message that is neither a success nor a confirmation, such as an error or a
        /// warning.
        /// </summary>
        void SemFalha() => Assert.DoesNotContain(lMsgs, m => !m.StartsWith("Sucesso") && !m.StartsWith("Confirmação"));

        [Fact]
        public void ControladorIncluiAlteraExclui()
        {
            FrmControladores f = new FrmControladores { sTitulo = "Cadastro de Controladores" };
            Abre(f, false);
            Assert.Equal("Cadastro de Controladores", f.Text);
            Grava("btnAddA", "btnAltA", "Informe o Controlador!");
            string sNovo = sNome + "N";
            Texto("NomControlador", sNovo); Texto("Localizacao", "RUA A"); Texto("NumPortaCentral", "5655");
            Clique("btnAltA");
            SemFalha();
            string sCod = ClasseDmlTests.Valor("SELECT CodControlador FROM Controladores WHERE NomControlador = @p0 AND Localizacao = 'RUA A' AND NumPortaCentral = '5655'", sNovo);
            Assert.NotEqual("", sCod);
            // Find moves to the saved row by its key, so the next change and delete act on that
            // row.
            C<BindingSource>("bdsDados").Position = C<BindingSource>("bdsDados").Find("CodControlador", int.Parse(sCod));
            Texto("Localizacao", "RUA B");
            Clique("btnAltA");
            Assert.Equal("RUA B", ClasseDmlTests.Valor("SELECT Localizacao FROM Controladores WHERE CodControlador = @p0", sCod));
            Clique("btnDelA");
            SemFalha();
            Assert.Equal("0", ClasseDmlTests.Valor("SELECT COUNT(*) FROM Controladores WHERE CodControlador = @p0", sCod));
        }

        [Fact]
        public void AnelIncluiAlteraExclui()
        {
            Abre(new FrmContrAneis { sNomControlador = sNome }, false);
            Assert.Equal(2, C<BindingSource>("bdsAneis").Count);
            Grava("btnAddA", "btnAltA", "Informe a Localização!");
            Texto("Localizacao", "RUA C"); Texto("CLAIntersecao", "C1");
            C<CheckBox>("ckManual").Checked = true;
            Clique("btnAltA");
            SemFalha();
            // The new ring is numbered AN03 after AN01 and AN02. The checkbox is stored as the
            // text 'True'.
            string sCod = ClasseDmlTests.Valor("SELECT CodAnel FROM Aneis WHERE CodControlador = @p0 AND IDAnel = 'AN03' AND Localizacao = 'RUA C' AND DomManual = 'True'", iCtrl);
            Assert.NotEqual("", sCod);
            C<BindingSource>("bdsAneis").Position = 2;
            Texto("CLAIntersecao", "C2");
            Clique("btnAltA");
            Assert.Equal("C2", ClasseDmlTests.Valor("SELECT CLAIntersecao FROM Aneis WHERE CodAnel = @p0", sCod));
            // A stage is attached to the new ring so the later delete has a dependent row.
            ClasseDmlTests.Valor("INSERT INTO Estagios (CodAnel, IDEstagio) VALUES (@p0, 'ES01')", sCod);
            C<BindingSource>("bdsAneis").Position = 0;
            Clique("btnDelA");
            // Deleting at position 0, a ring that is not the last one, is refused with this alert.
            Assert.Contains("Atenção: Não é o último Anel!", lMsgs);
            lMsgs.Clear();
            Clique("btnDelA");
            SemFalha();
            // The sum counts the ring and its stage together, so both must be gone.
            Assert.Equal("0", ClasseDmlTests.Valor("SELECT (SELECT COUNT(*) FROM Aneis WHERE CodAnel = @p0) + (SELECT COUNT(*) FROM Estagios WHERE CodAnel = @p0)", sCod));
        }

        [Fact]
        public void EstagioIncluiAlteraExcluiNoAnelEscolhido()
        {
            Abre(new FrmAneisEstagios());
            Grava("btnAddE", "btnAltE", "Informe o Estagio!");
            Texto("IDEstagio", "ES01"); Texto("TMPE", "12");
            C<CheckBox>("ckDP").Checked = true;
            Clique("btnAltE");
            SemFalha();
            // A checked ckDP is stored as 1 in DPrioritaria.
            Assert.Equal("1|12", ClasseDmlTests.Valor("SELECT CONCAT_WS('|', DPrioritaria, TMPE) FROM Estagios WHERE CodAnel = @p0 AND IDEstagio = 'ES01'", iAnel2));
            // the Assistente's check of the second ring sees the stage
            Assert.Equal("sim", cmdBd.Exevalue("PPSelTMPEEstagios", iCtrl + ",2"));
            Texto("TMPE", "15");
            Clique("btnAltE");
            Assert.Equal("15", ClasseDmlTests.Valor("SELECT TMPE FROM Estagios WHERE CodAnel = @p0", iAnel2));
            Clique("btnDelE");
            SemFalha();
            Assert.Equal("0", ClasseDmlTests.Valor("SELECT COUNT(*) FROM Estagios WHERE CodAnel = @p0", iAnel2));
            // Exactly two 'CAD ESTAGIOS' audit rows are expected for this controller after the
            // insert, change and delete.
            Assert.Equal("2", ClasseDmlTests.Valor("SELECT COUNT(*) FROM Auditoria WHERE CodControlador = @p0 AND TxtMensagem LIKE 'CAD ESTAGIOS'", iCtrl));
        }

        [Fact]
        public void GrupoIncluiAlteraExcluiNoAnelEscolhido()
        {
            Abre(new FrmAneisGrupos());
            Grava("btnAddG", "btnAltG", "Selecione um Grupo!");
            Texto("IDComponente", "GF01"); Texto("cboDomTipo", "GP"); Texto("TVS", "4");
            C<CheckBox>("ckPiscante").Checked = true;
            Clique("btnAltG");
            SemFalha();
            // The expected values are type GP, TVS 4, AIFRA left at 0, and flashing set to 1.
            Assert.Equal("GP|4|0|1", ClasseDmlTests.Valor("SELECT CONCAT_WS('|', c.DomTipo, TVS, AIFRA, DomPiscante) FROM Grupos g JOIN Componentes c ON c.CodComponente = g.CodComponente WHERE CodAnel = @p0 AND IDComponente = 'GF01'", iAnel2));
            Texto("cboDomTipo", "GV");
            Clique("btnAltG");
            Assert.Equal("GV", ClasseDmlTests.Valor("SELECT c.DomTipo FROM Grupos g JOIN Componentes c ON c.CodComponente = g.CodComponente WHERE CodAnel = @p0", iAnel2));
            // The group's TVS is visible to the same check the Assistente runs for ring 2.
            Assert.Equal("sim", cmdBd.Exevalue("PPSelTVSGrupos", iCtrl + ",2"));
            Clique("btnDelG");
            SemFalha();
            Assert.Equal("0", ClasseDmlTests.Valor("SELECT COUNT(*) FROM Grupos WHERE CodAnel = @p0", iAnel2));
        }

        [Fact]
        public void EstagioGrupoIncluiAlteraExclui()
        {
            ClasseDmlTests.Valor("INSERT INTO Estagios (CodAnel, IDEstagio) VALUES (@p0, 'ES01'), (@p0, 'ES02')", iAnel2);
            ClasseDmlTests.Valor("INSERT INTO Grupos (CodAnel, CodComponente, IDComponente) VALUES (@p0, 1, 'GF01')", iAnel2);
            Abre(new FrmEstagiosGrupos());
            Grava("btnAddEG", "btnAltEG", "Selecione Estágio!");
            C<ComboBox>("cboEstagio").SelectedIndex = 1;
            // Setting -1 first makes the change to 0 raise SelectedIndexChanged even if the index
            // was already 0.
            C<ComboBox>("cboGrupo").SelectedIndex = -1;
            C<ComboBox>("cboGrupo").SelectedIndex = 0;
            Clique("btnAltEG");
            SemFalha();
            string sSql = "SELECT CONCAT_WS('|', e.IDEstagio, g.IDComponente) FROM EstagioGrupos eg JOIN Estagios e ON e.CodEstagio = eg.CodEstagio JOIN Grupos g ON g.CodGrupo = eg.CodGrupo WHERE e.CodAnel = @p0";
            Assert.Equal("ES02|GF01", ClasseDmlTests.Valor(sSql, iAnel2));
            C<ComboBox>("cboEstagio").SelectedIndex = 0;
            Clique("btnAltEG");
            Assert.Equal("ES01|GF01", ClasseDmlTests.Valor(sSql, iAnel2));
            Clique("btnDelEG");
            SemFalha();
            Assert.Equal("", ClasseDmlTests.Valor(sSql, iAnel2));
        }

        // A new row refused and dropped, then a ring of fewer rows: the screen goes on, and a picked item
        // that the drop-down already showed is taken.
        [Fact]
        public void EstagioGrupoDescartadoETrocaDeAnel()
        {
            // In ring 1, ES01 links to GF01 and GF02. In ring 2, ES01 links only to GF03, which
            // leaves GF04 free to pick.
            ClasseDmlTests.Valor("INSERT INTO Estagios (CodAnel, IDEstagio) VALUES (@p0, 'ES01'), (@p1, 'ES01');" +
                "INSERT INTO Grupos (CodAnel, CodComponente, IDComponente) VALUES (@p0, 1, 'GF01'), (@p0, 1, 'GF02'), (@p1, 1, 'GF03'), (@p1, 1, 'GF04');" +
                "INSERT INTO EstagioGrupos (CodEstagio, CodGrupo) SELECT CodEstagio, CodGrupo FROM Estagios JOIN Grupos USING (CodAnel) WHERE CodAnel IN (@p0, @p1) AND IDComponente <> 'GF04'", iAnel1, iAnel2);
            Abre(new FrmEstagiosGrupos(), false);
            Grava("btnAddEG", "btnAltEG", "Selecione Estágio!");
            // The refused new row is discarded before switching to the ring with fewer rows.
            Clique("btnDelEG");
            C<BindingSource>("bdsAneis").Position = 1;
            Application.DoEvents();
            Clique("btnAddEG");
            // the stage the list already shows is picked: the index stays, the selection is committed
            C<ComboBox>("cboEstagio").SelectedIndex = 0;
            // The index does not change here, so no event fires; the handler is called directly to
            // commit the choice.
            InicioTests.Clica(frm, "Campo_Changed", C<ComboBox>("cboEstagio"), EventArgs.Empty);
            C<ComboBox>("cboGrupo").SelectedIndex = 1;
            Clique("btnAltEG");
            SemFalha();
            // GF04 must now be linked alongside GF03 in ring 2.
            Assert.Equal("GF03,GF04", ClasseDmlTests.Valor("SELECT GROUP_CONCAT(IDComponente ORDER BY IDComponente) FROM EstagioGrupos JOIN Grupos USING (CodGrupo) WHERE CodAnel = @p0", iAnel2));
        }

        // From the second row of ring 1, ring 2 of one row: its row is current (Mono kept the position past it)
        [Theory]
        [InlineData(typeof(FrmAneisEstagios), "bdsEstagios", "lblCodEstagio")]
        [InlineData(typeof(FrmAneisGrupos), "bdsGrupos", "lblCodGrupo")]
        public void TrocaDeAnelDaSegundaLinhaParaAnelDeUmaLinha(Type tipo, string sBds, string sCod)
        {
            // Ring 1 gets two stages and two groups, while ring 2 gets one of each.
            ClasseDmlTests.Valor("INSERT INTO Estagios (CodAnel, IDEstagio) VALUES (@p0, 'ES01'), (@p0, 'ES02'), (@p1, 'ES01');" +
                "INSERT INTO Grupos (CodAnel, CodComponente, IDComponente) VALUES (@p0, 1, 'GF01'), (@p0, 1, 'GF02'), (@p1, 1, 'GF03')", iAnel1, iAnel2);
            Abre((Form)Activator.CreateInstance(tipo), false);
            C<BindingSource>(sBds).Position = 1;
            C<BindingSource>("bdsAneis").Position = 1;
            Application.DoEvents();
            Assert.Equal(1, C<BindingSource>(sBds).Count);
            // Substring(3) drops "lbl", which gives the key column, CodEstagio or CodGrupo. The
            // label must show the current row's key.
            Assert.Equal(((System.Data.DataRowView)C<BindingSource>(sBds).Current)[sCod.Substring(3)].ToString(), C<Label>(sCod).Text);
        }

        [Fact]
        public void GeraisAbreCadaCadastroDoControlador()
        {
            Abre(new FrmAneisEstagiosG(), false);
            TabControl tab = C<TabControl>("tabCadastros");
            foreach (TabPage tp in tab.TabPages)
            {
                tab.SelectedTab = tp;
                Application.DoEvents();
                // Each tab hosts an embedded form as its first control.
                Form f = (Form)tp.Controls[0];
                Assert.Equal(iCtrl.ToString(), InicioTests.Campo<Label>(f, "lblId").Text);
                // Every embedded form must get this controller's key and list both of its rings.
                Assert.Equal(2, InicioTests.Campo<BindingSource>(f, "bdsAneis").Count);
            }
        }
    }
}
