/*
 * Runs ClasseDml against the live MySQL database and provides shared helpers that the other test
 * classes reuse. Conecta returns an opened ClasseDml on sConn. Valor, Sql and Ins run raw
 * parameterised SQL on separate connections to seed or inspect tables. The tests expect Excsel to
 * return a DataSet, Exevalue a first-column string and ExecmdProc to run a procedure. They also
 * expect SError to be set by a failing call and cleared by the next one, and ControlaTran 0, 2 and
 * 1 to begin, undo and confirm a transaction.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using ClassDados;
using MySqlConnector;
using Xunit;

namespace ProgramadorBBB.Tests
{
    public class ClasseDmlTests
    {
        // The connection the main window builds from the settings; every test class uses it.
        internal static readonly string sConn = "Data Source=" + ConfigurationManager.AppSettings["Servidor-Sql"] + ";Initial Catalog=" +
            ConfigurationManager.AppSettings["Banco-SQL"] + ";Password=YOUR_DB_PASSWORD;User ID=NWT46";

        /// <summary>
        /// Asserts that SError is null right after abreConn, so a failed open stops the test here.
        /// Closing the connection is left to the caller.
        /// </summary>
        internal static ClasseDml Conecta()
        {
            ClasseDml cmdBd = new ClasseDml();
            cmdBd.sqlConnectionString = sConn;
            cmdBd.abreConn();
            Assert.Null(cmdBd.SError);
            return cmdBd;
        }

        // SQL straight to the tables, on a connection of its own; the values go as @p0, @p1...
        internal static string Valor(string sSql, params object[] p)
        {
            // A connection of its own keeps these reads and writes out of any transaction open on
            // a ClasseDml. ExecuteScalar gives the first column of the first row, and
            // Convert.ToString turns null or DBNull into "".
            using (var cn = new MySqlConnection(sConn))
            using (var cmd = new MySqlCommand(sSql, cn))
            {
                cn.Open();
                // Parameters are named by position: p[0] binds to @p0, p[1] to @p1.
                for (int i = 0; i < p.Length; i++) cmd.Parameters.AddWithValue("@p" + i, p[i]);
                return Convert.ToString(cmd.ExecuteScalar());
            }
        }

        // An insert and the key it gave.
        internal static string Sql(string sSql, params object[] p) => Valor(sSql + "; SELECT LAST_INSERT_ID();", p);
        /// <summary>
        /// Converts the key text that Sql returns, for example "42" becomes 42.
        /// </summary>
        internal static int Ins(string sSql, params object[] p) => Convert.ToInt32(Sql(sSql, p));

        /// <summary>
        /// Lists every area through PPSelAreas and filters by NomArea in memory. The GUID-based
        /// names keep the match to the calling test's own row.
        /// </summary>
        static DataRow[] areas(ClasseDml cmdBd, string sNome)
        {
            DataSet ds = cmdBd.Excsel("PPSelAreas", "");
            return ds.Tables[0].Rows.Cast<DataRow>().Where(r => r["NomArea"].ToString() == sNome).ToArray();
        }

        [Fact]
        public void ExcselDevolveLinhasEColunasEChaveSoApaga()
        {
            ClasseDml cmdBd = Conecta();
            // The name is "T" plus 12 hex characters of a new GUID, 13 characters in all.
            string sNome = "T" + Guid.NewGuid().ToString("N").Substring(0, 12);
            // ExecmdProc takes all arguments as one SQL-literal string, so text values carry their
            // own quotes.
            cmdBd.ExecmdProc("PPInsAreas", "'" + sNome + "','AG','-16776961'");
            Assert.Null(cmdBd.SError);
            DataSet ds = cmdBd.Excsel("PPSelAreas", "");
            Assert.Equal(new[] { "CodArea", "NomArea", "TxtCor", "DomTipo" },
                ds.Tables[0].Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            DataRow[] r = areas(cmdBd, sNome);
            Assert.Single(r);
            Assert.Equal("AG", r[0]["DomTipo"].ToString());
            Assert.Equal("-16776961", r[0]["TxtCor"].ToString());
            // The delete passes only the key; the procedure's other parameters come as NULL.
            cmdBd.ExecmdProc("PPUpdAreas", r[0]["CodArea"].ToString());
            Assert.Null(cmdBd.SError);
            Assert.Empty(areas(cmdBd, sNome));
            cmdBd.fechaConn();
        }

        [Fact]
        public void ExevalueDevolvePrimeiraColuna()
        {
            ClasseDml cmdBd = Conecta();
            // A wrong password returns no row, which Exevalue reports as "".
            Assert.Equal("1", cmdBd.Exevalue("PPSelUsuarioLogin", "'admin','admin'"));
            Assert.Equal("", cmdBd.Exevalue("PPSelUsuarioLogin", "'admin','x'"));
            Assert.Null(cmdBd.SError);
        }

        [Fact]
        public void FalhaMarcaSErrorEProximaChamadaLimpa()
        {
            ClasseDml cmdBd = Conecta();
            cmdBd.Excsel("PPNaoExiste", "1");
            Assert.NotNull(cmdBd.SError);
            cmdBd.Exevalue("PPSelUsuarioLogin", "'admin','admin'");
            Assert.Null(cmdBd.SError);
            // This call passes four arguments where the other calls to this procedure pass three,
            // and the call is expected to fail.
            cmdBd.ExecmdProc("PPInsAreas", "'a','SA','','a mais'");
            Assert.NotNull(cmdBd.SError);
            cmdBd.Excsel("PPSelAreas", "");
            Assert.Null(cmdBd.SError);
        }

        [Fact]
        public void ControlaTranDesfazEConfirma()
        {
            ClasseDml cmdBd = Conecta();
            string sNome = "T" + Guid.NewGuid().ToString("N").Substring(0, 12);
            // Inside the open transaction, reads on the same connection already see the
            // uncommitted row.
            cmdBd.ControlaTran(0);
            cmdBd.ExecmdProc("PPInsAreas", "'" + sNome + "','SA',''");
            Assert.Single(areas(cmdBd, sNome));
            cmdBd.ControlaTran(2);
            Assert.Empty(areas(cmdBd, sNome));

            cmdBd.ControlaTran(0);
            cmdBd.ExecmdProc("PPInsAreas", "'" + sNome + "','SA',''");
            cmdBd.ControlaTran(1);
            Assert.Null(cmdBd.SError);
            // A second connection sees the row only after ControlaTran(1). It then removes the row
            // through PPUpdAreas with only the key.
            ClasseDml outra = Conecta();
            DataRow[] r = areas(outra, sNome);
            Assert.Single(r);
            outra.ExecmdProc("PPUpdAreas", r[0]["CodArea"].ToString());
        }
    }
}
