/*
 * Loads a square matrix of conflicting green groups for the id in lblId, shows it as a checkbox
 * grid and writes each cell back through a stored procedure. Callers must set cmdBd and lblId.Text
 * before the form loads, since Load queries with that id. Editing a cell enables Salvar; saving
 * commits the edits, sends one call per cell and then reloads the matrix.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassGenerica;
using Messagens;

namespace ProgramadorBBB
{
    public partial class FrmConflitoVerde : Form
    {
        public ClassDados.ClasseDml cmdBd;
        private RotinasFormWindows cmfw = new RotinasFormWindows();
        private ClsMessagens Clmsg = new ClsMessagens();
        private BindingSource bdsConflito = new BindingSource();
        private GroupBox groupBox1;
        private DataGridView dtgConflito;
        private Button btnAltC;
        public Label lblId;

        public FrmConflitoVerde()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the first table of the procedure's result to binds and returns true; on an error
        /// reported by cmdBd it returns false, showing the message only when not in web mode.
        /// Exceptions also yield false.
        /// </summary>
        public bool updatBds(ref BindingSource binds, string sProc, string sParam)
        {
            try
            {
                DataSet ds = cmdBd.Excsel(sProc, sParam);
                if (cmdBd.SError == null)
                {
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

        private void FrmConflitoVerde_Load(object sender, EventArgs e)
        {
            dtgConflito.DefaultCellStyle.ForeColor = Color.Black;
            updatBds(ref bdsConflito, "PPSelConflitoVerde", lblId.Text);
            // Column 0 shows the row's own group id; the per-group columns added below start at
            // index 1.
            cmfw.CriaGrid(ref dtgConflito, "Grupo", "GFXX", 50);
            // One column per group of the controller: the matrix is GFXX (row) x GF01..GF24.
            foreach (DataRowView lin in bdsConflito.List)
                cmfw.CriaGrid(ref dtgConflito, lin["GFXX"].ToString(), lin["GFXX"].ToString(), 40, false);
            dtgConflito.Columns[0].ReadOnly = true;
            // Set before binding so the grid keeps only the columns built here instead of adding
            // one for every field in the table.
            dtgConflito.AutoGenerateColumns = false;
            dtgConflito.DataSource = bdsConflito;
        }

        private void dtgConflito_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            btnAltC.Enabled = true;
        }

        private void btnAltC_Click(object sender, EventArgs e)
        {
            // Both EndEdit calls push the cell still being edited into its row, or its new value
            // would be missed below.
            dtgConflito.EndEdit();
            bdsConflito.EndEdit();
            foreach (DataRowView lin in bdsConflito.List)
            {
                // Starts at 1 to skip the group id column and stops as soon as a call reports an
                // error.
                for (int c = 1; c < dtgConflito.Columns.Count && cmdBd.SError == null; c++)
                {
                    string sCol = dtgConflito.Columns[c].DataPropertyName;
                    // An empty cell is saved as false.
                    bool bConf = lin[sCol] != DBNull.Value && Convert.ToBoolean(lin[sCol]);
                    cmdBd.ExecmdProc("PPUpdConflitoVerdeXML", lblId.Text + ",'" + lin["GFXX"] + "','" + sCol + "','" + (bConf ? "true" : "false") + "'");
                }
                if (cmdBd.SError != null) break;
            }
            // The button stays enabled and nothing is reloaded unless exibResut accepts the
            // result.
            if (Clmsg.exibResut(cmdBd.SError, false))
            {
                btnAltC.Enabled = false;
                updatBds(ref bdsConflito, "PPSelConflitoVerde", lblId.Text);
            }
        }
    }
}
