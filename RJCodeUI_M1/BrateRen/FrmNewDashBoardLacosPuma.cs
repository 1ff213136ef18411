/*
 * A vehicle-flow dashboard that runs stored procedures through cmdBd and binds the results to four
 * charts, a total label and an ID grid. Load opens a connection when none was supplied, keeps each
 * chart's first series, fills the location combo and loads the ID grid. The confirm button calls
 * getdados, which builds one argument string from location text, date and time range and asks for
 * a different type code per chart. F10 or the IDS checkbox shows or hides the ID panel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Configuration;
using System.Windows.Forms.DataVisualization.Charting;
using ClassGenerica;
using RJCodeUI_M1.RJForms;

namespace RJCodeUI_M1.BrateRen {
    public partial class FrmNewDashBoardLacosPuma : RJChildForm {
       
        /// <summary>
        /// Load creates and connects a new instance only while this is null, so an instance
        /// assigned before Load is used as it is.
        /// </summary>
        public ClassDados.ClasseDml cmdBd;
        private RotinasFormWindows cmfw = new RotinasFormWindows();
        /// <summary>
        /// Set in Load from the designer series and put back into the charts by getdados on every
        /// refresh.
        /// </summary>
        private Series series1 = null;
        private Series series2 = null;

        private Series schatTipo = null;
        private Series schatTipob = null;

        /// <summary>
        /// Replaced wholesale by setDts through ref; these empty instances are only the starting
        /// values.
        /// </summary>
        private DataSet dtsF = new DataSet();
        private DataSet dtsF2 = new DataSet();
        private DataSet dtsF2b = new DataSet();
        private DataSet dtsTop = new DataSet();
        private DataSet dtsFZero = new DataSet();
        private BindingSource bindsTop = new BindingSource();
        private BindingSource bindsDados = new BindingSource();
        private BindingSource bindsDadosCiclo = new BindingSource();
        private BindingSource bindsDadosCiclo2 = new BindingSource();
        private BindingSource bindsID = new BindingSource();

        public FrmNewDashBoardLacosPuma() {
            InitializeComponent();
          
        }

        /// <summary>
        /// Doubles single quotes so the text can sit inside a quoted SQL literal, e.g. a'b becomes
        /// a''b; null becomes an empty string.
        /// </summary>
        private static string sqlTexto(string sValor)
        {
            return sValor == null ? "" : sValor.Replace("'", "''");
        }

        /// <summary>
        /// Any exception is swallowed, so a failed query leaves binds on its previous data.
        /// </summary>
        private void updateBds(ref BindingSource binds, string sProc, string sParam)
        {
            try
            {
                DataSet dtsF = cmdBd.Excsel(sProc, sParam);
                binds.DataSource = dtsF;
                binds.DataMember = dtsF.Tables[0].TableName;
            }
            catch
            {
               
            }            
        }

        /// <summary>
        /// Builds location, the same date twice as start and end, start time, end time and type
        /// code; unlike the other overload, errors propagate.
        /// </summary>
        private void updateBds(ref BindingSource binds, string sControlador, int iTipo=0)
        {
            string sInstrucao = "'" + sqlTexto(sControlador) + "','" + string.Format("{0:yyyy-MM-dd}", dataIni.Value)+ "'"+
               "," + "'"+ string.Format("{0:yyyy-MM-dd}", dataIni.Value)
               + "'"+",'"+ sqlTexto(this.txtHoraIni.Text) + "','" + sqlTexto(txtHoraFin.Text) +"'"
               + "," + iTipo.ToString();

            DataSet dtsF = cmdBd.Excsel("PPSelStatumsATMCVD", sInstrucao);
            binds.DataSource = dtsF;
            binds.DataMember = dtsF.Tables[0].TableName;

        }

        /// <summary>
        /// Example argument for location X, type 3 and the default times:
        /// 'X','2023-05-29','2023-05-29','00:00:00','23:59:59',3. Tables[0] throws if the procedure
        /// returns no table.
        /// </summary>
        private void setDts(ref DataSet dtsVel, ref BindingSource binds, string sLocal, int iTipo = 0)
        {

            string sInstrucao = "'" + sqlTexto(sLocal) + "','" + string.Format("{0:yyyy-MM-dd}", dataIni.Value) + "'" +
                "," + "'" + string.Format("{0:yyyy-MM-dd}", dataIni.Value)
                + "'" + ",'" + sqlTexto(this.txtHoraIni.Text) + "','" + sqlTexto(txtHoraFin.Text) + "'"
                + "," + iTipo.ToString();
          
            dtsVel = cmdBd.Excsel("PPSelVolumetriaFluxo", sInstrucao);
            binds.DataSource = dtsVel;
            binds.DataMember = dtsVel.Tables[0].TableName;
           
        }

        private void getdados() {

            this.chatTipo.DataSource = null;
            this.chatTipo2.DataSource = null;
            this.chatFluxo.DataSource = null;
            this.chatTop.DataSource = null;

            // Both calls share bindsDadosCiclo2, which ends up on dtsF2b; the charts bind to the
            // DataSets directly.
            setDts(ref dtsF2, ref bindsDadosCiclo2, cboLocais.Text, 3);
            setDts(ref dtsF2b, ref bindsDadosCiclo2, cboLocais.Text, 4);
            // Type 2 when "1 Hora" is checked, otherwise 1.
            setDts(ref dtsF, ref bindsDadosCiclo, cboLocais.Text, (rbHora.Checked ? 2 : 1));
            setDts(ref dtsTop, ref bindsTop, cboLocais.Text, 6);
            // Removes the current series and re-adds the one kept in Load, keeping its designer X
            // and Y members; this needs Load to have run first.
            this.chatTipo.Series.RemoveAt(0);
            this.chatTipo.Series.Add(schatTipo);
            this.chatTipo2.Series.RemoveAt(0);
            this.chatTipo2.Series.Add(schatTipob);
            this.chatFluxo.Series.RemoveAt(0);
            this.chatFluxo.Series.Add(series1);
            this.chatTop.Series.RemoveAt(0);
            this.chatTop.Series.Add(series2);
            this.chatTipo.DataSource = dtsF2;
            this.chatTipo2.DataSource = dtsF2b;
            this.chatFluxo.DataSource = dtsF;
            this.chatTop.DataSource = dtsTop;


            // Same argument layout with type code 5; Exevalue's single value becomes the total
            // label.
            string sInstrucao = "'" + sqlTexto(cboLocais.Text) + "','" + string.Format("{0:yyyy-MM-dd}", dataIni.Value) + "'" +
                "," + "'" + string.Format("{0:yyyy-MM-dd}", dataIni.Value)
                + "'" + ",'" + sqlTexto(this.txtHoraIni.Text) + "','" + sqlTexto(txtHoraFin.Text) + "', 5";
            lblFluxo.Text = cmdBd.Exevalue("PPSelVolumetriaFluxo", sInstrucao);


        }

        /// <summary>
        /// AppSettings returns null for a missing key, so ToString throws before any connection is
        /// tried.
        /// </summary>
        private void Conexao()
        {
            cmdBd.fechaConn();

            string Servidor = ConfigurationManager.AppSettings["Servidor-Sql"].ToString();
            string CBanco = ConfigurationManager.AppSettings["Banco-SQL"].ToString();

            cmdBd.sqlConnectionString = "Data Source=" + Servidor + ";Initial Catalog=" +
                CBanco + ";Persist Security Info=True;Password=<password>;User ID=<user>";

            cmdBd.abreConn();

            if (cmdBd.SError != null)
            {      
               
            }
        }

        private void FrmNewDashBoard_Load(object sender, EventArgs e) {
            pnlTitleBar.Visible = false;

            if (this.cmdBd == null)
            {
                cmdBd = new ClassDados.ClasseDml();
                Conexao();
            }

            // Replaces the fixed designer date with today.
            this.dataIni.Value = DateTime.Now;
            this.series1 = this.chatFluxo.Series[0];
            this.series2 = this.chatTop.Series[0];

            this.schatTipo = this.chatTipo.Series[0];
            this.schatTipob = this.chatTipo2.Series[0];

            // Cod is the value member, but the queries send cboLocais.Text, which is the shown
            // TxtLocal or whatever was typed.
            DataSet dts_Locais = cmdBd.Excsel("PPSelEndLaco","");
            this.cboLocais.DataSource = dts_Locais.Tables[0];
            this.cboLocais.DisplayMember = "TxtLocal";
            this.cboLocais.ValueMember = "Cod";

            updateBds(ref bindsID, "PPSelPontoVigia", "'" + sqlTexto(this.txtID.Text) + "'");

            cmfw.CriaGrid(ref dtgIDs, "ID", "IDEquipamento", 50, DataGridViewContentAlignment.MiddleRight);
            cmfw.CriaGrid(ref dtgIDs, "Faixa", "IDLaco", 80, DataGridViewContentAlignment.MiddleLeft);
            cmfw.CriaGrid(ref dtgIDs, "Local", "TxtLocal", 250, DataGridViewContentAlignment.MiddleLeft);
            cmfw.CriaGrid(ref dtgIDs, "Datini", "Datini", 100, DataGridViewContentAlignment.MiddleLeft);
            cmfw.CriaGrid(ref dtgIDs, "DatFin", "DatFina", 100, DataGridViewContentAlignment.MiddleLeft);

            // Keeps the grid to the columns added above.
            this.dtgIDs.AutoGenerateColumns = false;
            this.dtgIDs.DataSource = bindsID;


        }

        private void rjButton14_Click(object sender, EventArgs e) {
            getdados();
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            updateBds(ref bindsID, "PPSelPontoVigia", "'" + sqlTexto(this.txtID.Text) + "'");
        }

        private void FrmNewDashBoardLacosPuma_KeyUp(object sender, KeyEventArgs e)
        {
            // Toggling here does not change ckIDs, so the checkbox and the panel can disagree.
            if (e.KeyCode == Keys.F10) this.pnIDs.Visible = !this.pnIDs.Visible;

        }

        private void ckIDs_CheckedChanged(object sender, EventArgs e)
        {
            this.pnIDs.Visible = ckIDs.Check;
        }
    }
}
