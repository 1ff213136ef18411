/*
 * Drives the WinForms screens for plans, events, detectors and detector groups against a live
 * database. The constructor opens the shared connection, starts a timer that answers dialogs, and
 * inserts a fresh controller with two rings. Each test then inserts its own rows, opens one form
 * through Abre, fills fields, invokes click handlers through Clique and reads the results back
 * with SQL. Every dialog shown is recorded in lMsgs, which SemFalha scans after each save. Dispose
 * stops the timer, disposes the open form and closes the connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ProgramadorBBB.Tests
{
    /// <summary>
    /// Plans, timetable and detector screens: each saves through its own handler on a controller
    /// with two rings, and the row is read back from the database.
    /// </summary>
    public class PlanosTests : IDisposable
    {
        /// <summary>
        /// One connection, opened in the constructor, is handed to every form by Abre, so the
        /// screen and the test queries work against the same database.
        /// </summary>
        readonly ClassDados.ClasseDml cmdBd = new ClassDados.ClasseDml { sqlConnectionString = ClasseDmlTests.sConn };
        readonly List<string> lMsgs = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, including inside the message loop that a
        /// modal dialog runs, so it can close dialogs that would otherwise block a click handler.
        /// </summary>
        readonly Timer tmr = new Timer { Interval = 50 };
        Form frm;
        int iCtrl, iAnel1, iAnel2;

        public PlanosTests()
        {
            cmdBd.abreConn();
            // Answers every message dialog with Sim/OK and keeps its text; any other window (a
            // MessageBox of an error) is closed and kept too.
            tmr.Tick += (s, e) =>
            {
                // The open forms are copied first because clicking or closing one changes
                // Application.OpenForms while it is being enumerated.
                foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
                    if (f is Messagens.FrmAviso a && a.Visible)
                    {
                        // The first control of a FrmAviso holds the message text, so entries read
                        // like "Atenção: Selecione Estágio!".
                        lMsgs.Add(a.Text + ": " + a.Controls[0].Text);
                        ((Button)a.Controls["btnSim"]).PerformClick();
                        // Only one dialog is handled per tick; any later one waits for the next
                        // tick.
                        return;
                    }
                    else if (f != frm && f.Visible && f.Modal)
                    {
                        lMsgs.Add("Erro: " + f.Text);
                        f.Close();
                        return;
                    }
            };
            tmr.Start();
            // A random name keeps this controller apart from those left by earlier runs or by
            // other tests.
            string sNome = "TPL" + Guid.NewGuid().ToString("N").Substring(0, 10);
            iCtrl = ClasseDmlTests.Ins("INSERT INTO Controladores (NomControlador, Localizacao) VALUES (@p0, 'teste')", sNome);
            iAnel1 = ClasseDmlTests.Ins("INSERT INTO Aneis (CodControlador, IDAnel, Localizacao) VALUES (@p0, 'AN01', 'a1')", iCtrl);
            iAnel2 = ClasseDmlTests.Ins("INSERT INTO Aneis (CodControlador, IDAnel, Localizacao) VALUES (@p0, 'AN02', 'a2')", iCtrl);
        }

        public void Dispose()
        {
            tmr.Dispose();
            frm?.Dispose();
            cmdBd.fechaConn();
        }

        T Abre<T>(T f) where T : Form
        {
            // frm is remembered so that the timer skips it and Dispose releases it.
            frm = f;
            // The form's public cmdBd field is replaced by reflection, and lblId gets the
            // controller code. Both happen before Show, so loading uses this connection and this
            // controller.
            f.GetType().GetField("cmdBd").SetValue(f, cmdBd);
            InicioTests.Campo<Label>(f, "lblId").Text = iCtrl.ToString();
            f.Show();
            // DoEvents lets Load and data binding finish before the test touches any controls.
            Application.DoEvents();
            return f;
        }

        T C<T>(string sNome) => InicioTests.Campo<T>(frm, sNome);

        void Clique(string sBotao)
        {
            // The handler is named by appending _Click to the button name, and afterwards pending
            // messages are pumped so that any dialogs it raises get handled.
            InicioTests.Clica(frm, sBotao + "_Click");
            Application.DoEvents();
        }

        // A bound combo keeps its index when a new row blanks its text, so the choice is made from no selection.
        void Escolhe(string sCombo, object oValor)
        {
            ListControl c = C<ListControl>(sCombo);
            c.SelectedIndex = -1;
            c.SelectedValue = oValor;
        }

        void Anel2()
        {
            // Position 1 selects the second ring in bdsAneis, which the tests below expect to be
            // iAnel2.
            C<BindingSource>("bdsAneis").Position = 1;
            Application.DoEvents();
        }

        /// <summary>
        /// Fails on any recorded message whose text does not start with Sucesso or Confirmação,
        /// including every "Erro: " entry from a closed window.
        /// </summary>
        void SemFalha() => Assert.DoesNotContain(lMsgs, m => !m.StartsWith("Sucesso") && !m.StartsWith("Confirmação"));

        [Fact]
        public void PlanoNormalComEstagioEGrupoAtivo()
        {
            int iEst = ClasseDmlTests.Ins("INSERT INTO Estagios (CodAnel, IDEstagio, DPrioritaria, TMPE) VALUES (@p0, 'ES01', 0, 5)", iAnel2);
            int iGrp = ClasseDmlTests.Ins("INSERT INTO Grupos (CodAnel, CodComponente, IDComponente) VALUES (@p0, 1, 'GF01')", iAnel2);
            Abre(new FrmAneisPlanos());
            Anel2();
            Clique("btnAddP");
            C<TextBox>("txtIDPlano").Text = "PN05"; C<ComboBox>("cboModo").Text = "TFCO";
            C<TextBox>("txtNumCiclo").Text = "60"; C<TextBox>("txtNumDefasagem").Text = "5"; C<ComboBox>("cboTbEntreVerdes").Text = "2";
            Clique("btnAltP");
            SemFalha();
            // CONCAT_WS joins the saved columns, so one string checks mode, cycle, offset and
            // intergreen table together.
            Assert.Equal("TFCO|60|5|2", ClasseDmlTests.Valor("SELECT CONCAT_WS('|', DomModo, NumCiclo, NumDefasagem, TbEntreVerdes) FROM Planos WHERE CodAnel = @p0 AND IDPlano = 'PN05'", iAnel2));

            Clique("btnAddPE");
            Escolhe("CboEstagio", iEst);
            C<TextBox>("txtTempoVD").Text = "25"; C<TextBox>("txtTempoETV").Text = "3";
            C<CheckBox>("ckDispensavel").Checked = true; C<ComboBox>("cboEstagioAlter").Text = "A";
            Clique("btnAltPE");
            SemFalha();
            // NumSeq is 1 because this is the plan's first stage, and the ticked Dispensável box
            // is stored as 1.
            Assert.Equal("1|25|3|1|A", ClasseDmlTests.Valor("SELECT CONCAT_WS('|', NumSeq, TempoVD, TempoETV, DomDispensavel, DomEstagioAlter) FROM PlanoEstagio pe JOIN Planos p ON p.CodPlano = pe.CodPlano WHERE p.CodAnel = @p0 AND pe.CodEstagio = @p1", iAnel2, iEst));
            // The Assistente's checks of ring 2 see the plan, and a cycle of 60 s that the 28 s stage does not fill.
            Assert.Equal("1", cmdBd.Exevalue("PPSelQtPlanos", iCtrl + ",2"));
            Assert.Equal("não", cmdBd.Exevalue("PPSelPlanosEstagiosTempo", iCtrl + ",2"));

            C<CheckBox>("ckAtivo").Checked = true;
            Clique("btnAltG");
            SemFalha();
            Assert.Equal("True", ClasseDmlTests.Valor("SELECT DomAtivo FROM PlanoGrupos pg JOIN Planos p ON p.CodPlano = pg.CodPlano WHERE p.CodAnel = @p0 AND pg.CodGrupo = @p1", iAnel2, iGrp));
            // The box is still checked after the save, so the screen keeps showing the stored
            // value.
            Assert.True(C<CheckBox>("ckAtivo").Checked);
        }

        [Fact]
        public void PlanoEspecialSoAceitaOsEspeciais()
        {
            Abre(new FrmAneisPlanosEspecial());
            Clique("btnAddP");
            C<TextBox>("txtIDPlano").Text = "PN05"; C<ComboBox>("cboModo").Text = "TFIS"; C<TextBox>("txtNumCiclo").Text = "40";
            Clique("btnAltP");
            // PN05 is refused on this screen, while PN97 below is saved; with no call to Anel2 it
            // goes to the first ring.
            Assert.Contains("Atenção: Plano Inválido!", lMsgs);
            C<TextBox>("txtIDPlano").Text = "PN97";
            Clique("btnAltP");
            Assert.Equal("TFIS|40", ClasseDmlTests.Valor("SELECT CONCAT_WS('|', DomModo, NumCiclo) FROM Planos WHERE CodAnel = @p0 AND IDPlano = 'PN97'", iAnel1));
        }

        /// <summary>
        /// Inserts plan PN01 on ring 2 and creates one event for it on the events screen; the
        /// special-date box is set before the row is added, and the plan code is returned for the
        /// caller's checks.
        /// </summary>
        int Evento(bool bDataEspecial, DateTime dData, params string[] sDias)
        {
            int iPlano = ClasseDmlTests.Ins("INSERT INTO Planos (CodAnel, IDPlano, DomModo, NumCiclo, NumDefasagem, TbEntreVerdes) VALUES (@p0, 'PN01', 'TFIS', 60, 0, 1)", iAnel2);
            Abre(new FrmAneisEventos());
            Anel2();
            C<CheckBox>("ckDatasEspecial").Checked = bDataEspecial;
            Clique("btnAddE");
            Escolhe("cboPlanos", iPlano);
            C<MaskedTextBox>("HorInicio").Text = "06:30:00";
            C<DateTimePicker>("datEvento").Value = dData;
            // Day boxes are named ck2a, ck6a and so on; in DiaSemana ck2a fills the first position
            // and ck6a the fifth, giving "S___S__".
            foreach (string s in sDias) C<CheckBox>(s).Checked = true;
            Clique("btnAltE");
            SemFalha();
            return iPlano;
        }

        [Fact]
        public void TabelaHorariaGravaNoAnelEscolhido()
        {
            int iPlano = Evento(false, DateTime.Today, "ck2a", "ck6a");
            // The join through Aneis finds the event by controller, so the check also proves it
            // landed on ring 2 and not on ring 1.
            Assert.Equal(iAnel2 + "|S___S__|06:30:00|" + iPlano, ClasseDmlTests.Valor("SELECT CONCAT_WS('|', e.CodAnel, DiaSemana, HorInicio, CodPlano) FROM Eventos e JOIN Aneis a ON a.CodAnel = e.CodAnel WHERE a.CodControlador = @p0", iCtrl));
            Assert.Equal(1, C<BindingSource>("bdsEventos").Count);
        }

        [Fact]
        public void DataEspecialMarcaODiaDaSemanaDaData()
        {
            // 2026-12-19 is a Saturday: the day ticked by hand (Monday) gives way to it.
            Evento(true, new DateTime(2026, 12, 19), "ck2a");
            Assert.Equal("_____S_|2026-12-19", ClasseDmlTests.Valor("SELECT CONCAT_WS('|', DiaSemana, DATE(DatEvento)) FROM Eventos WHERE CodAnel = @p0", iAnel2));
        }

        [Fact]
        public void DetetorGravaEExclui()
        {
            // Any DV component will do; the test needs only its code.
            int iComp = Convert.ToInt32(ClasseDmlTests.Valor("SELECT CodComponente FROM Componentes WHERE DomTipo = 'DV' LIMIT 1"));
            int iEst = ClasseDmlTests.Ins("INSERT INTO Estagios (CodAnel, IDEstagio, DPrioritaria, TMPE) VALUES (@p0, 'ES01', 1, 5)", iAnel1);
            Abre(new FrmAneisDetetores());
            Clique("btnAddD");
            Escolhe("cboComponente", iComp);
            Escolhe("CboEstagio", iEst);
            C<CheckBox>("ckFalha").Checked = true;
            C<TextBox>("NumTempoFalhaSim").Text = "15"; C<TextBox>("NumTempoFalhaNao").Text = "3";
            Clique("btnAltD");
            SemFalha();
            // IDDetetor DT01 is filled in by the screen, since the test never types it.
            Assert.Equal("DT01|" + iComp + "|1|15|3", ClasseDmlTests.Valor("SELECT CONCAT_WS('|', IDDetetor, CodComponente, DomFalha, NumTempoFalhaSim, NumTempoFalhaNao) FROM Detetores WHERE CodAnel = @p0", iAnel1));
            Clique("btnDeD");
            SemFalha();
            // After the delete the ring has no detectors left.
            Assert.Equal("0", ClasseDmlTests.Valor("SELECT COUNT(*) FROM Detetores WHERE CodAnel = @p0", iAnel1));
        }

        [Fact]
        public void GrupoDetetoresComDetetor()
        {
            int iEst = ClasseDmlTests.Ins("INSERT INTO Estagios (CodAnel, IDEstagio, DPrioritaria, TMPE) VALUES (@p0, 'ES01', 1, 5)", iAnel1);
            int iDet = ClasseDmlTests.Ins("INSERT INTO Detetores (CodAnel, IDDetetor, CodComponente, CodEstagio) VALUES (@p0, 'DT01', 3, @p1)", iAnel1, iEst);
            Abre(new FrmAneisDetetoresGrupos());
            Clique("btnAddGD");
            C<TextBox>("txtPesoGD").Text = "2";
            // Saving with no stage chosen asks for one.
            C<ListControl>("CboEstagio").SelectedIndex = -1;
            Clique("btnAltGD");
            // Exactly one warning is expected; lMsgs is then cleared so that SemFalha does not
            // count it.
            Assert.Equal(new[] { "Atenção: Selecione Estágio!" }, lMsgs);
            lMsgs.Clear();
            Escolhe("CboEstagio", iEst);
            Clique("btnAltGD");
            SemFalha();
            // GD001 is assigned by the screen, and it is stored with the chosen stage and a weight
            // of 2.
            Assert.Equal("GD001|" + iEst + "|2", ClasseDmlTests.Valor("SELECT CONCAT_WS('|', IDGrupoDet, CodEstagio, NumPesoG) FROM GrupoDet WHERE CodAnel = @p0", iAnel1));

            C<ListBox>("lbxDetDisp").SelectedValue = iDet;
            // The value 1,5 is typed with a comma as the decimal separator and must be stored as
            // 1.5.
            C<TextBox>("txtNumHWDet").Text = "1,5"; C<TextBox>("txtPesoDet").Text = "1";
            Clique("btnInsD");
            SemFalha();
            // The comparison returns 1 when the stored NumHW equals 1.5.
            Assert.Equal("1", ClasseDmlTests.Valor("SELECT dg.NumHW = 1.5 FROM DetetoresGrupo dg JOIN GrupoDet g ON g.CodGrupoDet = dg.CodGrupoDet WHERE g.CodAnel = @p0 AND dg.CodDetetor = @p1", iAnel1, iDet));
        }
    }
}
