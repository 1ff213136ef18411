/*
 * Maintains the list of controllers: PPSelControladores fills bdsDados, the grid shows three
 * columns, and eleven text boxes plus lblIdControlador are bound to the current row. Add, Save and
 * Del follow the same pending-edit state as the ring form: Save enabled means unsaved changes, and
 * Add disabled marks a save as an insert. Here there is no row limit and any selected controller
 * can be deleted. Typing in any box raises Campo_Changed through KeyPress.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ProgramadorBBB
{
    public partial class FrmControladores : Form
    {
        /// <summary>
        /// Must be set before Load; all queries and commands use it and read its SError afterwards.
        /// </summary>
        public ClassDados.ClasseDml cmdBd;
        public string sTitulo = "Cadastro";
        ClassGenerica.RotinasFormWindows cmfw = new ClassGenerica.RotinasFormWindows();
        Messagens.ClsMessagens Clmsg = new Messagens.ClsMessagens();
        BindingSource bdsDados = new BindingSource();
        TextBox[] txtCampos;

        public FrmControladores()
        {
            InitializeComponent();
            // the order of the parameters of PPInsControladores
            txtCampos = new TextBox[] { NomControlador, Localizacao, NSMEE, NumLatitude, NumLogitude, NSMEECJ1, NSMEECJ2, NSMEECJ3, ModControlador, FirmwareControlador, NumPortaCentral };
        }

        /// <summary>
        /// Returns false and leaves binds unchanged when SError is set; otherwise binds to the
        /// first table of the result.
        /// </summary>
        public bool updatBds(ref BindingSource binds, string sProc, string sParam)
        {
            DataSet ds = cmdBd.Excsel(sProc, sParam);
            if (cmdBd.SError != null) { if (!cmdBd.bWeb) MessageBox.Show(cmdBd.SError, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }
            binds.DataSource = ds;
            binds.DataMember = ds.Tables[0].TableName;
            return true;
        }

        private void FrmControladores_Load(object sender, EventArgs e)
        {
            this.Text = sTitulo;
            dtgDados.DefaultCellStyle.ForeColor = Color.Black;
            updatBds(ref bdsDados, "PPSelControladores", "");
            cmfw.CriaGrid(ref dtgDados, "Controlador", "NomControlador", 100);
            cmfw.CriaGrid(ref dtgDados, "Localizacao", "Localizacao", 400);
            cmfw.CriaGrid(ref dtgDados, "NSMEE", "NSMEE", 100);
            cmfw.setLista(ref lblIdControlador, "Text", ref bdsDados, "CodControlador");
            // The copy to t is needed to pass the loop item by ref; each box binds to the column
            // with its own name.
            foreach (TextBox txt in txtCampos) { TextBox t = txt; cmfw.setLista(ref t, "Text", ref bdsDados, t.Name); }
            dtgDados.AutoGenerateColumns = false;
            dtgDados.DataSource = bdsDados;
        }

        private void btnAddA_Click(object sender, EventArgs e)
        {
            bdsDados.AddNew();
            bdsDados.Position = bdsDados.Count - 1; // Mono keeps the old row current after AddNew
            // Grid locked so the new row stays current until Save or Del.
            btnAltA.Enabled = true; btnAddA.Enabled = false; dtgDados.Enabled = false;
            NomControlador.Focus();
        }

        private void btnAltA_Click(object sender, EventArgs e)
        {
            if (NomControlador.Text.Trim() == "") { Clmsg.frmA.sMsg = "Informe o Controlador!"; NomControlador.Focus(); return; }
            string sPar = "";
            // Only the first value gets no leading comma: boxes A and B give 'A','B'; inner quotes
            // are doubled.
            foreach (TextBox t in txtCampos) sPar += (sPar == "" ? "'" : ",'") + t.Text.Replace("'", "''") + "'";
            bool bNovo = !btnAddA.Enabled;
            if (bNovo) cmdBd.ExecmdProc("PPInsControladores", sPar);
            else cmdBd.ExecmdProc("PPUpdControladores", lblIdControlador.Text + "," + sPar);
            if (Clmsg.exibResut(cmdBd.SError, bNovo))
            {
                updatBds(ref bdsDados, "PPSelControladores", "");
                // Add is re-enabled unconditionally, since controllers have no count limit.
                btnAltA.Enabled = false; btnAddA.Enabled = true; dtgDados.Enabled = true;
            }
        }

        private void btnDelA_Click(object sender, EventArgs e)
        {
            // A pending edit or new row is discarded instead of deleting anything.
            if (btnAltA.Enabled)
            {
                bdsDados.CancelEdit(); btnAltA.Enabled = false; btnAddA.Enabled = true; dtgDados.Enabled = true;
                return;
            }
            Clmsg.frmP.sMsg = "Confirma Exclusão??";
            if (Clmsg.frmP.bConf)
            {
                // Deletes the controller whose id the current row shows, and removes it locally
                // only if exibResut returns true.
                cmdBd.ExecmdProc("PPDelControladores", lblIdControlador.Text);
                if (Clmsg.exibResut(cmdBd.SError, false))
                    bdsDados.RemoveCurrent();
            }
        }

        /// <summary>
        /// Wired to KeyPress of every box, so a keystroke enables Save.
        /// </summary>
        private void Campo_Changed(object sender, EventArgs e)
        {
            btnAltA.Enabled = true;
        }
    }
}
