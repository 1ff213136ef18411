/*
 * Builds query result tables for one controller, turns them into an xlsx report through
 * PlanosReport by two routes, and checks fixed cells of the D401 sheet. GeraXlsxDoDataSet passes
 * the tables straight to GerarXlsxDeDataSet. GeraXlsxDosXmlExportados first writes each table as
 * XML with schema under a folder named after the controller, then lets GerarXlsx load them. Both
 * routes take their input from Tabelas and are checked by ConfereRelatorio, so they must produce
 * the same workbook.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using PlanosNTWeb.Core;
using Xunit;

namespace ProgramadorBBB.Tests
{
    public class PlanosReportTests
    {
        /// <summary>
        /// The xlsx template is looked up beside the test assembly, so it has to be copied to the
        /// build output.
        /// </summary>
        static readonly string Modelo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ModeloPlanos.xlsx");

        // colunas "Nome" (texto), "Nome:i" (int), "Nome:b" (bool)
        static DataTable T(string colunas, params object[][] linhas)
        {
            var dt = new DataTable("Table");
            foreach (var c in colunas.Split(','))
            {
                var p = c.Split(':');
                // Any suffix other than "i" gives bool, so "GF01:b" and "GF01:x" make the same
                // column.
                dt.Columns.Add(p[0], p.Length == 1 ? typeof(string) : p[1] == "i" ? typeof(int) : typeof(bool));
            }
            // Each row array is matched to the columns by position, so its length and order must
            // follow the column spec.
            foreach (var l in linhas) dt.Rows.Add(l);
            return dt;
        }

        static Dictionary<string, DataTable> Tabelas()
        {
            // Builds the spec "GF01:b,...,GF24:b" for the 24 conflict flag columns.
            var gf = string.Join(",", Enumerable.Range(1, 24).Select(i => $"GF{i:D2}:b"));
            // Conf returns the group id followed by 24 flags, true where the column number is in
            // gfs; Conf("GF02", 1, 3) marks GF01 and GF03 as conflicting with GF02.
            object[] Conf(string id, params int[] gfs) =>
                new object[] { id }.Concat(Enumerable.Range(1, 24).Select(i => (object)gfs.Contains(i))).ToArray();
            // Groups, stages, plan stages and events are listed out of order, while
            // ConfereRelatorio expects them sorted by IDComponente, NumSeq and start time. GF03 is
            // the only GP group, and both intergreen tables cover only E1 to E2.
            return new Dictionary<string, DataTable>
            {
                ["PPSelControladoresPG"] = T("CodControlador:i,NomControlador,Localizacao", new object[] { 7, "CTRL-T", "AV PAULISTA X RUA AUGUSTA" }),
                ["PPSelAneisPG"] = T("CodAnel:i,CodControlador:i,IDAnel", new object[] { 1, 7, "A1" }),
                ["PPSelGruposPG"] = T("CodGrupo:i,CodAnel:i,IDComponente,DomTipo",
                    new object[] { 12, 1, "GF02", "GV" }, new object[] { 11, 1, "GF01", "GV" }, new object[] { 13, 1, "GF03", "GP" }),
                ["PPSelEstagiosPG"] = T("CodEstagio:i,CodAnel:i,IDEstagio", new object[] { 22, 1, "E2" }, new object[] { 21, 1, "E1" }),
                ["PPSelEstagioGruposPG"] = T("CodEstagio:i,CodGrupo:i",
                    new object[] { 21, 11 }, new object[] { 21, 13 }, new object[] { 22, 12 }),
                ["PPSelPlanosPG"] = T("CodPlano:i,IDPlano,NumCiclo:i,NumDefasagem:i", new object[] { 31, "PL03", 90, 5 }),
                ["PPSelPlanoEstagioPG"] = T("CodPlano:i,CodEstagio:i,IDEstagio,TempoVD:i,NumSeq:i,TempoETV:i",
                    new object[] { 31, 22, "E2", 30, 2, 4 }, new object[] { 31, 21, "E1", 40, 1, 3 }),
                ["PPSelEventosPG"] = T("HorInicio,DiaSemana,IDPlano",
                    new object[] { "18:30:15", "XXXXX__", "PL03" }, new object[] { "06:00:00", "X_____X", "PL01" }),
                ["PPSelConflitoVerdePG"] = T("GFXX," + gf, Conf("GF01", 2), Conf("GF02", 1, 3)),
                ["PPSelEntreVerdesVT1PG"] = T("CodGrupo:i,CodEstagioO:i,CodEstagioD:i,TAmarelo:i,TVermelhoL:i",
                    new object[] { 11, 21, 22, 3, 2 }),
                ["PPSelEntreVerdesPT1PG"] = T("CodGrupo:i,CodEstagioO:i,CodEstagioD:i,TAmarelo:i,TVermelhoL:i",
                    new object[] { 13, 21, 22, 4, 1 }),
            };
        }

        /// <summary>
        /// Opens the generated file and checks D401 cells against the Tabelas data; the location
        /// comes out in title case with " X " turned into " / ".
        /// </summary>
        static void ConfereRelatorio(string sArq)
        {
            using (var wb = new XLWorkbook(sArq))
            {
                var ws = wb.Worksheet("D401");
                Assert.Equal("Av Paulista / Rua Augusta", ws.Cell("A5").GetString());
                Assert.Equal("CTRL-T", ws.Cell("V5").GetString());
                // Compares with today's date, so the report stamps the day it was generated.
                Assert.Equal(DateTime.Now.ToString("dd/MM/yyyy"), ws.Cell("AE5").GetString());
                // horários em ordem: 06:00 (PL01, dias 1 e 7) e 18:30:15 (PL03, seg-sex)
                Assert.Equal(1, ws.Cell("Y11").GetValue<int>());
                // Day string "X_____X" becomes the list "1,7", and "XXXXX__" below becomes the
                // range "1-5".
                Assert.Equal("1,7", ws.Cell("AA11").GetString());
                Assert.Equal(3, ws.Cell("Y12").GetValue<int>());
                // The range must stay a text cell rather than a value that Excel would read as a
                // number or date.
                Assert.Equal(XLDataType.Text, ws.Cell("AA12").DataType);
                Assert.Equal("1-5", ws.Cell("AA12").GetString());
                Assert.Equal(new[] { 18, 30, 15 }, new[] { "AC12", "AE12", "AG12" }.Select(c => ws.Cell(c).GetValue<int>()));
                // Only two events exist, so the third timetable row stays empty.
                Assert.True(ws.Cell("Y13").IsEmpty());
                // matriz estágio x grupo: E1 = GF01, GF03; E2 = GF02
                Assert.Equal(new[] { "X", "", "X", "", "X", "" },
                    new[] { "V29", "W29", "X29", "V30", "W30", "X30" }.Select(c => ws.Cell(c).GetString()));
                // plano PL03: defasagem, ciclo, verdes por NumSeq, entreverdes (máximo E1->E2, ETV em E2->E1)
                Assert.Equal("PL 3", ws.Cell("A46").GetString());
                Assert.Equal(5, ws.Cell("C46").GetValue<int>());
                Assert.Equal("C3", ws.Cell("D46").GetString());
                Assert.Equal(90, ws.Cell("E46").GetValue<int>());
                // E1 comes first (NumSeq 1) with 40 s green; its intergreen takes the larger amber
                // (4 from GF03 over 3) and the larger red clearance (2 over 1). E2 has no rows
                // toward E1, so it shows 4, its own TempoETV, and 0 red.
                Assert.Equal(new[] { 40, 4, 2, 30, 4, 0 }, new[] { "B48", "D48", "E48", "B49", "D49", "E49" }.Select(c => ws.Cell(c).GetValue<int>()));
                Assert.Equal("1-2", ws.Cell("B56").GetString());
                Assert.Equal(XLDataType.Text, ws.Cell("B56").DataType);
                Assert.Equal("PL 2", ws.Cell("G46").GetString());
                // conflitos: só grupos GV, rótulos pela ordem de IDComponente
                Assert.Equal(new[] { "S1", "S2", "S2", "S1-P3" }, new[] { "Y48", "AA48", "Y49", "AA49" }.Select(c => ws.Cell(c).GetString()));
                // GF03 is a GP group, so it gets no conflict row of its own and appears only as
                // the P3 label in GF02's list.
                Assert.True(ws.Cell("Y50").IsEmpty());
            }
        }

        [Fact]
        public void GeraXlsxDoDataSet()
        {
            // A unique temp folder per run keeps runs from reading each other's files.
            string pasta = Path.Combine(Path.GetTempPath(), "planos-" + Guid.NewGuid().ToString("N"));
            string sArq = PlanosReport.GerarXlsxDeDataSet("CTRL-T", Tabelas(), Modelo, null, pasta);
            // The file lands in an output subfolder, named after the controller.
            Assert.Equal(Path.Combine(pasta, "output", "CTRL-T - Programacao Semaforica.xlsx"), sArq);
            ConfereRelatorio(sArq);
        }

        [Fact]
        public void GeraXlsxDosXmlExportados()
        {
            string pasta = Path.Combine(Path.GetTempPath(), "planos-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(pasta, "CTRL-T"));
            foreach (var t in Tabelas())
            {
                var ds = new DataSet();
                ds.Tables.Add(t.Value);
                // WriteSchema stores the column types with the data; each table goes into its own
                // new DataSet, and Tabelas builds fresh tables, so none already belongs to another
                // set.
                ds.WriteXml(Path.Combine(pasta, "CTRL-T", t.Key + ".xml"), XmlWriteMode.WriteSchema);
            }
            ConfereRelatorio(PlanosReport.GerarXlsx("CTRL-T", pasta, Modelo, null));
        }
    }
}
