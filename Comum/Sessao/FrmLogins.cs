using System;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using ClassDados;
using Messagens;
using ProgramadorBBB;

namespace Comum.Sessao
{
    /// <summary>
    /// Login of the programmer. The user is checked against the users of the database; on success
    /// the main window opens with the connection, the user's code, name and group, and the program
    /// ends when it closes. A null cmdBd makes the form open its own connection from App.config.
    /// </summary>
    public partial class FrmLogins : Form
    {
        public ClasseDml cmdBd;
        public bool bCentral = false;
        private ClsMessagens Clmsg = new ClsMessagens();

        public FrmLogins(ClasseDml cmdBd)
        {
            InitializeComponent();
            this.cmdBd = cmdBd;
        }

        void iniBD()
        {
            cmdBd = new ClasseDml();
            string sip = ConfigurationManager.AppSettings["Servidor-Sql"].ToString();
            string sbanco = ConfigurationManager.AppSettings["Banco-SQL"].ToString();

            cmdBd.sqlConnectionString = "Data Source=" + sip + ";Initial Catalog=" + sbanco + ";Persist Security Info=True;Password=YOUR_DB_PASSWORD;User ID=NWT46";
            cmdBd.abreConn();
        }

        private void btnEntrar_Click(object sender, EventArgs e)
        {
            if (txtLogin.Text.Trim() == "")
            {
                Clmsg = new ClsMessagens();
                Clmsg.frmA.sMsg = "Informe o Login!";
                return;
            }
            if (cmdBd == null) iniBD();
            DataSet ds = cmdBd.Excsel("PPSelUsuarioLogin", "'" + txtLogin.Text.Trim().Replace("'", "''") + "','" + txtSenha.Text.Replace("'", "''") + "'");
            if (cmdBd.SError != null || ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                Clmsg = new ClsMessagens();
                Clmsg.frmA.sMsg = cmdBd.SError ?? "Login ou Senha Inválidos!";
                txtSenha.Text = "";
                return;
            }
            DataRow dr = ds.Tables[0].Rows[0];
            FrmPrincipal frm = new FrmPrincipal();
            frm.cmdBd = cmdBd;
            frm.bCentral = bCentral;
            frm.sCodUsuario = dr["CodUsuario"].ToString();
            frm.sNome = dr["NomUsuario"].ToString();
            frm.sGrupoUsr = dr["GrupoUsr"].ToString();
            frm.FormClosed += (s, a) => Close();
            Hide();
            frm.Show();
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }
    }

    /// <summary>
    /// Login started when ParamCentral.xml is present; the flag is handed on to the main window as
    /// bCentral, which hides the export, command and crossing buttons of the Assistente.
    /// </summary>
    public class FrmLoginsMaster : FrmLogins
    {
        public FrmLoginsMaster(bool bCentral) : base(null)
        {
            this.bCentral = bCentral;
        }
    }
}
