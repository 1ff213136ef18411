/*
 * Shows the rings for the id in lblId in one grid and, for the ring code in lblIDAnel, its
 * stage-to-stage transitions with a prohibited flag and an alternative stage, then writes edited
 * rows back through stored procedures. cmdBd must be set before the form loads, because every
 * query and update goes through it and is judged by its SError. A change to lblId reloads the
 * rings, and a change to lblIDAnel's text reloads the stage list and the transitions. Editing a
 * cell enables the save button, and each reload disables it again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassGenerica;
using Messagens;

namespace ProgramadorBBB
{
    public partial class FrmTransicoesProibidas : Form
    {
        /// <summary>
        /// Shared query object; after each call a null SError is taken as success and anything else
        /// as failure.
        /// </summary>
        public ClassDados.ClasseDml cmdBd;
        private RotinasFormWindows cmfw = new RotinasFormWindows();
        private ClsMessagens Clmsg = new ClsMessagens();
        private BindingSource bdsAneis = new BindingSource();
        private BindingSource bdsTransicao = new BindingSource();
        private BindingSource bdsEsta = new BindingSource();
        private GroupBox groupBox1;
        private DataGridView dtgAneis;
        private Label lblIDAnel;
        private GroupBox groupBox3;
        private DataGridView dtgTransicao;
        private DataGridViewComboBoxColumn cboAlternativo;
        private Button btnAltT;
        public Label lblId;

        public FrmTransicoesProibidas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the procedure and rebinds the given source to the first table of the result. On an
        /// SError it returns false, showing the error unless bWeb is set. On an exception it
        /// returns false silently, and in both failure cases the old binding stays in place.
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

        private void FrmTransicoesProibidas_Load(object sender, EventArgs e)
        {
            dtgAneis.DefaultCellStyle.ForeColor = Color.Black;
            dtgTransicao.DefaultCellStyle.ForeColor = Color.Black;
            updatBds(ref bdsAneis, "PPSelAneis", lblId.Text);
            cmfw.CriaGrid(ref dtgAneis, "Anel", "IDAnel", 50);
            cmfw.CriaGrid(ref dtgAneis, "CLAInter", "CLAIntersecao", 100);
            cmfw.setLista(ref lblIDAnel, "Text", ref bdsAneis, "CodAnel");
            dtgAneis.AutoGenerateColumns = false;
            dtgAneis.DataSource = bdsAneis;

            cmfw.CriaGrid(ref dtgTransicao, "Origem", "IDEstagioO", 60);
            cmfw.CriaGrid(ref dtgTransicao, "Destino", "IDEstagioD", 60);
            // Origin and destination are made read-only because they form the key sent on save, so
            // only the flag and the alternative can be edited.
            cmfw.CriaGrid(ref dtgTransicao, "Proibida", "DomProibida", 60, false);
            dtgTransicao.Columns[0].ReadOnly = true;
            dtgTransicao.Columns[1].ReadOnly = true;
            // The alternative stage is chosen among the ring's stages.
            cboAlternativo = new DataGridViewComboBoxColumn();
            // IDEstagioA values are matched against the items that carregaTransicoes fills from
            // the ring's stages.
            cboAlternativo.HeaderText = "Alternativo";
            cboAlternativo.DataPropertyName = "IDEstagioA";
            cboAlternativo.Width = 90;
            dtgTransicao.Columns.Add(cboAlternativo);
            // This first real load runs only now: any earlier lblIDAnel change returned at the
            // null guard, because the combo column did not exist yet.
            carregaTransicoes();
            dtgTransicao.AutoGenerateColumns = false;
            dtgTransicao.DataSource = bdsTransicao;
        }

        private void carregaTransicoes()
        {
            if (cboAlternativo == null) return;
            // The leading "0" keeps the parameter non-empty: an empty ring code gives "0", and a
            // code of 12 gives "012".
            updatBds(ref bdsEsta, "PPSelEstagios", "0" + lblIDAnel.Text);
            cboAlternativo.Items.Clear();
            // The empty item lets a row have no alternative; on save it leads to
            // PPDelEstagioAlternativo.
            cboAlternativo.Items.Add("");
            foreach (DataRowView lin in bdsEsta.List)
                cboAlternativo.Items.Add(lin["IDEstagio"].ToString());
            updatBds(ref bdsTransicao, "PPSelTransicoesProibidas", "0" + lblIDAnel.Text);
            // Reloading drops unsaved edits, so saving stays off until the next cell edit.
            btnAltT.Enabled = false;
        }

        private void lblId_TextChanged(object sender, EventArgs e)
        {
            updatBds(ref bdsAneis, "PPSelAneis", lblId.Text);
        }

        private void lblIDAnel_TextChanged(object sender, EventArgs e)
        {
            carregaTransicoes();
        }

        private void dtgTransicao_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            btnAltT.Enabled = true;
        }

        /// <summary>
        /// Errors are suppressed, for example an IDEstagioA value that is not among the combo items
        /// after a reload.
        /// </summary>
        private void dtgTransicao_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        private void btnAltT_Click(object sender, EventArgs e)
        {
            // Both EndEdit calls push the cell still being edited into its DataRowView; without
            // them, the last change would not be written.
            dtgTransicao.EndEdit();
            bdsTransicao.EndEdit();
            foreach (DataRowView lin in bdsTransicao.List)
            {
                // A null flag counts as not prohibited.
                bool bProib = lin["DomProibida"] != DBNull.Value && Convert.ToBoolean(lin["DomProibida"]);
                // An alternative is kept only for prohibited rows, so a non-prohibited row always
                // has its alternative deleted. Single quotes are doubled because the value goes
                // inside a quoted literal.
                string sAlter = bProib ? lin["IDEstagioA"].ToString().Replace("'", "''") : "";
                // Ring 3, origin E1 and destination E2 give 3,'E1','E2'; the ring code is not
                // quoted.
                string sPar = lblIDAnel.Text + ",'" + lin["IDEstagioO"] + "','" + lin["IDEstagioD"] + "'";
                cmdBd.ExecmdProc("PPUpdTransicaoProibidaXML", sPar + ",'" + (bProib ? "true" : "false") + "'");
                if (cmdBd.SError == null)
                {
                    if (sAlter != "")
                        cmdBd.ExecmdProc("PPupdEstagioAlternativoXML", sPar + ",'" + sAlter + "'");
                    else
                        cmdBd.ExecmdProc("PPDelEstagioAlternativo", sPar);
                }
                // The loop stops at the first failing row, and rows already sent stay written.
                if (cmdBd.SError != null) break;
            }
            // The grid is reloaded only when exibResut returns true for the final SError.
            if (Clmsg.exibResut(cmdBd.SError, false))
                carregaTransicoes();
        }
    }
}
