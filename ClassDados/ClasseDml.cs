/*
 * Runs MySQL stored procedures over one connection per instance. Each call is built as the text
 * "CALL proc(args)", and any trailing arguments the caller left out are padded with NULL, using
 * the procedure's parameter count read from information_schema. abreConn has to run first. Excsel,
 * Exevalue and ExecmdProc then share that connection, along with any transaction begun through
 * ControlaTran, which criaCmd attaches to every command. abreConn, ControlaTran and the three
 * execution methods clear SError on entry and store an exception's message there instead of
 * throwing, so callers check SError after each call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySqlConnector;

namespace ClassDados
{
    /// <summary>
    /// Data layer: one connection per instance; every call runs "CALL proc(param)" with the
    /// caller's parameter string as it is. SError is null when the call succeeded.
    /// </summary>
    public class ClasseDml
    {
        public string sqlConnectionString { get; set; }
        public string SError { get; private set; }
        public bool bWeb { get; set; }
        public string sUrlWeb { get; set; }

        private MySqlConnection conn;
        private MySqlTransaction tran;
        /// <summary>
        /// Parameter counts per procedure name, matched case-insensitively and kept for the
        /// lifetime of the instance. information_schema is queried once per procedure name, and a
        /// later change to a procedure's parameter list is not seen by this instance.
        /// </summary>
        private Dictionary<string, int> qtParam = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        public void abreConn()
        {
            SError = null;
            try
            {
                // Any earlier connection is disposed first, which also drops the transaction
                // reference, so a repeated abreConn starts on a new connection with no
                // transaction.
                fechaConn();
                conn = new MySqlConnection(sqlConnectionString);
                conn.Open();
            }
            catch (Exception e1)
            {
                SError = e1.Message;
            }
        }

        public void fechaConn()
        {
            if (conn == null) return;
            conn.Dispose();
            conn = null;
            // The transaction belonged to the disposed connection, so its reference goes too.
            // After this, ControlaTran treats commit and rollback as doing nothing until a new
            // begin.
            tran = null;
        }

        /// <summary>
        /// The callers were written for procedures whose trailing parameters have defaults (e.g. a
        /// delete that passes only the key): the parameters they leave out are passed as NULL.
        /// </summary>
        private MySqlCommand criaCmd(string sProc, string sParam)
        {
            string sArgs = sParam ?? "";
            // Example: a procedure with 3 parameters called with "5" gives contaArgs 1, so iFalta
            // is 2 and the text becomes "5,NULL,NULL". With an empty string the first pad has no
            // comma, giving "NULL,NULL,NULL". A zero or negative iFalta adds nothing.
            int iFalta = contaParam(sProc) - contaArgs(sArgs);
            for (int i = 0; i < iFalta; i++)
                sArgs += (sArgs.Trim() == "" && i == 0) ? "NULL" : ",NULL";
            return new MySqlCommand("CALL " + sProc + "(" + sArgs + ")", conn, tran);
        }

        private int contaParam(string sProc)
        {
            int iQt;
            if (qtParam.TryGetValue(sProc, out iQt)) return iQt;
            using (MySqlCommand cmd = new MySqlCommand("SELECT COUNT(*) FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = @proc AND ROUTINE_TYPE = 'PROCEDURE'", conn, tran))
            {
                cmd.Parameters.AddWithValue("@proc", sProc);
                // A procedure not found in the current schema counts 0, so calls to it get no
                // padding; that count is cached like any other.
                iQt = Convert.ToInt32(cmd.ExecuteScalar());
            }
            qtParam[sProc] = iQt;
            return iQt;
        }

        /// <summary>Counts the values of a parameter string: commas outside quotes.</summary>
        private static int contaArgs(string sArgs)
        {
            // Blank text means no arguments. Example: "1,'a,b',2" counts 3, because bTexto is true
            // between the two quote characters and the comma inside them is skipped.
            if (sArgs.Trim() == "") return 0;
            int iQt = 1;
            bool bTexto = false;
            foreach (char c in sArgs)
            {
                if (c == '\'') bTexto = !bTexto;
                else if (c == ',' && !bTexto) iQt++;
            }
            return iQt;
        }

        public DataSet Excsel(string sProc, string sParam)
        {
            SError = null;
            DataSet ds = new DataSet();
            try
            {
                using (MySqlCommand cmd = criaCmd(sProc, sParam))
                using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
                {
                    // Fill adds one table per result set the procedure returns. On error the empty
                    // or partly filled DataSet is still returned, so only SError shows the
                    // failure.
                    da.Fill(ds);
                }
            }
            catch (Exception e1)
            {
                SError = e1.Message;
            }
            return ds;
        }

        public string Exevalue(string sProc, string sParam)
        {
            SError = null;
            try
            {
                using (MySqlCommand cmd = criaCmd(sProc, sParam))
                {
                    object o = cmd.ExecuteScalar();
                    // Returns the first column of the first row as text. No row gives "", and so
                    // does an error, so only SError tells the two apart.
                    return o == null ? "" : o.ToString();
                }
            }
            catch (Exception e1)
            {
                SError = e1.Message;
                return "";
            }
        }

        public string ExecmdProc(string sProc, string sParam)
        {
            SError = null;
            try
            {
                using (MySqlCommand cmd = criaCmd(sProc, sParam))
                {
                    // The affected-row count, returned as text.
                    return cmd.ExecuteNonQuery().ToString();
                }
            }
            catch (Exception e1)
            {
                SError = e1.Message;
                // On failure the message is returned in place of the count as well as being kept
                // in SError.
                return SError;
            }
        }

        /// <summary>0 begins a transaction, 1 commits it, 2 rolls it back.</summary>
        public void ControlaTran(int iOp)
        {
            SError = null;
            try
            {
                // Begin needs the connection opened by abreConn; with no connection the
                // exception's message ends up in SError. Any iOp other than 0 or 1 rolls back, and
                // commit or rollback with no open transaction does nothing and leaves SError null.
                if (iOp == 0)
                    tran = conn.BeginTransaction();
                else if (tran != null)
                {
                    if (iOp == 1) tran.Commit(); else tran.Rollback();
                    tran.Dispose();
                    tran = null;
                }
            }
            catch (Exception e1)
            {
                SError = e1.Message;
            }
        }
    }
}
