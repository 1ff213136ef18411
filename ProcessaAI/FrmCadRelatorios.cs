/*
 * A grid editor for report definitions. Rows come from PPSelRelatorios into a BindingSource, and
 * the grid gets one column per name in sColunas plus the code. Salvar sends the current row to
 * PPUpdRelatorios as a comma-separated argument list. bNovo and the button states track whether an
 * unsaved added row exists, and each successful save or delete reloads the whole list. cmdBd must
 * be assigned before the form loads, because every query goes through it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassDados;
using ClassGenerica;
using Messagens;

namespace ProcessaAI
{
    public partial class FrmCadRelatorios : Form
    {
        /// <summary>
        /// After each call the code checks SError; a non-null value means the call failed.
        /// </summary>
        public ClasseDml cmdBd;
        private RotinasFormWindows cmfw = new RotinasFormWindows();
        private ClsMessagens Clmsg = new ClsMessagens();
        private BindingSource bdsDados = new BindingSource();
        /// <summary>
        /// True from Add until a successful save. It makes the save send NULL as the code and makes
        /// delete do nothing.
        /// </summary>
        private bool bNovo = false;

        // Colunas de PPSelRelatorios na ordem dos parâmetros de PPUpdRelatorios.
        private static readonly string[] sColunas = {
            "DesRelatorio", "MemObs", "NomReport", "NomProcedureR",
            "DomParam1", "Tam1", "DesParametro1", "Proc1", "LabelParam1",
            "DomParam2", "Tam2", "DesParametro2", "Proc2", "LabelParam2",
            "DomParam3", "Tam3", "DesParametro3", "Proc3", "LabelParam3",
            "DomParam4", "Tam4", "DesParametro4", "Proc4", "LabelParam4",
            "DomParam5", "Tam5", "DesParametro5", "Proc5", "LabelParam5",
            "DomParam6", "Tam6", "DesParametro6", "Proc6", "LabelParam6" };

        public FrmCadRelatorios()
        {
            InitializeComponent();
        }

        /// <summary>
        /// On error it shows SError and returns false without touching binds. Otherwise it resets
        /// Position before swapping in the new DataSet and binds its first table.
        /// </summary>
        private bool updatBds(ref BindingSource binds, string sProc, string sParam)
        {
            DataSet dts = cmdBd.Excsel(sProc, sParam);
            if (cmdBd.SError != null)
            {
                MessageBox.Show(cmdBd.SError, "Aviso");
                return false;
            }
            binds.Position = 0;
            binds.DataSource = dts;
            binds.DataMember = dts.Tables[0].TableName;
            return true;
        }

        private void FrmCadRelatorios_Load(object sender, EventArgs e)
        {
            updatBds(ref bdsDados, "PPSelRelatorios", "");
            cmfw.CriaGrid(ref dtgDados, "Cod", "CodRelatorio", 40);
            foreach (string sCol in sColunas)
                cmfw.CriaGrid(ref dtgDados, sCol, sCol, sCol == "DesRelatorio" || sCol == "MemObs" ? 200 : 90);
            // This must be off before DataSource is assigned, or the grid would add a column for
            // every table field alongside the ones built above.
            dtgDados.AutoGenerateColumns = false;
            dtgDados.DataSource = bdsDados;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            bdsDados.AddNew();
            bdsDados.Position = bdsDados.Count - 1; // Mono keeps the old row current after AddNew
            DataRowView drv = (DataRowView)bdsDados.Current;
            for (int i = 1; i <= 6; i++)
            {
                // A new row starts with defaults in all six parameter slots: DomParam "X" and size
                // 100.
                drv["DomParam" + i] = "X";
                drv["Tam" + i] = 100;
            }
            bNovo = true;
            btnAdd.Enabled = false;
            btnSalvar.Enabled = true;
        }

        private void dtgDados_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            btnSalvar.Enabled = true;
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // Commits the grid's pending cell edit first and then the row edit, so the values read
            // below include what the user just typed.
            dtgDados.EndEdit();
            bdsDados.EndEdit();
            DataRowView drv = (DataRowView)bdsDados.Current;
            if (drv == null) return;
            if (drv["DesRelatorio"].ToString().Trim() == "")
            {
                Clmsg.frmA.sMsg = "Informe a Descrição do Relatório!";
                return;
            }
            string sPar = "";
            foreach (string sCol in sColunas)
            {
                string sVal = drv[sCol].ToString();
                // Tam values go unquoted with a leading "0", so an empty size becomes 0 and 15
                // becomes 015. Every other value is quoted with its single quotes doubled, so it's
                // becomes 'it''s'.
                sPar += (sPar == "" ? "" : ",") + (sCol.StartsWith("Tam") ? "0" + sVal : "'" + sVal.Replace("'", "''") + "'");
            }
            // The code comes first: NULL for a new row, otherwise the existing CodRelatorio. The
            // 34 values follow in sColunas order.
            cmdBd.ExecmdProc("PPUpdRelatorios", (bNovo ? "NULL" : drv["CodRelatorio"].ToString()) + "," + sPar);

            // On failure exibResut shows the error and the form stays in its editing state, so the
            // user can correct the row and save again.
            if (Clmsg.exibResut(cmdBd.SError, true))
            {
                bNovo = false;
                updatBds(ref bdsDados, "PPSelRelatorios", "");
                btnAdd.Enabled = true;
                btnSalvar.Enabled = false;
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            DataRowView drv = (DataRowView)bdsDados.Current;
            // An added row that has not been saved has no CodRelatorio yet, so delete is ignored
            // until it is saved.
            if (drv == null || bNovo) return;
            Clmsg.frmP.sMsg = "Confirma Exclusão??";
            // Setting sMsg above shows the dialog modally, so bConf already holds the user's
            // answer here.
            if (Clmsg.frmP.bConf)
            {
                cmdBd.ExecmdProc("PPDelRelatorios", drv["CodRelatorio"].ToString());
                if (Clmsg.exibResut(cmdBd.SError, false))
                    updatBds(ref bdsDados, "PPSelRelatorios", "");
            }
        }
    }
}
