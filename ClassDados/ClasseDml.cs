using System;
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

        public void abreConn()
        {
            SError = null;
            try
            {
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
            tran = null;
        }

        private MySqlCommand criaCmd(string sProc, string sParam)
        {
            return new MySqlCommand("CALL " + sProc + "(" + sParam + ")", conn, tran);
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
                    return cmd.ExecuteNonQuery().ToString();
                }
            }
            catch (Exception e1)
            {
                SError = e1.Message;
                return SError;
            }
        }

        /// <summary>0 begins a transaction, 1 commits it, 2 rolls it back.</summary>
        public void ControlaTran(int iOp)
        {
            SError = null;
            try
            {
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
