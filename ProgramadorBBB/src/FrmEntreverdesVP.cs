/*
 * Edits the intergreen times of one ring. The current ring's CodAnel is bound into lblIDAnel, and
 * that value drives PPSelEntreVerdes together with the table chosen by the radio buttons and
 * sDomTipo. Only the two time columns can be edited. Starting an edit enables btnAltV, which
 * writes each complete row through PPInsEntreVerdesXML and reloads the list when the result is
 * accepted. Every query goes through updatBds.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassGenerica;
using Messagens;

namespace ProgramadorBBB
{
    public partial class FrmEntreverdesVP : Form
    {
        /// <summary>
        /// Must be assigned before the form loads, because Load, the reloads and the save loop all
        /// call it.
        /// </summary>
        public ClassDados.ClasseDml cmdBd;
        public string sDomTipo = "GV";
        private RotinasFormWindows cmfw = new RotinasFormWindows();
        private ClsMessagens Clmsg = new ClsMessagens();
        private BindingSource bdsAneis = new BindingSource();
        private BindingSource bdsEntreVerdes = new BindingSource();
        private GroupBox groupBox1;
        private DataGridView dtgAneis;
        private Label lblIDAnel;
        private GroupBox groupBox3;
        private RadioButton rbTab1;
        private RadioButton rbTab2;
        private DataGridView dtgEntreVerdes;
        private Button btnAltV;
        public Label lblId;

        public FrmEntreverdesVP()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs sProc with sParam. When SError stays null, it rebinds binds to the first table
        /// returned and gives true. Otherwise it shows the error unless bWeb is set and gives
        /// false. Exceptions, such as a result with no tables, are caught and also give false.
        /// </summary>
        public bool updatBds(ref BindingSource binds, string sProc, string sParam)
        {
            try
            {
                DataSet ds = cmdBd.Excsel(sProc, sParam);
                if (cmdBd.SError == null)
                {
                    binds.Position = 0; // Mono keeps a position past the end of a shorter list
                    binds.DataSource = ds;
                    binds.DataMember = ds.Tables[0].TableName;
                    return true;
                }
                else
                {
                    if (!cmdBd.bWeb)
                        MessageBox.Show(cmdBd.SError, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Any state other than rbTab2 checked, including neither button checked, selects table 1.
        /// </summary>
        private string sTabela()
        {
            return rbTab2.Checked ? "2" : "1";
        }

        /// <summary>
        /// The intergreen columns are built before carregaEntreVerdes runs, because its guard
        /// returns early while the grid has no columns.
        /// </summary>
        private void FrmEntreverdesVP_Load(object sender, EventArgs e)
        {
            dtgAneis.DefaultCellStyle.ForeColor = Color.Black;
            dtgEntreVerdes.DefaultCellStyle.ForeColor = Color.Black;
            updatBds(ref bdsAneis, "PPSelAneis", lblId.Text);
            cmfw.CriaGrid(ref dtgAneis, "Anel", "IDAnel", 50);
            cmfw.CriaGrid(ref dtgAneis, "CLAInter", "CLAIntersecao", 100);
            cmfw.setLista(ref lblIDAnel, "Text", ref bdsAneis, "CodAnel");
            dtgAneis.AutoGenerateColumns = false;
            dtgAneis.DataSource = bdsAneis;

            cmfw.CriaGrid(ref dtgEntreVerdes, "Grupo", "IDComponente", 60);
            cmfw.CriaGrid(ref dtgEntreVerdes, "Origem", "IDEstagioO", 60);
            cmfw.CriaGrid(ref dtgEntreVerdes, "Destino", "IDEstagioD", 60);
            // For pedestrian groups the first interval is the flashing red.
            cmfw.CriaGrid(ref dtgEntreVerdes, sDomTipo == "GP" ? "Verm Interm" : "Amarelo", "TAmarelo", 80, DataGridViewContentAlignment.MiddleRight);
            cmfw.CriaGrid(ref dtgEntreVerdes, "Verm Limpeza", "TVermelhoL", 100, DataGridViewContentAlignment.MiddleRight);
            // Group, origin and destination identify the row, so only the two times stay editable.
            dtgEntreVerdes.Columns[0].ReadOnly = true;
            dtgEntreVerdes.Columns[1].ReadOnly = true;
            dtgEntreVerdes.Columns[2].ReadOnly = true;
            carregaEntreVerdes();
            dtgEntreVerdes.AutoGenerateColumns = false;
            dtgEntreVerdes.DataSource = bdsEntreVerdes;
        }

        private void carregaEntreVerdes()
        {
            // Skips reloads fired before the columns exist, such as a lblIDAnel change during the
            // earlier setup. Load then loads the list itself.
            if (dtgEntreVerdes.Columns.Count == 0) return;
            // The leading "0" keeps the ring argument numeric. Ring "5", table 1 and type GV give
            // 05,1,'GV', and an empty label gives 0,1,'GV'.
            updatBds(ref bdsEntreVerdes, "PPSelEntreVerdes", "0" + lblIDAnel.Text + "," + sTabela() + ",'" + sDomTipo + "'");
            btnAltV.Enabled = false;
        }

        private void lblId_TextChanged(object sender, EventArgs e)
        {
            updatBds(ref bdsAneis, "PPSelAneis", lblId.Text);
        }

        private void lblIDAnel_TextChanged(object sender, EventArgs e)
        {
            carregaEntreVerdes();
        }

        private void rbTab1_CheckedChanged(object sender, EventArgs e)
        {
            carregaEntreVerdes();
        }

        private void dtgEntreVerdes_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            btnAltV.Enabled = true;
        }

        private void dtgEntreVerdes_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Replaces the grid's error with a message and stops the grid from throwing.
            Clmsg.frmA.sMsg = "Tempo Inválido!";
            e.ThrowException = false;
        }

        private void btnAltV_Click(object sender, EventArgs e)
        {
            // Both EndEdit calls commit the value still being typed into its DataRowView, so the
            // loop reads it.
            dtgEntreVerdes.EndEdit();
            bdsEntreVerdes.EndEdit();
            foreach (DataRowView lin in bdsEntreVerdes.List)
            {
                // Rows still without times are left out, so the table stays incomplete for the Assistente.
                if (lin["TAmarelo"] == DBNull.Value || lin["TVermelhoL"] == DBNull.Value) continue;
                // Sends one call per row. For example, ring 5, times 3 and 2, table 1 and type GV
                // give 5,'G1','E1','E2','3','2','1','GV'.
                cmdBd.ExecmdProc("PPInsEntreVerdesXML", lblIDAnel.Text + ",'" + lin["IDComponente"] + "','" + lin["IDEstagioO"] + "','" + lin["IDEstagioD"] + "','" +
                    lin["TAmarelo"] + "','" + lin["TVermelhoL"] + "','" + sTabela() + "','" + sDomTipo + "'");
                // The first failure stops the loop, so later rows are not sent and that failure's
                // error stays in SError for the check below.
                if (cmdBd.SError != null) break;
            }
            // Reloads only when exibResut returns true, and the reload turns btnAltV off again.
            if (Clmsg.exibResut(cmdBd.SError, false))
                carregaEntreVerdes();
        }
    }
}
