/*
 * Builds controller programmes in memory with Programacao's chained calls, writes them under
 * .\Xml\<name>\ as FrmExportaDados would, and runs them through ClsRotinaSemaV02 via Rodada or
 * through FrmEmuladorNT. The tests assert on the stage/time pairs, plan names, error texts and
 * per-second group colour strings the engine reports. Rodada's handlers run on the engine's thread
 * and append under lock(this); Espera polls under the same lock and keeps holding it once its
 * condition is met, so the assertions read lists that no longer change. DoisEstagios is the base
 * two-stage programme that each test extends with stages, groups, intergreens or delays.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ClassRotinaSema;
using EmuladoBBB47;
using GrupoFocal;
using Xunit;

namespace ProgramadorBBB.Tests
{
    // The signal engine ClsRotinaSemaV02 run on XML exports written here as FrmExportaDados writes them.
    public class MotorTests
    {
        // A controller folder .\Xml\<name>\ with one file per PPSel...PG procedure.
        internal class Programacao
        {
            /// <summary>
            /// A fresh name per programme keeps each run's Xml folder apart from the others.
            /// </summary>
            public string sNome = "MT" + Guid.NewGuid().ToString("N").Substring(0, 8);
            /// <summary>
            /// Keyed by the full procedure name; Grava writes each table to a file with that name.
            /// </summary>
            public Dictionary<string, DataTable> t = new Dictionary<string, DataTable>();

            /// <summary>
            /// Creates every table the engine reads, with no rows, so a programme always has the
            /// full set of files.
            /// </summary>
            public Programacao()
            {
                Tab("PPSelGruposPG", "IDAnel,IDComponente,DomTipo,DomPiscante,TVS");
                Tab("PPSelEstagiosPG", "IDAnel,IDEstagio,TMPE");
                Tab("PPSelEstagioGruposPG", "IDAnel,IDEstagio,IDComponente,TMPE,DomTipo");
                Tab("PPSelEventosPG", "IDAnel,IDPlano,HorInicio,DiaSemana,DatEvento,CodEvento");
                Tab("PPSelPlanosPG", "IDAnel,IDPlano,DomModo");
                Tab("PPSelPlanoGruposPG", "IDAnel,IDPlano,IDComponente,DomAtivo,TbEntreVerdes");
                // The ":i" suffix makes NumSeq an int column; every other column is a string.
                Tab("PPSelPlanoEstagioPG", "IDAnel,IDPlano,IDEstagio,NumSeq:i,NumCiclo,NumDefasagem,TempoVD,TempoMinVD,TempoIncVD,TempoMaxVD,DomDispensavel,DomEstagioAlter");
                foreach (string s in new[] { "VT1", "VT2", "PT1", "PT2" })
                    Tab("PPSelEntreVerdes" + s + "PG", "IDAnel,IDEstagioO,IDEstagioD,IDComponente,TAmarelo,TVermelhoL");
                // No rows are ever added here, so only an empty file with this column is written.
                Tab("PPSelConflitoVerdePG", "CodControlador");
                Tab("PPSelEstaAlternativoPG", "IDAnel,IDEstagioO,IDEstagioD,IDEstagioA");
                Tab("PPSelDetetoresPG", "IDAnel,IDDetetor");
                Tab("PPSelAtrasoGruposPG", "IDAnel,IDComponente,IDEstagioO,IDEstagioD,NumTempo,DomAntecipar");
            }

            void Tab(string sNome, string sCols)
            {
                DataTable d = new DataTable("Table");
                // "NumSeq:i" becomes a column named NumSeq of type int; a name without the suffix
                // stays as it is, with type string.
                foreach (string c in sCols.Split(','))
                    d.Columns.Add(c.Split(':')[0], c.EndsWith(":i") ? typeof(int) : typeof(string));
                t[sNome] = d;
            }

            /// <summary>
            /// Short table names map to full ones, so Add("Grupos", ...) fills "PPSelGruposPG";
            /// values go in column order. An unknown name throws KeyNotFoundException. Returns this
            /// so calls can be chained.
            /// </summary>
            public Programacao Add(string sTab, params object[] v) { t["PPSel" + sTab + "PG"].Rows.Add(v); return this; }

            // Group GFnn (vehicle) with its stage, intergreen to the next stage (amber, red) and the plan rows.
            public Programacao Grupo(string sAnel, string sGrupo, string sEstagio, int iTVS)
            {
                // Adds the group as a vehicle group ("GV"), not flashing, with iTVS as its TVS.
                Add("Grupos", sAnel, sGrupo, "GV", "False", iTVS.ToString());
                // Links the group to its stage with TMPE "60".
                return Add("EstagioGrupos", sAnel, sEstagio, sGrupo, "60", "GV");
            }

            /// <summary>
            /// Adds the stage to its ring only the first time it is named there, but adds a
            /// plan-stage row on every call: position iSeq, cycle "60", offset "0", green iVerde,
            /// the actuated minimum, extension and maximum, and the dispensable flag.
            /// </summary>
            public Programacao Estagio(string sAnel, string sPlano, string sEstagio, int iSeq, int iVerde, bool bDispensavel = false,
                                       int iMin = 0, int iInc = 0, int iMax = 0)
            {
                if (t["PPSelEstagiosPG"].Select("IDAnel = '" + sAnel + "' and IDEstagio = '" + sEstagio + "'").Length == 0)
                    Add("Estagios", sAnel, sEstagio, "60");
                return Add("PlanoEstagio", sAnel, sPlano, sEstagio, iSeq, "60", "0", iVerde.ToString(), iMin.ToString(), iInc.ToString(),
                           iMax.ToString(), bDispensavel ? "True" : "False", "");
            }

            /// <summary>
            /// Adds the plan with mode sModo and makes each listed group active in it, using
            /// intergreen table iTabela.
            /// </summary>
            public Programacao Plano(string sAnel, string sPlano, string sModo, int iTabela, params string[] aGrupos)
            {
                Add("Planos", sAnel, sPlano, sModo);
                foreach (string g in aGrupos)
                    Add("PlanoGrupos", sAnel, sPlano, g, "True", iTabela.ToString());
                return this;
            }

            public Programacao Evento(string sPlano, string sHora)
            {
                // Events always go to ring AN01, on all seven days and with no date; CodEvento is
                // the row count before adding, so it runs 0, 1, 2 and so on.
                return Add("Eventos", "AN01", sPlano, sHora, "SSSSSSS", "", t["PPSelEventosPG"].Rows.Count.ToString());
            }

            /// <summary>
            /// Writes each table to &lt;current
            /// directory&gt;\Xml\&lt;sNome&gt;\&lt;procedure&gt;.xml and returns the folder. Copy
            /// is needed because a DataTable can belong to only one DataSet; the copy keeps the
            /// tables in t free, so the test can change them and call Grava again.
            /// </summary>
            public string Grava()
            {
                string sPasta = Path.Combine(Environment.CurrentDirectory, "Xml", sNome);
                Directory.CreateDirectory(sPasta);
                foreach (var kv in t)
                {
                    DataSet ds = new DataSet();
                    ds.Tables.Add(kv.Value.Copy());
                    ds.WriteXml(Path.Combine(sPasta, kv.Key + ".xml"), XmlWriteMode.WriteSchema);
                }
                return sPasta;
            }
        }

        // Runs ring 1 of a programme at 10 ms per engine second and records what the engine reports.
        internal class Rodada : IDisposable
        {
            /// <summary>
            /// A ring-1 engine with recording lists; test code reads the lists only while Espera
            /// holds the lock.
            /// </summary>
            public ClsRotinaSemaV02 m = new ClsRotinaSemaV02(1);
            public List<string> estagios = new List<string>(), planos = new List<string>(), erros = new List<string>(), tick = new List<string>();
            public Dictionary<string, UGFocal> gf = new Dictionary<string, UGFocal>();

            public Rodada(Programacao p, Action<ClsRotinaSemaV02> antes = null)
            {
                // The files must exist before carregaBDS2 reads them; the three other engines
                // passed by ref are left null.
                p.Grava();
                m.sNomeControlador = p.sNome;
                ClsRotinaSemaV02 c2 = null, c3 = null, c4 = null;
                Assert.True(m.carregaBDS2(ref c2, ref c3, ref c4));
                m.myAnel = new Panel();
                foreach (DataRow r in p.t["PPSelGruposPG"].Rows)
                {
                    string s = r["IDComponente"].ToString();
                    // The control name is "ugG" plus everything after the first two characters, so
                    // "GF01" gives "ugG01".
                    gf[s] = new UGFocal { Name = "ugG" + s.Substring(2), sIDGrupo = s };
                    m.myGrupos.Add(gf[s]);
                }
                m.iAneis = 1;
                // The engine settings give one ring with no start amber and no start red, run at
                // the speed the class header gives.
                m.iDiv = 100;
                m.iStartAm = 0;
                m.iStartVm = 0;
                m.setObjetos(1);
                // Repeated reports of the same stage and time in a row are kept once, so each
                // entry marks a new stage period, for example "E2/9".
                m.OnEstagio += (s, i, a, d1, d2) => { lock (this) if (estagios.LastOrDefault() != s + "/" + i) estagios.Add(s + "/" + i); };
                m.OnPlano += (s, a) => { lock (this) planos.Add(s); };
                m.OnErro += (s, a) => { lock (this) erros.Add(s); };
                // Each report with i > 0 adds one entry per second: the kind, then every group's
                // colour in id order, for example "EV GF01:010 GF02:001".
                m.OnETV += (i, a) => { lock (this) if (i > 0) tick.Add("EV " + Cores()); };
                m.OnVerde += (i, a) => { lock (this) if (i > 0) tick.Add("VD " + Cores()); };
                // antes runs after the recording handlers are attached and before the engine
                // starts, so it can set demand flags or add handlers of its own.
                antes?.Invoke(m);
                m.bLiberado = true;
                m.iniPrincipal(1);
            }

            string Cores()
            {
                return string.Join(" ", gf.Keys.OrderBy(k => k).Select(k => k + ":" + gf[k].sStatus));
            }

            /// <summary>
            /// Polls every 20 ms for up to 15 s. On timeout it fails with the stages and errors
            /// recorded so far.
            /// </summary>
            public void Espera(Func<bool> bFim)
            {
                DateTime dLimite = DateTime.Now.AddSeconds(15);
                while (DateTime.Now < dLimite)
                {
                    // on success the lists stay locked until Dispose: the engine's thread must not add while the test reads them
                    Monitor.Enter(this);
                    // Returns while still holding the lock.
                    if (bFim()) return;
                    // Releases the lock between polls so the engine can keep appending.
                    Monitor.Exit(this);
                    Thread.Sleep(20);
                }
                Assert.Fail("Tempo esgotado: " + string.Join(" ", estagios) + " | " + string.Join(" ", erros));
            }

            public void Dispose()
            {
                // The lock is held only if Espera succeeded on this thread, so it is released only
                // in that case, before the engine is disposed.
                if (Monitor.IsEntered(this)) Monitor.Exit(this);
                m.Dispose();
            }
        }

        // Two stages, each with one vehicle group; E1 -> E2 clears GF01 with 3 s amber + 2 s red, E2 -> E1 clears GF02 with 3 + 1.
        internal static Programacao DoisEstagios(string sModo = "TFIS", int iTabela = 1)
        {
            // No plan stages yet: each test adds its own Estagio rows. Plan PN01 runs in sModo
            // with intergreen table iTabela, and its event at 00:00:00 makes it the plan in force
            // all day.
            return new Programacao()
                .Grupo("AN01", "GF01", "E1", 3).Grupo("AN01", "GF02", "E2", 3)
                .Add("EntreVerdesVT1", "AN01", "E1", "E2", "GF01", "3", "2")
                .Add("EntreVerdesVT1", "AN01", "E2", "E1", "GF02", "3", "1")
                .Plano("AN01", "PN01", sModo, iTabela, "GF01", "GF02")
                .Evento("PN01", "00:00:00");
        }

        /// <summary>
        /// Each reported time is the intergreen into the stage plus its green: E2/9 = GF01's 3 s
        /// amber + 2 s red + 4 s green, and E1/10 = 3 + 1 + 6. The first E1 has no intergreen
        /// before it, so it shows only its 6.
        /// </summary>
        [Fact]
        public void PlanoExecutaEstagiosComVerdeAmareloEVermelhoProgramados()
        {
            Programacao p = DoisEstagios().Estagio("AN01", "PN01", "E1", 1, 6).Estagio("AN01", "PN01", "E2", 2, 4);
            using (Rodada r = new Rodada(p))
            {
                r.Espera(() => r.estagios.Count >= 4);
                Assert.Equal(new[] { "E1/6", "E2/9", "E1/10", "E2/9" }, r.estagios.Take(4));
                // The tick slice starts at GF01's first amber second and expects 3 amber, 2 red,
                // then 4 seconds of GF02 green before GF02's amber.
                int i = r.tick.IndexOf("EV GF01:010 GF02:001");
                Assert.Equal(new[] { "EV GF01:010 GF02:001", "EV GF01:010 GF02:001", "EV GF01:010 GF02:001",
                                     "EV GF01:001 GF02:001", "EV GF01:001 GF02:001",
                                     "VD GF01:001 GF02:100", "VD GF01:001 GF02:100", "VD GF01:001 GF02:100", "VD GF01:001 GF02:100",
                                     "EV GF01:001 GF02:010" }, r.tick.Skip(i).Take(10));
                // Warnings are allowed; only reports starting with "Erro" fail the test.
                Assert.DoesNotContain(r.erros, e => e.StartsWith("Erro"));
            }
        }

        /// <summary>
        /// PN02's event is set about 3 s ahead. The switch must be reported within a second after
        /// it, with the stage times moving from PN01's values (6, 4) to PN02's (12, 8).
        /// </summary>
        [Fact]
        public void PlanoMudaNaHoraDoEvento()
        {
            DateTime dEvento = DateTime.Today.Add(DateTime.Now.AddSeconds(3).TimeOfDay);
            // Cuts the event time to whole seconds, because the event is stored as HH:mm:ss.
            dEvento = dEvento.AddTicks(-(dEvento.Ticks % TimeSpan.TicksPerSecond));
            DateTime dTroca = DateTime.MinValue;
            Programacao p = DoisEstagios().Estagio("AN01", "PN01", "E1", 1, 6).Estagio("AN01", "PN01", "E2", 2, 4)
                .Plano("AN01", "PN02", "TFIS", 1, "GF01", "GF02").Estagio("AN01", "PN02", "E1", 1, 12).Estagio("AN01", "PN02", "E2", 2, 8)
                .Evento("PN02", dEvento.ToString("HH:mm:ss"));
            using (Rodada r = new Rodada(p, m => m.OnPlano += (s, a) => { if (s.StartsWith("PN02") && dTroca == DateTime.MinValue) dTroca = DateTime.Now; }))
            {
                // E1/16 = PN02's 12 s green + the E2 to E1 intergreen of 3 + 1, so it can only
                // appear after the switch.
                r.Espera(() => r.estagios.Contains("E1/16"));
                // Each plan is reported twice, with "999" and then its mode; Distinct keeps the
                // order of first appearance.
                Assert.Equal(new[] { "PN01/999", "PN01/TFIS", "PN02/999", "PN02/TFIS" }, r.planos.Distinct());
                Assert.InRange((dTroca - dEvento).TotalSeconds, 0, 1);
                // Stages run with PN01's times up to the change and with PN02's after it.
                int k = r.estagios.FindIndex(s => s == "E1/12" || s == "E1/16");
                Assert.All(r.estagios.Take(k), s => Assert.Contains(s, new[] { "E1/6", "E2/9", "E1/10" }));
                Assert.All(r.estagios.Skip(k), s => Assert.Contains(s, new[] { "E1/12", "E2/13", "E1/16" }));
            }
        }

        /// <summary>
        /// Under table 2 the E1 to E2 intergreen is the longer of GF01's 2 + 1 = 3 s and GF05's 4 +
        /// 2 = 6 s, so E2/10 = 6 + 4. GF01 stays green 3 s and clears in the last 3 s: amber in
        /// seconds 4 and 5, red in second 6.
        /// </summary>
        [Fact]
        public void EntreverdeEhOMaiorDosGruposNaTabelaDoPlano()
        {
            // The plan uses table 2; GF03 goes on with green while GF01 (3 s) and GF05 (6 s) clear.
            Programacao p = DoisEstagios(iTabela: 2).Grupo("AN01", "GF05", "E1", 3)
                .Add("PlanoGrupos", "AN01", "PN01", "GF05", "True", "2")
                .Add("EntreVerdesVT2", "AN01", "E1", "E2", "GF01", "2", "1")
                .Add("EntreVerdesVT2", "AN01", "E1", "E2", "GF05", "4", "2")
                .Add("EntreVerdesVT2", "AN01", "E2", "E1", "GF02", "3", "1")
                .Estagio("AN01", "PN01", "E1", 1, 6).Estagio("AN01", "PN01", "E2", 2, 4);
            using (Rodada r = new Rodada(p))
            {
                r.Espera(() => r.estagios.Count >= 3);
                Assert.Equal(new[] { "E1/6", "E2/10", "E1/10" }, r.estagios.Take(3));
                // The first EV entry is the start of the first E1 to E2 intergreen.
                int i = r.tick.FindIndex(s => s.StartsWith("EV"));
                Assert.Equal(new[] { "EV GF01:100 GF02:001 GF05:010", "EV GF01:100 GF02:001 GF05:010", "EV GF01:100 GF02:001 GF05:010",
                                     "EV GF01:010 GF02:001 GF05:010", "EV GF01:010 GF02:001 GF05:001", "EV GF01:001 GF02:001 GF05:001" },
                             r.tick.Skip(i).Take(6));
            }
        }

        /// <summary>
        /// E2's programmed 2 s green is below GF02's TVS of 5, so it is raised to 5. E2 first shows
        /// 7 (5 s intergreen + 2 s), then 10 (5 + 5); the warning names both values, and GF02 stays
        /// green for 5 ticks.
        /// </summary>
        [Fact]
        public void VerdeMenorQueOTVSEhAumentado()
        {
            Programacao p = DoisEstagios().Estagio("AN01", "PN01", "E1", 1, 6).Estagio("AN01", "PN01", "E2", 2, 2);
            // Row 1 is GF02, because DoisEstagios adds GF01 first.
            p.t["PPSelGruposPG"].Rows[1]["TVS"] = "5";
            using (Rodada r = new Rodada(p))
            {
                r.Espera(() => r.estagios.Count >= 3);
                Assert.Equal(new[] { "E1/6", "E2/7", "E2/10", "E1/10" }, r.estagios.Take(4));
                Assert.Contains("Aviso - Tempo Susbstituido: 2 = TVS: 5", r.erros);
                Assert.Equal(5, r.tick.SkipWhile(s => !s.EndsWith("GF02:100")).TakeWhile(s => s.EndsWith("GF02:100")).Count());
            }
        }

        /// <summary>
        /// Actuated plan with no fixed green: E1 has minimum 3, extension 5, maximum 6; E2 has
        /// minimum 3, extension 2, maximum 8. E2/8 = 5 s intergreen + 3 s minimum, E1/7 = 4 + 3,
        /// and E1/10 = 4 + 6.
        /// </summary>
        [Fact]
        public void DemandaEstendeVerdeAtuadoAteOMaximo()
        {
            Programacao p = DoisEstagios("ATUA").Estagio("AN01", "PN01", "E1", 1, 0, false, 3, 5, 6).Estagio("AN01", "PN01", "E2", 2, 0, false, 3, 2, 8);
            using (Rodada r = new Rodada(p, m => m.OnEstagio += (s, i, a, d1, d2) =>
            {
                // Demand is raised again each time E1 is reported, so every E1 gets extended,
                // while E2 never gets demand.
                if (s == "E1") { m.sEstagioPrioL1 = "E1"; m.bDemandaGL1 = true; }
            }))
            {
                r.Espera(() => r.estagios.Count >= 5);
                // E1: minimum 3 s + one extension of 5 s, cut at the maximum 6 s; E2 without demand keeps its minimum.
                Assert.Equal(new[] { "E1/3", "E1/6", "E2/8", "E1/7", "E1/10" }, r.estagios.Take(5));
            }
        }

        /// <summary>
        /// E2 is dispensable and gets the one-time pedestrian demand set before the start. Traced:
        /// E2/9 = 5 + 4, E3/9 = E2 to E3's 3 + 1 + 5, E1/9 = E3 to E1's 2 + 1 + 6, then E3/10 = E1
        /// to E3's 3 + 2 + 5, with E2 skipped.
        /// </summary>
        [Fact]
        public void EstagioDispensavelSoRodaComDemanda()
        {
            Programacao p = DoisEstagios().Grupo("AN01", "GF03", "E3", 3)
                .Add("PlanoGrupos", "AN01", "PN01", "GF03", "True", "1")
                .Add("EntreVerdesVT1", "AN01", "E2", "E3", "GF02", "3", "1")
                .Add("EntreVerdesVT1", "AN01", "E1", "E3", "GF01", "3", "2")
                .Add("EntreVerdesVT1", "AN01", "E3", "E1", "GF03", "2", "1")
                .Estagio("AN01", "PN01", "E1", 1, 6).Estagio("AN01", "PN01", "E2", 2, 4, true).Estagio("AN01", "PN01", "E3", 3, 5);
            // Both demand fields are set once, before the engine starts, and never set again.
            using (Rodada r = new Rodada(p, m => { m.bDemandaG1 = true; m.sEstagioPrioB1 = "E2"; }))
            {
                r.Espera(() => r.estagios.Count >= 5);
                // The pedestrian demand brings E2 in once; in the next cycle E2 is skipped.
                Assert.Equal(new[] { "E1/6", "E2/9", "E3/9", "E1/9", "E3/10" }, r.estagios.Take(5));
            }
        }

        /// <summary>
        /// Traced from GF01's amber at E1's end: after 3 amber and 2 red seconds, GF02 is still red
        /// for 1 s and then green for 3. In the 4 s E2 to E1 intergreen, GF01 turns green in
        /// seconds 3 and 4 while GF02 is still in amber and then red.
        /// </summary>
        [Fact]
        public void AtrasoDeGrupoAtrasaOuAntecipaOVerde()
        {
            // GF02 opens 1 s late in E2; GF01 opens 2 s before the end of the E2 -> E1 intergreen.
            Programacao p = DoisEstagios().Estagio("AN01", "PN01", "E1", 1, 6).Estagio("AN01", "PN01", "E2", 2, 4)
                .Add("AtrasoGrupos", "AN01", "GF02", "E1", "E2", "1", "False")
                .Add("AtrasoGrupos", "AN01", "GF01", "E2", "E1", "2", "True");
            using (Rodada r = new Rodada(p))
            {
                r.Espera(() => r.estagios.Count >= 4);
                // i + 5 skips GF01's 3 amber and 2 red seconds and lands on E2's first green
                // second.
                int i = r.tick.IndexOf("EV GF01:010 GF02:001");
                Assert.Equal(new[] { "VD GF01:001 GF02:001", "VD GF01:001 GF02:100", "VD GF01:001 GF02:100", "VD GF01:001 GF02:100",
                                     "EV GF01:001 GF02:010", "EV GF01:001 GF02:010", "EV GF01:100 GF02:010", "EV GF01:100 GF02:001",
                                     "VD GF01:100 GF02:001" }, r.tick.Skip(i + 5).Take(9));
            }
        }

        /// <summary>
        /// A second ring AN02, with GF03/GF04 and its own PN01, makes the emulator start one engine
        /// per ring. Each ring gets its own panel holding only its groups, and each reports its
        /// start sequence.
        /// </summary>
        [Fact]
        public void EmuladorRodaUmMotorPorAnelComSeusGruposFocais()
        {
            Programacao p = DoisEstagios().Estagio("AN01", "PN01", "E1", 1, 6).Estagio("AN01", "PN01", "E2", 2, 4)
                .Grupo("AN02", "GF03", "E1", 3).Grupo("AN02", "GF04", "E2", 3)
                .Add("EntreVerdesVT1", "AN02", "E1", "E2", "GF03", "3", "2").Add("EntreVerdesVT1", "AN02", "E2", "E1", "GF04", "3", "1")
                .Plano("AN02", "PN01", "TFIS", 1, "GF03", "GF04").Estagio("AN02", "PN01", "E1", 1, 6).Estagio("AN02", "PN01", "E2", 2, 4);
            p.Grava();
            using (FrmEmuladorNT f = new FrmEmuladorNT { sNomeControlador = p.sNome, bSimulacaoXml = true })
            {
                f.Show();
                InicioTests.Clica(f, "btnIniciar_Click");
                ListBox lbx = InicioTests.Campo<ListBox>(f, "lbxEventos");
                Func<string, bool> bTem = s => lbx.Items.Cast<string>().Any(i => i.EndsWith(s));
                // Waits until both rings have logged their start sequence; the limit is passed to
                // EmuladorTests.Espera.
                EmuladorTests.Espera(() => bTem("Anel 1: Sequência de Start: 1") && bTem("Anel 2: Sequência de Start: 2"), 10000);
                Thread.Sleep(200);
                // The short sleep and DoEvents let pending UI updates reach the group controls
                // before their status is read.
                Application.DoEvents();
                Control[] aAneis = InicioTests.Campo<FlowLayoutPanel>(f, "pnlAneis").Controls.Cast<Control>().ToArray();
                Assert.Equal(2, aAneis.Length);
                Assert.Equal(new[] { "GF01:010", "GF02:010" }, aAneis[0].Controls.OfType<UGFocal>().Select(g => g.sIDGrupo + ":" + g.sStatus));
                Assert.Equal(new[] { "GF03:010", "GF04:010" }, aAneis[1].Controls.OfType<UGFocal>().Select(g => g.sIDGrupo + ":" + g.sStatus));
                Assert.True(bTem("Anel 1: Sequência de Start: 1") && bTem("Anel 2: Sequência de Start: 2"));
                InicioTests.Clica(f, "btnParar_Click");
                // Items[0] is checked, so the stop message is expected at the top of the event
                // list.
                Assert.EndsWith("Emulação parada", (string)lbx.Items[0]);
                f.Close();
            }
        }

        /// <summary>
        /// With PPSelPlanoEstagioPG.xml deleted, starting logs a missing-file error naming the
        /// folder, creates no ring panels and leaves Parar disabled.
        /// </summary>
        [Fact]
        public void EmuladorAcusaArquivoFaltandoENaoRoda()
        {
            Programacao p = DoisEstagios().Estagio("AN01", "PN01", "E1", 1, 6).Estagio("AN01", "PN01", "E2", 2, 4);
            File.Delete(Path.Combine(p.Grava(), "PPSelPlanoEstagioPG.xml"));
            using (FrmEmuladorNT f = new FrmEmuladorNT { sNomeControlador = p.sNome, bSimulacaoXml = true })
            {
                f.Show();
                InicioTests.Clica(f, "btnIniciar_Click");
                Assert.Contains("Erro: arquivo de programação faltando em .\\Xml\\" + p.sNome, (string)InicioTests.Campo<ListBox>(f, "lbxEventos").Items[0]);
                Assert.Empty(InicioTests.Campo<FlowLayoutPanel>(f, "pnlAneis").Controls);
                Assert.False(InicioTests.Campo<Button>(f, "btnParar").Enabled);
                f.Close();
            }
        }
    }
}
