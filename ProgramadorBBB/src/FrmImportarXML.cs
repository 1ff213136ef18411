/*
 * Imports a controller record, and everything below it, from a folder of XML files into the
 * database through cmdBd, with one stored-procedure call per row. button1_Click, wired to
 * btnUPLoad, first reads the controller row. It clears an existing controller of the same name and
 * inserts the new one. Then it walks each ring, re-reading the other files for every ring and
 * keeping only the rows whose IDAnel matches; after each parent insert it queries back the
 * database id for the child rows to use. All writes sit between ControlaTran(0) and
 * ControlaTran(1), and each checked failure calls ControlaTran(2) and returns. btnExp_Click works
 * the other way, writing one XML file and one MD5 line per export procedure, while enviarFTP and
 * UpdateAppSettings are separate helpers for FTP upload and the app config file.
 */
using Messagens;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Windows.Forms;
using ClassDados;

namespace ProgramadorBBB
{
    public partial class FrmImportarXML : Form
    {
        private ClassGenerica.RotinasFormWindows cmfw = new ClassGenerica.RotinasFormWindows();
        private ClassGenerica.RotinaGenerica rGen = new ClassGenerica.RotinaGenerica();
        private ClsMessagens Clmsg = new ClsMessagens();
        /// <summary>
        /// Every query and write in this form goes through this object. It is not created here, so
        /// it must be assigned before import or export runs. After each call its SError is read as
        /// the result: null means the call succeeded.
        /// </summary>
        public ClasseDml cmdBd;

        //Aneis do controlador
        private BindingSource bdsDados = new BindingSource();
        /// <summary>
        /// Passed as the parameter to every export procedure in btnExp_Click, while sNomControlador
        /// names the export subfolder under .\Xml.
        /// </summary>
        public string sIDControlador = "0";
        public string sNomControlador = "";

        //Outras variaveis
        private Boolean bZeraAtualiza = false;
        private string sIpAchou = "";
        private int iIpAchou = 0;

