/*
 * Edits traffic-signal areas, each row holding a code, name, color and type ("SA" or "AG"), and
 * assigns controllers to the area currently selected. Load opens a database connection if none was
 * supplied, fills bdsAneis from PPSelAreas, binds the grid and the edit controls to it, and
 * filters it to the type in sDomTipo. Moving to another row changes lblIDArea's bound text, which
 * triggers atualizaLbx to reload two lists: controllers not yet in the area and controllers
 * already in it. Save inserts or updates depending on bNovo, then reloads bdsAneis so the grid
 * reflects the database.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassGenerica;
using Messagens;
using System.Configuration;
using ClassDados;

namespace ProgramadorBBB
{
    public partial class FrmAreaControlador : Form
    {
        /// <summary>
        /// Public so a caller can hand over an open connection before the form loads; Load creates
        /// its own only when this is still null.
        /// </summary>
        public ClassDados.ClasseDml cmdBd;
        private ClassGenerica.RotinasFormWindows cmfw = new RotinasFormWindows();
        private ClassGenerica.RotinaGenerica rGen = new RotinaGenerica();
        private ClsMessagens Clmsg = new ClsMessagens();
 
        private BindingSource bdsDados = new BindingSource();
        private BindingSource bdsAneis = new BindingSource();

        
        /// <summary>
        /// True from Add until a successful Save, and it decides whether Save calls the insert or
        /// the update procedure.
        /// </summary>
        private bool bNovo = false;
        private bool bAlte = false;
        public string sCodUsuario = "0";
        private GroupBox groupBox11;
        private Button btnAddA;
        private Button btnDelA;
        private DataGridView dtgAneis;
        public Label label23;
        private Button btnAltA;
        private Label label2;
        public TextBox txtArea;
        private Label DomManual;
        private Label DomPlanoEspecial;
        private Button btnDelC;
        private Button btnInsC;
        private ListBox lbxContArea;
        private ListBox lbxContrDisp;
        private Panel pnCor;
        private Button btnCor;
        private ColorDialog corDlg;
        public TextBox txtCor;
        public Label lblIDArea;
        public Label lblCor;
        private Button button1;
        /// <summary>
        /// Either "SA" or "AG"; used both in the grid filter and as the type argument of the
        /// controller procedures.
        /// </summary>
        private string sDomTipo = "SA";
              private Label lblDomTipo;
        private GroupBox groupBox3;
        private RadioButton rbSubA;
        private RadioButton rbAgrup;

        public FrmAreaControlador()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the procedure and, on success, binds to the DataSet's first table by name. It
        /// returns false on a database error (shown only when cmdBd.bWeb is false) or on any
        /// exception, which is not displayed.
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
                string SError = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// The "0" prefix keeps the argument numeric when the label is empty, so a label of "12"
        /// gives "012,'SA'" and an empty one gives "0,'SA'".
        /// </summary>
        private void atualizaLbx(string sArea = "0", int iPos = -1)
        {
            DataSet dsC = cmdBd.Excsel("PPSelAreaControladorDisp", "0" + lblIDArea.Text + ",'" + sDomTipo + "'");
            lbxContrDisp.DataSource = dsC.Tables[0];
            lbxContrDisp.DisplayMember = "NomControlador";
            lbxContrDisp.ValueMember = "CodControlador";
            // Clamps the requested index to the new list: iPos -1 leaves nothing selected, and
            // iPos 3 against a list now holding 3 items selects index 2.
            lbxContrDisp.SelectedIndex = Math.Min(iPos, lbxContrDisp.Items.Count - 1);
            DataSet dsa = cmdBd.Excsel("PPSelAreaControladorArea", sArea + ",'" + sDomTipo + "'");
            lbxContArea.DataSource = dsa.Tables[0];
            lbxContArea.DisplayMember = "NomControlador";
            lbxContArea.ValueMember = "CodControlador";
        }

       

        /// <summary>
        /// Order matters: data is loaded before the grid columns and bindings are created, and the
        /// filter is applied only after the grid is bound.
        /// </summary>
        private void FrmContrAneis_Load(object sender, EventArgs e)
        {
            if (cmdBd == null)
            {
                cmdBd = new ClasseDml();

                string sServidor = ConfigurationManager.AppSettings["Servidor-Sql"].ToString();
                string sBanco = ConfigurationManager.AppSettings["Banco-SQL"].ToString();

                cmdBd.sqlConnectionString = "Data Source=" + sServidor + ";Initial Catalog=" + sBanco + ";Persist Security Info=True;Password=DB_PASSWORD_PLACEHOLDER;User ID=DB_USER_PLACEHOLDER";
                cmdBd.abreConn();
                // The error is shown but loading continues with the same cmdBd.
                if (cmdBd.SError != null)
                {
                    MessageBox.Show(cmdBd.SError, "Erro BD", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }                          
            }
            updatBds(ref bdsAneis, "PPSelAreas", "");

            cmfw.CriaGrid(ref dtgAneis, "Cod", "CodArea", 40);
            cmfw.CriaGrid(ref dtgAneis, "Area", "NomArea", 400);
            cmfw.setLista(ref lblIDArea, "Text", ref bdsAneis, "CodArea");
            cmfw.setLista(ref txtArea, "Text", ref bdsAneis, "NomArea");
            cmfw.setLista(ref txtCor, "Text", ref bdsAneis, "TxtCor");
            cmfw.setLista(ref lblDomTipo, "Text", ref bdsAneis, "DomTipo");

            // Turned off so the grid shows only the two columns built above, not every column of
            // the table.
            dtgAneis.AutoGenerateColumns = false;
            dtgAneis.DataSource = bdsAneis;
            bdsAneis.Filter = "DomTipo = '" + sDomTipo + "'";

            atualizaLbx("0" + this.lblIDArea.Text);
        }

        private void btnAltP_Click(object sender, EventArgs e)
        {
            string DomTipo = rbSubA.Checked  ? "SA" : "AG";
            // Doubling single quotes keeps the values inside their SQL string literals, so a name
            // typed as O'HARA is sent as 'O''HARA'.
            string sPar = "'" + txtArea.Text.Replace("'", "''") + "','" + DomTipo + "','" + txtCor.Text.Replace("'", "''") + "'";

            if (bNovo)
                cmdBd.ExecmdProc("PPInsAreas", sPar);
            else
            {
                // An update needs the area code first, in front of the name, type and color.
                sPar = lblIDArea.Text + "," + sPar;
                cmdBd.ExecmdProc("PPUpdAreas", sPar);
            }

            if (Clmsg.exibResut(cmdBd.SError, true))
            {
                updatBds(ref bdsAneis, "PPSelAreas", "");
                dtgAneis.Enabled = true;
                btnAltA.Enabled = false;
                bNovo = false;
                btnAddA.Enabled = true;
                // Adding is allowed only while bdsAneis holds fewer than four rows.
                btnAddA.Enabled = bdsAneis.Count < 4;
            }
        }

        private void btnDelA_Click(object sender, EventArgs e)
        {
            // The message must be set before bConf is read, since reading it asks for the
            // confirmation.
            Clmsg.frmP.sMsg = "Confirma Exclusão??";
            if (Clmsg.frmP.bConf)
            {
                cmdBd.ExecmdProc("PPUpdAreas", lblIDArea.Text);
                if (Clmsg.exibResut(cmdBd.SError, false))
                {
                    updatBds(ref bdsAneis, "PPSelAreas", "");
                    dtgAneis.Enabled = true;
                    btnAltA.Enabled = false;
                    btnAddA.Enabled = bdsAneis.Count < 4;
                }
            }
        }

        private void btnAddA_Click(object sender, EventArgs e)
        {
            // The blank row becomes current, and disabling the grid keeps it current until Save
            // succeeds.
            bdsAneis.AddNew();
            btnAltA.Enabled = true;
            btnAddA.Enabled = false;
            dtgAneis.Enabled = false;
            bNovo = true;
            bAlte = false;
            txtArea.Focus();
        }

        /// <summary>
        /// Any key typed in the name box counts as a change and enables Save.
        /// </summary>
        private void Localizacao_KeyPress(object sender, KeyPressEventArgs e)
        {
            btnAltA.Enabled = true;
        }

        private void ckManual_MouseClick(object sender, MouseEventArgs e)
        {
            btnAltA.Enabled = true;
        }
        private void lblCor_TextChanged(object sender, EventArgs e)
        {
        }
        private void btnCor_Click(object sender, EventArgs e)
        {
            if (corDlg.ShowDialog() == DialogResult.OK)
            {
                pnCor.BackColor = corDlg.Color;
                // The color is stored as its ARGB integer in decimal text, so pure red becomes
                // "-65536"; because txtCor is bound to TxtCor, the value is saved with the area.
                txtCor.Text = pnCor.BackColor.ToArgb().ToString();
                btnAltA.Enabled = true;
                btnCor.BackColor = Color.Yellow;
            }
        }
        /// <summary>
        /// Empty or unparsable text falls back to ARGB 0, which is fully transparent black.
        /// </summary>
        private void txtCor_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtCor.Text != "")
                    pnCor.BackColor = Color.FromArgb(int.Parse(txtCor.Text));
                else
                    pnCor.BackColor = Color.FromArgb(0);
            }
            catch
            {
                pnCor.BackColor = Color.FromArgb(0);
            }
        }
        private void lblIDArea_TextChanged(object sender, EventArgs e)
        {
            // Empty text is skipped, which happens while the binding has no current value.
            if (this.lblIDArea.Text == "")
                return;
            atualizaLbx("0" + lblIDArea.Text, -1);
        }

        private void btnInsC_Click(object sender, EventArgs e)
        {
            // Passing the old selected index keeps the selection near the same spot after the list
            // shrinks.
            string sPar = lblIDArea.Text + "," + lbxContrDisp.SelectedValue.ToString() + ",'" + sDomTipo + "'";
            string sMsg = cmdBd.ExecmdProc("PPInsAreaControlador", sPar);
            atualizaLbx("0" + lblIDArea.Text, lbxContrDisp.SelectedIndex);        
        }

        private void btnDelC_Click(object sender, EventArgs e)
        {
            // The type sent here comes from the radio buttons rather than sDomTipo.
            string sPar = lblIDArea.Text + "," + lbxContArea.SelectedValue.ToString()+",'"+(rbSubA.Checked ? "SA":"AG")+"'";
            string sMsg = cmdBd.ExecmdProc("PPDelAreaControlador", sPar);
            atualizaLbx("0" + lblIDArea.Text);       
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Removes the map polygon of the current area after confirmation and reloads the
            // areas.
            Clmsg.frmP.sMsg = "Limpar Area Mapa??";
            if (Clmsg.frmP.bConf)
            {
                cmdBd.ExecmdProc("PPDelPoligono", lblIDArea.Text);
                if (Clmsg.exibResut(cmdBd.SError, false))
                {
                    updatBds(ref bdsAneis, "PPSelAreas", "");
                    dtgAneis.Enabled = true;
                    btnAltA.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Copies the bound DomTipo column into the radio buttons; changing Checked raises their
        /// CheckedChanged handlers, which refilter the grid.
        /// </summary>
        private void lblDomTipo_TextChanged(object sender, EventArgs e)
        {
            if (lblDomTipo.Text == "")
                return;

            rbSubA.Checked = lblDomTipo.Text == "SA";
            rbAgrup.Checked = lblDomTipo.Text == "AG";
        }

        /// <summary>
        /// CheckedChanged fires both when this button becomes checked and when it becomes
        /// unchecked, and this handler sets "SA" either way.
        /// </summary>
        private void rbSubA_CheckedChanged(object sender, EventArgs e)
        {
            sDomTipo = "SA";
            bdsAneis.Position = 0; // Mono keeps a position past the narrowed list
            bdsAneis.Filter = "DomTipo = '" + sDomTipo + "'";
        }

        private void rbAgrup_CheckedChanged(object sender, EventArgs e)
        {
            sDomTipo = "AG";
            bdsAneis.Position = 0; // Mono keeps a position past the narrowed list
            bdsAneis.Filter = "DomTipo = '" + sDomTipo + "'";
        }

        /// <summary>
        /// Insert is enabled only while a controller is selected, so SelectedValue is not null when
        /// it is clicked.
        /// </summary>
        private void lbxContrDisp_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnInsC.Enabled = (lbxContrDisp.SelectedValue != null);
        }

        private void lbxContArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnDelC.Enabled = (lbxContArea.SelectedValue != null);
        }

        /// <summary>
        /// Runs after Load and forces the "SA" type on every time the form is shown.
        /// </summary>
        private void FrmAreaControlador_Shown(object sender, EventArgs e)
        {
            rbSubA.Checked = true;
        }
    }
}
