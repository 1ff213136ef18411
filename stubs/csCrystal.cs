// Stand-in for the Crystal Reports renderer (ClassCrystalVs2010.csCrystal): the report runtime and its
// .rpt files are not here. excRpt shows the DataSet it is given in a grid window titled with the
// report file and the parameters, and returns no error (null).
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace ClassCrystalVs2010
{
    public class csCrystal
    {
        public string sParam1, sParam2, sParam3, sParam4, sParam5, sParam6;
        public string sServidorSql, sBancoSql, sCodUsr, sUsr, sPwd;
        public bool bXML;

        public string excRpt(string sRpt, DataSet dtsDados, object oSubRpt, bool bVisualiza)
        {
            Form frm = new Form();
            frm.Name = "FrmRelatorio";
            frm.Text = Path.GetFileNameWithoutExtension(sRpt) + " " + string.Join(" ", new[] { sParam1, sParam2, sParam3, sParam4, sParam5, sParam6 }).Trim();
            frm.Size = new System.Drawing.Size(700, 450);
            DataGridView dtg = new DataGridView();
            dtg.Name = "dtgRelatorio";
            dtg.Dock = DockStyle.Fill;
            dtg.ReadOnly = true;
            if (dtsDados != null && dtsDados.Tables.Count > 0)
                dtg.DataSource = dtsDados.Tables[0];
            frm.Controls.Add(dtg);
            frm.Show();
            return null;
        }
    }
}