        public FrmImportarXML()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs sProc with sParam through cmdBd.Excsel. When SError stays null it binds binds to
        /// the first table, so callers can read DataSource back as that DataSet. When SError is
        /// set, it shows the error in a message box unless cmdBd.bWeb is set, and returns false. An
        /// exception also returns false, with no message shown.
        /// </summary>
        public bool updatBds(ref BindingSource binds, string sProc, string sParam)
        {
            try
            {
                DataSet ds = cmdBd.Excsel(sProc, sParam);
                if (cmdBd.SError == null)
                {
                    binds.DataSource = ds;
                    // DataMember is set to the first table's name, so a result with no tables
                    // throws here and the method returns false from the catch.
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
                string erro = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Turns a value into text and doubles each single quote, so the text can sit between the
        /// '...' delimiters of a parameter string; a'b becomes a''b, and null or DBNull becomes an
        /// empty string.
        /// </summary>
        private static string Literal(object valor)
        {
            return Convert.ToString(valor).Replace("'", "''");
        }

        /// <summary>
        /// Wired to the form's Load event in the designer and does nothing, so txtLocal starts
        /// empty and a folder must be chosen or typed before importing.
        /// </summary>
        private void FrmContrAneis_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The steps run in a fixed order because each later insert needs an id that an earlier one
        /// produced. The order is the controller, then per ring the ring itself, stages, groups,
        /// group delays, stage-groups, detectors, detector groups, and plans with their stages and
        /// groups. Events, forbidden transitions, alternative stages and the four entreverdes
        /// tables follow for each ring. Green conflicts for the whole controller come last.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                DataSet ds = new DataSet();
                string pasta = "";
                string param = "";
                // Only the first row of the first table is used; an empty file or table throws
                // here and the import ends in the catch.
                ds.ReadXml(txtLocal.Text + @"\" + "PPSelControladoresPG.xml");
                string idControlador = "0";
                string nomeControlador = ds.Tables[0].Rows[0]["NomControlador"].ToString();
                // The controller is looked up by name, and any result other than "0" is taken as
                // the id of an existing controller with that name.
                string excidControlador = cmdBd.Exevalue("PPSelChecaControladorXML", "'" + Literal(nomeControlador) + "'");
                if (excidControlador != "0")
                {
                    Clmsg = new ClsMessagens();
                    Clmsg.frmP.sMsg = "Controlador Já Existe, Atualizar??";
                    // When the controller exists, the import goes on only if frmP.bConf is true
                    // after the message is set; otherwise it returns before any write and before
                    // ControlaTran(0).
                    if (!Clmsg.frmP.bConf)
                        return;
                }
                //Parametros
                pgb.Maximum = 10;
                // The bar starts at 0 of 10, and later steps raise Maximum when they reach it, so
                // the real step count is never needed in advance.
                pgb.Value = 0;
                // From here on, every checked failure calls ControlaTran(2) before returning, and
                // only the last step of the method calls ControlaTran(1).
                cmdBd.ControlaTran(0);
                //verificar se controlador existe
                if (excidControlador != "0")
                {
                    // Runs only for an existing controller, passing its id unquoted, and always
                    // before the insert of the new controller row below.
                    cmdBd.ExecmdProc("PPLimpaControlador", excidControlador);
                    if (cmdBd.SError != null)
                    {
                        Clmsg = new ClsMessagens();
                        Clmsg.frmA.sMsg = "Erro Exclusão Controlador";
                        cmdBd.ControlaTran(2);
                        return;
                    }
                }
                // Builds eleven quoted values separated by commas. With NomControlador a'b and
                // Localizacao X the string begins 'a''b','X', and the final closing quote is added
                // after the last field; the order of these lines is the order the procedure
                // receives them.
                param = param + "'" + Literal(ds.Tables[0].Rows[0]["NomControlador"]);
                param = param + "','" + Literal(ds.Tables[0].Rows[0]["Localizacao"]);
                param = param + "','" + Literal(ds.Tables[0].Rows[0]["NSMEE"]);
                param = param + "','" + Literal(ds.Tables[0].Rows[0]["NumLatitude"]);
                param = param + "','" + Literal(ds.Tables[0].Rows[0]["NumLogitude"]);
                param = param + "','" + Literal(ds.Tables[0].Rows[0]["NSMEECJ1"]);
                param = param + "','" + Literal(ds.Tables[0].Rows[0]["NSMEECJ2"]);
                param = param + "','" + Literal(ds.Tables[0].Rows[0]["NSMEECJ3"]);
                param = param + "','" + Literal(ds.Tables[0].Rows[0]["ModControlador"]);
                param = param + "','" + Literal(ds.Tables[0].Rows[0]["FirmwareControlador"]);
                param = param + "','" + Literal(ds.Tables[0].Rows[0]["NumPortaCentral"]);
                param += "'";
                cmdBd.ExecmdProc("PPInsControladores", param);
                if (cmdBd.SError != null)
                {
                    Clmsg = new ClsMessagens();
                    Clmsg.frmA.sMsg = "Erro Importação Controlador";
                    cmdBd.ControlaTran(2);
                    return;
                }
                //Anéis
                //Carregando Aneis dados
                pasta = txtLocal.Text + @"\" + "PPSelAneisPG.xml";
                param = "";
                DataSet dsA = new DataSet();
                dsA.ReadXml(pasta);
                int linhaA = dsA.Tables[0].Rows.Count;
                if (linhaA == 0)
                {
                    Clmsg = new ClsMessagens();
                    Clmsg.frmA.sMsg = "Não Existem Aneis!!";
                    cmdBd.ControlaTran(2);
                    return;
                }
                // ExecmdProc gives no id back, so the new controller's database id is read by name
                // after the insert; every ring row and the green conflicts are linked to it.
                idControlador = cmdBd.Exevalue("PPSelChecaControladorXML", "'" + Literal(nomeControlador) + "'");
                //loop aneis
                for (int a = 0; a < linhaA; a++)
                {
                    // IDAnel from the XML is the source ring number and is used only to match rows
                    // in the other files, while the inserts below use excidAnel, the database id
                    // of the new ring.
                    string idAnel = dsA.Tables[0].Rows[a]["IDAnel"].ToString();
                    param = idControlador + ",'" + Literal(dsA.Tables[0].Rows[a]["Localizacao"]);
                    param = param + "','" + Literal(dsA.Tables[0].Rows[a]["CLAIntersecao"]);
                    param = param + "','" + Literal(dsA.Tables[0].Rows[a]["NSMEE"]);
                    param = param + "','" + Literal(dsA.Tables[0].Rows[a]["NumLatitude"]);
                    param = param + "','" + Literal(dsA.Tables[0].Rows[a]["NumLongitude"]);
                    param = param + "','" + Literal(dsA.Tables[0].Rows[a]["DomManual"]);
                    param = param + "','" + Literal(dsA.Tables[0].Rows[a]["DomPlanoEspecial"]);
                    // The eighth value is the fixed text S for every imported ring.
                    param = param + "','S'";
                    cmdBd.ExecmdProc("PPInsAneis", param);
                    if (cmdBd.SError != null)
                    {
                        Clmsg = new ClsMessagens();
                        Clmsg.frmA.sMsg = "Erro Importação Aneis";
                        cmdBd.ControlaTran(2);
                        return;
                    }
                    //procurando anel criado
                    string excidAnel = "";
                    // Finds the database id of the ring just inserted from the controller id and
                    // the source ring number, and all child rows of this ring are written with
                    // that id.
                    excidAnel = cmdBd.Exevalue("PPSelChecaAneisXML", "'" + idControlador + "','" + Literal(idAnel) + "'");

                    //Estágios
                    pasta = txtLocal.Text + @"\" + "PPSelEstagiosPG.xml";
                    DataSet dsE = new DataSet();
                    dsE.ReadXml(pasta);
                    int linhaE = dsE.Tables[0].Rows.Count;
                    for (int b = 0; b < linhaE; b++)
                    {
                        if (dsE.Tables[0].Rows[b]["IDAnel"].ToString() == idAnel)
                        {
                            // The ring's database id goes first and unquoted, followed by the
                            // quoted IDEstagio, DPrioritaria and TMPE; ring id 7 with stage 1
                            // gives 7,'1',... and so on.
                            param = excidAnel + ",'" + Literal(dsE.Tables[0].Rows[b]["IDEstagio"]) + "','" + Literal(dsE.Tables[0].Rows[b]["DPrioritaria"]) + "','" + Literal(dsE.Tables[0].Rows[b]["TMPE"]) + "'";
                            cmdBd.ExecmdProc("PPInsEstagiosXML", param);
                            if (cmdBd.SError != null)
                            {
                                Clmsg = new ClsMessagens();
                                Clmsg.frmA.sMsg = "Erro Importação Estágios";
                                cmdBd.ControlaTran(2);
                                return;
                            }
                        }
                    }

                    //GRUPOS Grupos
                    pasta = txtLocal.Text + @"\" + "PPSelGruposPG.xml";
                    DataSet dsG = new DataSet();
                    dsG.ReadXml(pasta);
                    int linhaG = dsG.Tables[0].Rows.Count;
                    for (int b = 0; b < linhaG; b++)
                    {
                        if (dsG.Tables[0].Rows[b]["IDAnel"].ToString() == idAnel)
                        {
                            // Group rows send five quoted values after the ring id, in the order
                            // IDComponente, DomTipo, TVS, AIFRA and DomPiscante.
                            param = excidAnel + ",'" + Literal(dsG.Tables[0].Rows[b]["IDComponente"]) + "','" + Literal(dsG.Tables[0].Rows[b]["DomTipo"]) + "','" + Literal(dsG.Tables[0].Rows[b]["TVS"]) +
                                    "','" + Literal(dsG.Tables[0].Rows[b]["AIFRA"]) + "','" + Literal(dsG.Tables[0].Rows[b]["DomPiscante"]) + "'";
                            cmdBd.ExecmdProc("PPInsGruposXML", param);
                            if (cmdBd.SError != null)
                            {
                                Clmsg = new ClsMessagens();
                                Clmsg.frmA.sMsg = "Erro Importação Grupos";
                                cmdBd.ControlaTran(2);
                                return;
                            }
                        }
                    }

                    //ATRASOGRUPOS
                    pasta = txtLocal.Text + @"\" + "PPSelAtrasoGruposPG.xml";
                    DataSet dsAt = new DataSet();
                    dsAt.ReadXml(pasta);
                    int linhaAt = dsAt.Tables[0].Rows.Count;
                    for (int b = 0; b < linhaAt; b++)
                    {
                        if (dsAt.Tables[0].Rows[b]["IDAnel"].ToString() == idAnel)
                        {
                            // Each delay row links a group (IDComponente) to an origin and
                            // destination stage, with its NumTempo and DomAntecipar values.
                            param = excidAnel + ",'" + Literal(dsAt.Tables[0].Rows[b]["IDComponente"]) + "','" + Literal(dsAt.Tables[0].Rows[b]["IDEstagioO"]) + "','" + Literal(dsAt.Tables[0].Rows[b]["IDEstagioD"]) +
                                    "','" + Literal(dsAt.Tables[0].Rows[b]["NumTempo"]) + "','" + Literal(dsAt.Tables[0].Rows[b]["DomAntecipar"]) + "'";
                            cmdBd.ExecmdProc("PPInsAtrasoGruposXML", param);
                            if (cmdBd.SError != null)
                            {
                                Clmsg = new ClsMessagens();
                                Clmsg.frmA.sMsg = "Erro Importação Atraso Grupos";
                                cmdBd.ControlaTran(2);
                                return;
                            }
                        }
                    }

                    //ESTAGIOGRUPOS Estagio x Grupos
                    pasta = txtLocal.Text + @"\" + "PPSelEstagioGruposPG.xml";
                    DataSet dsEG = new DataSet();
                    dsEG.ReadXml(pasta);
                    int linhaEG = dsEG.Tables[0].Rows.Count;
                    for (int b = 0; b < linhaEG; b++)
                    {
                        if (dsEG.Tables[0].Rows[b]["IDAnel"].ToString() == idAnel)
                        {
                            // Each stage-group row pairs one stage with one group under the ring's
                            // database id.
                            param = excidAnel + ",'" + Literal(dsEG.Tables[0].Rows[b]["IDEstagio"]) + "','" + Literal(dsEG.Tables[0].Rows[b]["IDComponente"]) + "'";
                            cmdBd.ExecmdProc("PPInsEstagioGruposXML", param);
                            if (cmdBd.SError != null)
                            {
                                Clmsg = new ClsMessagens();
                                Clmsg.frmA.sMsg = "Erro Importação Est x Gru";
                                cmdBd.ControlaTran(2);
                                return;
                            }
                        }
                    }

                    //DETETORES 
                    pasta = txtLocal.Text + @"\" + "PPSelDetetoresPG.xml";
                    DataSet dsD = new DataSet();
                    dsD.ReadXml(pasta);
                    int linhaD = dsD.Tables[0].Rows.Count;
                    for (int b = 0; b < linhaD; b++)
                    {
                        if (dsD.Tables[0].Rows[b]["IDAnel"].ToString() == idAnel)
                        {
                            // Detector rows send seven quoted values, ending with the IDEstagio
                            // they are tied to.
                            param = excidAnel + ",'" + Literal(dsD.Tables[0].Rows[b]["IDDetetor"]) + "','" + Literal(dsD.Tables[0].Rows[b]["DomTipo"]) + "','" + Literal(dsD.Tables[0].Rows[b]["DPrioritaria"]) +
                                    "','" + Literal(dsD.Tables[0].Rows[b]["DomFalha"]) + "','" + Literal(dsD.Tables[0].Rows[b]["NumTempoFalhaSim"]) + "','" + Literal(dsD.Tables[0].Rows[b]["NumTempoFalhaNao"]) +
                                    "','" + Literal(dsD.Tables[0].Rows[b]["IDEstagio"]) + "'";
                            cmdBd.ExecmdProc("PPInsDetetoresXML", param);
                            if (cmdBd.SError != null)
                            {
                                Clmsg = new ClsMessagens();
                                Clmsg.frmA.sMsg = "Erro Importação Detetores";
                                cmdBd.ControlaTran(2);
                                return;
                            }
                        }
                    }

                    //GRUPODETETORGERAL
                    pasta = txtLocal.Text + @"\" + "PPSelDetetoresGrupoPG.xml";
                    // This is the one optional file here. If it is missing, detector groups are
                    // skipped for the ring, while any other missing file makes ReadXml throw and
                    // ends the whole import in the catch.
                    if (File.Exists(pasta))
                    {
                        DataSet dsGDG = new DataSet();
                        dsGDG.ReadXml(pasta);
                        int linhaGDG = dsGDG.Tables[0].Rows.Count;
                        // IDGrupoDetGeral holds the source id of the last group inserted, and
                        // IDGrupoDetGeral2 holds the database id Exevalue returned for it; both
                        // start empty for each ring.
                        string IDGrupoDetGeral = "";
                        string IDGrupoDetGeral2 = "";

                        for (int b = 0; b < linhaGDG; b++)
                        {

                            // Group rows carry their own IDAnel; only the current ring's are
                            // imported, as this block runs inside the ring loop.
                            if (dsGDG.Tables[0].Rows[b]["IDAnel"].ToString() != idAnel) continue;
                            string idGDetGeral = dsGDG.Tables[0].Rows[b]["IDGrupoDet"].ToString();
                            // A new group is inserted only when IDGrupoDet differs from the
                            // previous matching row, so rows of one group must be adjacent in the
                            // file. With rows for groups 1, 1, 2, the group insert runs twice and
                            // the detector and schedule inserts run three times each.
                            if (idGDetGeral != IDGrupoDetGeral)
                            {
                                param = "'" + idControlador + "','" + Literal(idGDetGeral) + "',";
                                param = param + "'" + Literal(dsGDG.Tables[0].Rows[b]["IDAnel"]) + "',";
                                param = param + "'" + Literal(dsGDG.Tables[0].Rows[b]["IDEstagio"]) + "',";
                                param = param + "'" + Literal(dsGDG.Tables[0].Rows[b]["NumPesoG"]) + "'";

                                // This insert uses Exevalue instead of ExecmdProc, so the new
                                // group's database id comes back directly and is reused by the
                                // following rows of the same group.
                                IDGrupoDetGeral2 = cmdBd.Exevalue("PPInsGrupoDetXML", param);
                                if (cmdBd.SError != null)
                                {
                                    Clmsg = new ClsMessagens();
                                    Clmsg.frmA.sMsg = "Erro Importação GrupoDetGeral";
                                    cmdBd.ControlaTran(2);
                                    return;
                                }
                                IDGrupoDetGeral = idGDetGeral;
                            }

                            // Every row, whether it started a new group or not, adds its detector
                            // to the current group's database id.
                            param = "'" + IDGrupoDetGeral2 + "',";
                            param = param + "'" + Literal(dsGDG.Tables[0].Rows[b]["IDDetetor"]) + "',";
                            // The comma in NumHW is turned into a dot before quoting, so a value
                            // written as 1,5 is sent as 1.5.
                            param = param + "'" + Literal(dsGDG.Tables[0].Rows[b]["NumHW"].ToString().Replace(",", ".")) + "',";
                            param = param + "'" + Literal(dsGDG.Tables[0].Rows[b]["NumPeso"]) + "'";
                            cmdBd.ExecmdProc("PPInsDetetoresGrupoXML", param);
                            if (cmdBd.SError != null)
                            {
                                Clmsg = new ClsMessagens();
                                Clmsg.frmA.sMsg = "Erro Importação DetetoresGrupo";
                                cmdBd.ControlaTran(2);
                                return;
                            }

                            // Each row also adds one HorInicio and DiaSemana entry under the same
                            // group id.
                            param = "'" + IDGrupoDetGeral2 + "',";
                            param = param + "'" + Literal(dsGDG.Tables[0].Rows[b]["HorInicio"]) + "',";
                            param = param + "'" + Literal(dsGDG.Tables[0].Rows[b]["DiaSemana"]) + "'";
                            cmdBd.ExecmdProc("PPInsHorariaGrupoDetXML", param);
                            if (cmdBd.SError != null)
                            {
                                Clmsg = new ClsMessagens();
                                Clmsg.frmA.sMsg = "Erro Importação  HorariaGrupoDet";
                                cmdBd.ControlaTran(2);
                                return;
                            }
                        }
                    }

                    //PLANOS
                    pasta = txtLocal.Text + @"\" + "PPSelPlanosPG.xml";
                    DataSet dsP = new DataSet();
                    dsP.ReadXml(pasta);
                    int linhaP = dsP.Tables[0].Rows.Count;
                    for (int b = 0; b < linhaP; b++)
                    {
                        if (dsP.Tables[0].Rows[b]["IDAnel"].ToString() == idAnel)
                        {
                            // The source plan id is kept so the plan's stage and group rows below
                            // can be matched; those rows must agree on both IDPlano and IDAnel.
                            string idPlano = dsP.Tables[0].Rows[b]["IDPlano"].ToString();
                            param = excidAnel + ",'" + Literal(dsP.Tables[0].Rows[b]["DomModo"]) + "','" + Literal(dsP.Tables[0].Rows[b]["NumCiclo"]) +
                                   "','" + Literal(dsP.Tables[0].Rows[b]["NumDefasagem"]) + "','" + Literal(dsP.Tables[0].Rows[b]["TbEntreVerdes"]) + "','" + Literal(dsP.Tables[0].Rows[b]["IDPlano"]) + "'";

                            cmdBd.ExecmdProc("PPInsPlanosXML", param);
                            if (cmdBd.SError != null)
                            {
                                Clmsg = new ClsMessagens();
                                Clmsg.frmA.sMsg = "Erro Importação Planos";
                                cmdBd.ControlaTran(2);
                                return;
                            }

                            // The new plan's database id is looked up from the controller id, the
                            // ring id and the source plan id, and it becomes the parent id of the
                            // plan's stage and group rows.
                            string excidPlano = cmdBd.Exevalue("PPSelChecaPlanosXML", idControlador + "," + excidAnel + ",'" + Literal(idPlano) + "'");

                            //PLANO X ESTÁGIO
                            pasta = txtLocal.Text + @"\" + "PPSelPlanoEstagioPG.xml";
                            DataSet dsPE = new DataSet();
                            dsPE.ReadXml(pasta);
                            int linhaPE = dsPE.Tables[0].Rows.Count;
                            for (int c = 0; c < linhaPE; c++)
                            {
                                if (dsPE.Tables[0].Rows[c]["IDPlano"].ToString() == idPlano && dsPE.Tables[0].Rows[c]["IDAnel"].ToString() == idAnel)
                                {
                                    // Plan-stage rows carry the ring id and the plan id unquoted,
                                    // then nine quoted values in the order listed.
                                    param = excidAnel + "," + excidPlano + ",'" + Literal(dsPE.Tables[0].Rows[c]["IDEstagio"]) + "','" + Literal(dsPE.Tables[0].Rows[c]["TempoVD"]) +
                                        "','" + Literal(dsPE.Tables[0].Rows[c]["NumSeq"]) + "','" + Literal(dsPE.Tables[0].Rows[c]["DomDispensavel"]) +
                                        "','" + Literal(dsPE.Tables[0].Rows[c]["DomEstagioAlter"]) + "','" + Literal(dsPE.Tables[0].Rows[c]["TempoETV"]) +
                                        "','" + Literal(dsPE.Tables[0].Rows[c]["TempoMaxVd"]) + "','" + Literal(dsPE.Tables[0].Rows[c]["TempoMinVd"]) +
                                        "','" + Literal(dsPE.Tables[0].Rows[c]["TempoIncVd"]) + "'";
                                    cmdBd.ExecmdProc("PPInsPlanoEstagioXML", param);
                                    if (cmdBd.SError != null)
                                    {
                                        Clmsg = new ClsMessagens();
                                        Clmsg.frmA.sMsg = "Erro Importação Pla x Est";
                                        cmdBd.ControlaTran(2);
                                        return;
                                    }
                                }
                            }

                            //PLANO X GRUPO
                            pasta = txtLocal.Text + @"\" + "PPSelPlanoGruposPG.xml";
                            DataSet dsPG = new DataSet();
                            dsPG.ReadXml(pasta);
                            int linhaPG = dsPG.Tables[0].Rows.Count;
                            for (int d = 0; d < linhaPG; d++)
                            {
                                if (dsPG.Tables[0].Rows[d]["IDPlano"].ToString() == idPlano && dsPG.Tables[0].Rows[d]["IDAnel"].ToString() == idAnel)
                                {
                                    // Plan-group rows are keyed by the plan's database id alone,
                                    // without the ring id.
                                    param = excidPlano + ",'" + Literal(dsPG.Tables[0].Rows[d]["IDComponente"]) + "','" + Literal(dsPG.Tables[0].Rows[d]["DomAtivo"]) + "'";
                                    cmdBd.ExecmdProc("PPInsPlanoGruposXML", param);
                                    if (cmdBd.SError != null)
                                    {
                                        Clmsg = new ClsMessagens();
                                        Clmsg.frmA.sMsg = "Erro Importação Pla x Gru";
                                        cmdBd.ControlaTran(2);
                                        return;
                                    }
                                }
                            }
                        }
                    }

                    //TABELAS HORÁRIAS
                    pasta = txtLocal.Text + @"\" + "PPSelEventosPG.xml";
                    DataSet dsTH = new DataSet();
                    dsTH.ReadXml(pasta);
                    int linhaTH = dsTH.Tables[0].Rows.Count;
                    for (int d = 0; d < linhaTH; d++)
                    {
                        if (dsTH.Tables[0].Rows[d]["IDAnel"].ToString() == idAnel)
                        {
                            // An empty DatEvento is sent as empty text. Otherwise it is parsed
                            // with Convert.ToDateTime under the current culture and rewritten as
                            // yyyy-MM-dd with the time forced to 00:00:00, which drops any time of
                            // day. Text that does not parse throws and ends the import in the
                            // catch.
                            string datEvento = dsTH.Tables[0].Rows[d]["DatEvento"].ToString();
                            if (datEvento != "")
                                datEvento = string.Format("{0:yyyy-MM-dd 00:00:00}", Convert.ToDateTime(datEvento));
                            param = excidAnel + ",'" + Literal(dsTH.Tables[0].Rows[d]["DomEvento"]) + "','" + Literal(dsTH.Tables[0].Rows[d]["HorInicio"]) +
                                    "','" + Literal(dsTH.Tables[0].Rows[d]["DiaSemana"]) + "','" + Literal(dsTH.Tables[0].Rows[d]["IDPlano"]) + "','" + Literal(datEvento) + "'";

                            cmdBd.ExecmdProc("PPInsEventosXML", param);
                            if (cmdBd.SError != null)
                            {
                                Clmsg = new ClsMessagens();
                                Clmsg.frmA.sMsg = "Erro Importação Tabela Horária";
                                cmdBd.ControlaTran(2);
                                return;
                            }
                        }
                    }

                    //Transições Proibidas
                    pasta = txtLocal.Text + @"\" + "PPSelTransicaoProibidaPG.xml";
                    DataSet dsTP = new DataSet();
                    dsTP.ReadXml(pasta);
                    int linhaTP = dsTP.Tables[0].Rows.Count;
                    for (int d = 0; d < linhaTP; d++)
                    {
                        if (dsTP.Tables[0].Rows[d]["IDAnel"].ToString() == idAnel)
                        {
                            // The rows form a matrix. Each column whose cell reads true in any
                            // letter case and whose name starts with ES marks a forbidden move
                            // from the row's ESXX value to the stage named by that column; cells
                            // with any other value are skipped.
                            for (int c = 0; c < dsTP.Tables[0].Columns.Count; c++)
                            {
                                if (dsTP.Tables[0].Rows[d][c].ToString().ToLower() == "true")
                                {
                                    if (dsTP.Tables[0].Columns[c].ToString().Substring(0, 2) == "ES")
                                    {
                                        // The column name itself is sent as the second stage,
                                        // together with the fixed text true.
                                        param = excidAnel + ",'" + Literal(dsTP.Tables[0].Rows[d]["ESXX"]) + "','" + Literal(dsTP.Tables[0].Columns[c]) + "','true'";
                                        cmdBd.ExecmdProc("PPUpdTransicaoProibidaXML", param);
                                        if (cmdBd.SError != null)
                                        {
                                            Clmsg = new ClsMessagens();
                                            Clmsg.frmA.sMsg = "Erro Importação Transição Proibidas";
                                            cmdBd.ControlaTran(2);
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //TABELA ESTAGIO ALTERNATIVO
                    pasta = txtLocal.Text + @"\" + "PPSelEstaAlternativoPG.xml";
                    DataSet dsTE = new DataSet();
                    dsTE.ReadXml(pasta);
                    int linhaTE = dsTE.Tables[0].Rows.Count;
                    for (int i = 0; i < linhaTE; i++)
                    {
                        if (dsTE.Tables[0].Rows[i]["IDAnel"].ToString() == idAnel)
                        {
                            // Each matching row sends the origin, destination and alternative
                            // stage ids, keyed by the ring's database id.
                            param = excidAnel + ",'" + Literal(dsTE.Tables[0].Rows[i]["IDEstagioO"]) + "','" + Literal(dsTE.Tables[0].Rows[i]["IDEstagioD"]) + "','" + Literal(dsTE.Tables[0].Rows[i]["IDEstagioA"]) + "'";

                            cmdBd.ExecmdProc("PPupdEstagioAlternativoXML", param);
                            if (cmdBd.SError != null)
                            {
                                Clmsg = new ClsMessagens();
                                Clmsg.frmA.sMsg = "Erro Importação Estágios Alternativos";
                                cmdBd.ControlaTran(2);
                                return;
                            }
                        }
                    }

                    //TABELA ENTREVERDES
                    string nomArqEV = "";
                    // Four files make up the entreverdes data. Passes t 0 and 1 (VT1, PT1) are
                    // sent as table 1, and passes t 2 and 3 (VT2, PT2) as table 2, through the tab
                    // value of each row.
                    for (int t = 0; t < 4; t++)
                    {
                        string tab = "1";
                        if (t > 1)
                            tab = "2";
                        if (t == 0)
                            nomArqEV = txtLocal.Text + @"\" + "PPSelEntreVerdesVT1PG.xml";
                        if (t == 1)
                            nomArqEV = txtLocal.Text + @"\" + "PPSelEntreVerdesPT1PG.xml";
                        if (t == 2)
                            nomArqEV = txtLocal.Text + @"\" + "PPSelEntreVerdesVT2PG.xml";
                        if (t == 3)
                            nomArqEV = txtLocal.Text + @"\" + "PPSelEntreVerdesPT2PG.xml";
                        DataSet dsEV = new DataSet();
                        dsEV.ReadXml(nomArqEV);
                        // A missing entreverdes file throws here, just like the other required
                        // files.
                        int linhaEV = dsEV.Tables[0].Rows.Count;
                        for (int i = 0; i < linhaEV; i++)
                        {
                            if (dsEV.Tables[0].Rows[i]["IDAnel"].ToString() == idAnel)
                            {
                                param = excidAnel + ",'" + Literal(dsEV.Tables[0].Rows[i]["IDComponente"]) + "','" + Literal(dsEV.Tables[0].Rows[i]["IDEstagioO"]) + "','" + Literal(dsEV.Tables[0].Rows[i]["IDEstagioD"]) + "','" +
                                        Literal(dsEV.Tables[0].Rows[i]["TAmarelo"]) + "','" + Literal(dsEV.Tables[0].Rows[i]["TVermelhoL"]) + "','" + tab + "','" + Literal(dsEV.Tables[0].Rows[i]["DomTipo"]) + "'";
                                cmdBd.ExecmdProc("PPInsEntreVerdesXML", param);
                                if (cmdBd.SError != null)
                                {
                                    Clmsg = new ClsMessagens();
                                    Clmsg.frmA.sMsg = "Erro Importação Tabela EntreVerdes";
                                    cmdBd.ControlaTran(2);
                                    return;
                                }
                            }
                        }
                        // Maximum is raised first so Value never goes past it, which ProgressBar
                        // rejects with an exception; at 10 of 10, the next step makes it 11 of 11.
                        if (pgb.Maximum == pgb.Value) pgb.Maximum++;
                        pgb.Value++;
                    }
                    // One more step is added per ring after its four entreverdes tables, so each
                    // ring adds five steps and a single ring ends at 5 of 10 before the final step
                    // below.
                    if (pgb.Maximum == pgb.Value) pgb.Maximum++;
                    pgb.Value++;
                }

                //Conflitos Verdes
                string nomArqCV = txtLocal.Text + @"\" + "PPSelConflitoVerdePG.xml";
                DataSet dsCV = new DataSet();
                dsCV.ReadXml(nomArqCV);
                int linhaCV = dsCV.Tables[0].Rows.Count;
                for (int b = 0; b < linhaCV; b++)
                {
                    // Unlike the forbidden-transition matrix, every column whose cell reads true
                    // is sent, whatever its name, with the row's GFXX value and the column name as
                    // the pair.
                    for (int c = 0; c < dsCV.Tables[0].Columns.Count; c++)
                    {
                        if (dsCV.Tables[0].Rows[b][c].ToString().ToLower() == "true")
                        {
                            param = idControlador + ",'" + Literal(dsCV.Tables[0].Rows[b]["GFXX"]) + "','" + Literal(dsCV.Tables[0].Columns[c]) + "','true'";
                            cmdBd.ExecmdProc("PPUpdConflitoVerdeXML", param);
                            if (cmdBd.SError != null)
                            {
                                Clmsg = new ClsMessagens();
                                Clmsg.frmA.sMsg = "Erro Importação Conflitos Verdes";
                                cmdBd.ControlaTran(2);
                                return;
                            }
                        }
                    }
                }
                if (pgb.Maximum == pgb.Value) pgb.Maximum++;
                pgb.Value++;
                // Reached only when every step above succeeded. ControlaTran(1) ends the sequence
                // opened by ControlaTran(0), and frmS is then shown modally.
                cmdBd.ControlaTran(1);
                Clmsg = new ClsMessagens();
                Clmsg.frmS.ShowDialog();
            }
            catch (Exception ex)
            {
                // Any exception ends up here and calls ControlaTran(2), then shows the exception
                // text. That includes a missing or unreadable XML file, a missing column or a date
                // that does not parse.
                cmdBd.ControlaTran(2);
                MessageBox.Show("Erro:\r\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Uploads one local file to the FTP host named by the FTPBBB app setting, first deleting
        /// any file of the same name there. Returns false when reading the file, building the URI
        /// or copying fails, and true otherwise. With bCopia false it only tries the delete and
        /// returns true whether or not the delete worked.
        /// </summary>
        private Boolean enviarFTP(string filename, Boolean bCopia = true, string sDestino = "", Boolean bFtp21 = false, string sLogin = "", string sSenha = "")
        {
            try
            {
                FileInfo objFile = new FileInfo(filename);

                // Create the request and set the URI
                long quant = objFile.Length / 10;
                // A missing FTPBBB setting throws on ToString and returns false. With bFtp21
                // false, port 2121 is appended and the file goes to the root. With it true, the
                // default port is used and the path is /Hard Disk/ plus sDestino plus the file
                // name, so sDestino needs its own trailing slash: cfg/ with a.xml gives /Hard
                // Disk/cfg/a.xml.
                string ftpPath = System.Configuration.ConfigurationManager.AppSettings["FTPBBB"].ToString();
                string strURI = "";
                if (!bFtp21)
                {
                    ftpPath += ":2121";
                    strURI = "ftp://" + ftpPath + "/" + objFile.Name;
                }
                else
                    strURI = "ftp://" + ftpPath + "/Hard Disk/" + sDestino + objFile.Name;
                //apagando arquivo

                try
                {
                    // The delete runs first and any error from it is ignored, including the file
                    // not existing yet, so it never stops the upload that follows.
                    FtpWebRequest requestApaga = (FtpWebRequest)WebRequest.CreateDefault(new Uri(strURI));
                    requestApaga.Credentials = new NetworkCredential(sLogin, sSenha);
                    requestApaga.Method = WebRequestMethods.Ftp.DeleteFile;

                    FtpWebResponse responseApaga = (FtpWebResponse)requestApaga.GetResponse();
                    responseApaga.Close();
                }
                catch
                {;
                }

                if (bCopia)
                {

                    FtpWebRequest requestFtp = (FtpWebRequest)WebRequest.CreateDefault(new Uri(strURI));
                    requestFtp.Credentials = new NetworkCredential(sLogin, sSenha);
                    requestFtp.KeepAlive = false;
                    requestFtp.Method = WebRequestMethods.Ftp.UploadFile;

                    // When in doubt, use these options
                    requestFtp.UseBinary = true;
                    // ContentLength is set from the file size before streaming, and the file is
                    // then copied in 2048-byte blocks until Read returns 0.
                    requestFtp.ContentLength = objFile.Length;
                    requestFtp.UsePassive = true;

                    // Copy the contents of the file to the request stream.
                    int buffLength = 2048;
                    byte[] buff = new byte[buffLength];
                    int contentLen;
                    FileStream fs = objFile.OpenRead();
                    try
                    {
                        // Stream to which the file to be upload is written
                        Stream strm = requestFtp.GetRequestStream();
                        // Read from the file stream 2kb at a time
                        contentLen = fs.Read(buff, 0, buffLength);

                        // Till Stream content ends
                        while (contentLen != 0)
                        {
                            // Write Content from the file stream to the FTP Upload Stream
                            strm.Write(buff, 0, contentLen);
                            contentLen = fs.Read(buff, 0, buffLength);
                        }

                        // Close the file stream and the Request Stream
                        strm.Close();
                        fs.Close();
                        // Abort is called after the stream is closed and no response is read, so
                        // success is judged only by no exception having been thrown during the
                        // copy.
                        requestFtp.Abort();
                    }
                    catch (Exception)
                    {
                        try
                        {
                            fs.Close();
                            requestFtp.Abort();
                        }
                        catch
                        {
                            ;
                        }
                        // Any error during the copy closes the file, aborts the request, ignores
                        // errors from both, and returns false.
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Exports the current controller. PPSelProcExportacao lists procedure names, and each one
        /// is run with sIDControlador and saved as
        /// .\Xml\&lt;sNomControlador&gt;\&lt;procedure&gt;.xml. Hash.txt in the same folder gets
        /// one line per file: the procedure name, a comma and the Base64 MD5 of the bytes written.
        /// </summary>
        private void btnExp_Click(object sender, EventArgs e)
        {
            try
            {
                lblMsg.Text = "Exportando Base de dados...";
                lblMsg.Refresh();
                MD5 md5 = new MD5CryptoServiceProvider();
                string proced = "";
                string pasta = "";
                DataSet ds = cmdBd.Excsel("PPSelProcExportacao", "");
                DataSet dsEnvia = new DataSet();

                pgb.Value = 0;

                //limpa arquivo com os hashes
                string nomArq = ".\\Xml\\" + sNomControlador + @"\Hash.txt";
                if (!Directory.Exists(Path.GetDirectoryName(nomArq))) Directory.CreateDirectory(Path.GetDirectoryName(nomArq));
                try { File.Delete(nomArq); }
                catch { ; }
                StreamWriter f = new StreamWriter(nomArq, true);
                // The bar counts one step per procedure, and Value is set to b + 1 after each
                // file, so it ends exactly at Maximum.
                pgb.Maximum = ds.Tables[0].Rows.Count;
                for (int b = 0; b < ds.Tables[0].Rows.Count; b++)
                {
                    proced = ds.Tables[0].Rows[b]["NomProcedure"].ToString();
                    //gera xml
                    if (!this.updatBds(ref bdsDados, proced, sIDControlador))
                    {
                        f.Close();
                        throw new Exception("Falha: " + proced);
                    }
                    dsEnvia = (DataSet)bdsDados.DataSource;
                    pasta = ".\\Xml\\" + sNomControlador + @"\" + proced + ".xml";
                    try { File.Delete(pasta); }
                    catch { ; }
                    // WriteSchema stores the table schema inside the file, so ReadXml can restore
                    // the column types later.
                    dsEnvia.WriteXml(pasta, XmlWriteMode.WriteSchema);
                    // The hash is computed from the bytes on disk after WriteXml has finished, not
                    // from the DataSet itself.
                    string hash = proced + "," + (Convert.ToBase64String(md5.ComputeHash(File.ReadAllBytes(pasta))));
                    f.WriteLine(hash);
                    pgb.Value = b + 1;
                    // DoEvents lets the label and the bar repaint between files, because the whole
                    // export runs on the UI thread.
                    Application.DoEvents();
                }
                f.Close();
                // sender must be a Button, and exibResut runs unless the click came from
                // btnUPLoad.
                if (((Button)sender).Name != "btnUPLoad")
                    Clmsg.exibResut(cmdBd.SError, true);
                lblMsg.Text = "Sucesso Exportação";
                lblMsg.Refresh();
            }
            catch (Exception ex)
            {
                lblMsg.Text = "Erro Exportação!!";
                lblMsg.Refresh();
                MessageBox.Show("Erro:\r\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void btnEmulador_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens FrmMonitor modally, so this handler returns only when that window closes.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            FrmMonitor frmMon = new FrmMonitor();
            frmMon.ShowDialog();
        }

        private void FrmExportaDados_KeyUp(object sender, KeyEventArgs e)
        {
            // F10 toggles bZeraAtualiza, and btnUPLoad turns blue while it is set. KeyPreview is
            // true in the designer, so this fires even when a child control has focus.
            if (e.KeyCode == Keys.F10) bZeraAtualiza = !bZeraAtualiza;
            if (bZeraAtualiza) btnUPLoad.BackColor = Color.Blue;
            else btnUPLoad.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Writes one appSettings key to the executable's config file and reloads that section, so
        /// later reads through ConfigurationManager.AppSettings see the new value without a
        /// restart; FTPBBB in enviarFTP is read that way. The key is removed first, with any error
        /// ignored, so Add writes a single entry holding only the new value.
        /// </summary>
        public static void UpdateAppSettings(string chave, string valor)
        {
            var configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            try
            {
                configuration.AppSettings.Settings.Remove(chave);
            }
            catch
            {
                ;
            }
            configuration.AppSettings.Settings.Add(chave, valor);
            configuration.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// Wired to btnOpen in the designer. SelectedPath is copied whatever button closed the
        /// dialog, so cancelling writes the dialog's previous selection back into txtLocal.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            // Show the FolderBrowserDialog.
            openDLG.ShowDialog();
            txtLocal.Text = openDLG.SelectedPath;
        }
    }
}
