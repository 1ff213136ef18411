/*
 * Builds one controller with ring AN01, three stages and three groups, and links the stages to the
 * groups as the class summary describes. Each test opens an editing form with cmdBd injected by
 * reflection and lblId set to the controller key. It edits the bound rows, clicks the form's save
 * handler and reads the Assistente check procedure through Checa. A timer confirms any FrmAviso
 * and records its text, so an empty lMsgs means no dialog was raised.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace ProgramadorBBB.Tests
{
    /// <summary>
    /// Green conflicts, forbidden transitions and intergreens: each screen saves through its own
    /// handler and the Assistente's check on that data turns between não and sim.
    /// Ring AN01: ES01 greens GF01 (vehicle) and GF03 (pedestrian), ES02 and ES03 green GF02.
    /// </summary>
    public class ConflitosTests : IDisposable
    {
        readonly ClassDados.ClasseDml cmdBd = new ClassDados.ClasseDml { sqlConnectionString = ClasseDmlTests.sConn };
        readonly List<string> lMsgs = new List<string>();
        /// <summary>
        /// With System.Windows.Forms imported and System.Threading not imported, Timer here is the
        /// WinForms one. Its ticks run on the UI thread while DoEvents or a modal loop pumps
        /// messages.
        /// </summary>
        readonly Timer tmr = new Timer { Interval = 50 };
        readonly List<Form> lForms = new List<Form>();
        readonly int iCtrl, iAnel;

        public ConflitosTests()
        {
            cmdBd.abreConn();
            // A message dialog would block the test: it is answered and its text kept.
            tmr.Tick += (s, e) =>
            {
                // Returns right after one click so the loop never continues over a collection that
                // the click just changed.
                foreach (Form f in Application.OpenForms)
                    if (f is Messagens.FrmAviso a && a.Visible)
                    {
                        // Records the dialog title and the text of its first control.
                        lMsgs.Add(a.Text + ": " + a.Controls[0].Text);
                        ((Button)a.Controls["btnSim"]).PerformClick();
                        return;
                    }
            };
            tmr.Start();
            // The name is "TCF" plus 10 hex characters. Ins returns the new key.
            iCtrl = ClasseDmlTests.Ins("INSERT INTO Controladores (NomControlador) VALUES (@p0)", "TCF" + Guid.NewGuid().ToString("N").Substring(0, 10));
            iAnel = ClasseDmlTests.Ins("INSERT INTO Aneis (CodControlador, IDAnel) VALUES (@p0, 'AN01')", iCtrl);
            int[] est = new int[3];
            // est[0], est[1] and est[2] hold the keys of ES01, ES02 and ES03.
            for (int i = 0; i < 3; i++)
                est[i] = ClasseDmlTests.Ins("INSERT INTO Estagios (CodAnel, IDEstagio, TMPE) VALUES (@p0, @p1, 10)", iAnel, "ES0" + (i + 1));
            // GF01 and GF02 use CodComponente 1 and GF03 uses 2. Each group has TVS 5.
            int gf1 = ClasseDmlTests.Ins("INSERT INTO Grupos (CodAnel, CodComponente, IDComponente, TVS) VALUES (@p0, 1, 'GF01', 5)", iAnel);
            int gf2 = ClasseDmlTests.Ins("INSERT INTO Grupos (CodAnel, CodComponente, IDComponente, TVS) VALUES (@p0, 1, 'GF02', 5)", iAnel);
            int gf3 = ClasseDmlTests.Ins("INSERT INTO Grupos (CodAnel, CodComponente, IDComponente, TVS) VALUES (@p0, 2, 'GF03', 5)", iAnel);
            // Each pair links a stage key to a group key: ES01 to GF01 and GF03, and ES02 and ES03
            // to GF02.
            foreach (int[] eg in new[] { new[] { est[0], gf1 }, new[] { est[0], gf3 }, new[] { est[1], gf2 }, new[] { est[2], gf2 } })
                ClasseDmlTests.Ins("INSERT INTO EstagioGrupos (CodEstagio, CodGrupo) VALUES (@p0, @p1)", eg[0], eg[1]);
        }

        public void Dispose()
        {
            tmr.Dispose();
            foreach (Form f in lForms) f.Dispose();
            cmdBd.fechaConn();
        }

        /// <summary>
        /// Every form used here has a public cmdBd field, set by reflection because T is generic.
        /// cmdBd and lblId are set before Show, and DoEvents follows so the form's loading runs
        /// before the test reads its bindings.
        /// </summary>
        T Abre<T>(T f) where T : Form
        {
            lForms.Add(f);
            f.GetType().GetField("cmdBd").SetValue(f, cmdBd);
            InicioTests.Campo<Label>(f, "lblId").Text = iCtrl.ToString();
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// Yields the rows lazily, so each enumeration reads the BindingSource's current list,
        /// including rows reloaded after a save.
        /// </summary>
        static IEnumerable<DataRowView> Linhas(Form f, string sBds)
        {
            foreach (DataRowView lin in InicioTests.Campo<BindingSource>(f, sBds).List) yield return lin;
        }

        /// <summary>
        /// For controller 57 and ring "0" the parameter string is "57,0". The procedure answers
        /// "sim" or "não".
        /// </summary>
        string Checa(string sProc, string sAnel) => cmdBd.Exevalue(sProc, iCtrl + "," + sAnel);

        [Fact]
        public void ConflitoEntreGruposDoMesmoEstagioBloqueiaAteSerDesmarcado()
        {
            Assert.Equal("sim", Checa("PPSelConflitoVerdeCk", "0"));
            var frm = Abre(new FrmConflitoVerde());
            // One row and one column per group of the controller.
            Assert.Equal(new[] { "GF01", "GF02", "GF03" }, new List<DataRowView>(Linhas(frm, "bdsConflito")).ConvertAll(l => l["GFXX"].ToString()));
            // Marks the GF01 row's GF03 cell, which is a conflict between two groups both green in
            // ES01.
            foreach (DataRowView lin in Linhas(frm, "bdsConflito"))
                if (lin["GFXX"].ToString() == "GF01") lin["GF03"] = true;
            InicioTests.Clica(frm, "btnAltC_Click");
            Assert.Empty(lMsgs);
            // GF01 and GF03 are both green in ES01.
            Assert.Equal("não", Checa("PPSelConflitoVerdeCk", "0"));
            // Reads the saved matrix back. The GF01 row has GF03 set and GF02 clear.
            DataRow cv = cmdBd.Excsel("PPSelConflitoVerdePG", iCtrl.ToString()).Tables[0].Select("GFXX = 'GF01'")[0];
            Assert.True((bool)cv["GF03"]);
            Assert.False((bool)cv["GF02"]);
            foreach (DataRowView lin in Linhas(frm, "bdsConflito"))
                if (lin["GFXX"].ToString() == "GF01") { Assert.True((bool)lin["GF03"]); lin["GF03"] = false; }
            InicioTests.Clica(frm, "btnAltC_Click");
            Assert.Equal("sim", Checa("PPSelConflitoVerdeCk", "0"));
        }

        [Fact]
        public void TransicaoProibidaPedeEstagioAlternativo()
        {
            var frm = Abre(new FrmTransicoesProibidas());
            // Three stages give 3 × 2 = 6 ordered origin-to-destination pairs.
            Assert.Equal(6, new List<DataRowView>(Linhas(frm, "bdsTransicao")).Count);
            foreach (DataRowView lin in Linhas(frm, "bdsTransicao"))
                if (lin["IDEstagioO"].ToString() == "ES01" && lin["IDEstagioD"].ToString() == "ES02") lin["DomProibida"] = true;
            InicioTests.Clica(frm, "btnAltT_Click");
            // A forbidden transition without an alternative stage makes the check answer "não".
            Assert.Equal("não", Checa("PPSelEstagioAlternativo", "1"));
            foreach (DataRowView lin in Linhas(frm, "bdsTransicao"))
                if (lin["IDEstagioO"].ToString() == "ES01" && lin["IDEstagioD"].ToString() == "ES02")
                {
                    Assert.True((bool)lin["DomProibida"]);
                    lin["IDEstagioA"] = "ES03";
                }
            InicioTests.Clica(frm, "btnAltT_Click");
            Assert.Empty(lMsgs);
            Assert.Equal("sim", Checa("PPSelEstagioAlternativo", "1"));
            DataTable ea = cmdBd.Excsel("PPSelEstaAlternativoPG", iCtrl.ToString()).Tables[0];
            // The row's fields in order are ring, origin, destination and alternative.
            Assert.Equal("AN01 ES01 ES02 ES03", string.Join(" ", ea.Rows[0].ItemArray));
            // Allowed again, the transition keeps no alternative.
            foreach (DataRowView lin in Linhas(frm, "bdsTransicao"))
                if (lin["IDEstagioO"].ToString() == "ES01" && lin["IDEstagioD"].ToString() == "ES02") lin["DomProibida"] = false;
            InicioTests.Clica(frm, "btnAltT_Click");
            // Allowing the transition again removes its alternative row.
            Assert.Equal(0, cmdBd.Excsel("PPSelEstaAlternativoPG", iCtrl.ToString()).Tables[0].Rows.Count);
            Assert.Equal("sim", Checa("PPSelEstagioAlternativo", "1"));
        }

        [Fact]
        public void EntreverdesVeicularesEPedestresCompletamATabela()
        {
            Assert.Equal("não", Checa("PPSelEntVdGrupos", "1"));
            foreach (string sTipo in new[] { "GV", "GP" })
            {
                // Each type gets a fresh form with its own sDomTipo.
                var frm = new FrmEntreverdesVP { sDomTipo = sTipo };
                Abre(frm);
                var lin = new List<DataRowView>(Linhas(frm, "bdsEntreVerdes"));
                // GF01 (GV) and GF03 (GP) lose the green from ES01 to ES02 and to ES03; GF02 from ES02 and ES03 to ES01.
                Assert.Equal(sTipo == "GV" ? 4 : 2, lin.Count);
                foreach (DataRowView l in lin) { l["TAmarelo"] = 3; l["TVermelhoL"] = 2; }
                InicioTests.Clica(frm, "btnAltV_Click");
                // After the GV rows alone the table is still incomplete. Only after the GP rows
                // are also saved does the check answer "sim".
                Assert.Equal(sTipo == "GV" ? "não" : "sim", Checa("PPSelEntVdGrupos", "1"));
                Assert.All(Linhas(frm, "bdsEntreVerdes"), l => Assert.Equal("3", l["TAmarelo"].ToString()));
            }
            Assert.Empty(lMsgs);
        }
    }
}
