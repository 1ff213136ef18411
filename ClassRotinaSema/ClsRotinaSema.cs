/*
 * Runs a timed traffic-signal cycle on a Windows Forms screen, using stage plans, stage
 * compositions and intergreen times read from XML files into BindingSources. RunSemaforo reloads
 * those tables and builds the gEsta array, which pairs each stage with its signal groups and the
 * UEstagiosMin control named after them. It then runs simuadorObj once, or repeatedly while bLoop
 * is true. For each stage in plan order, simuadorObj looks up intergreen times from the previous
 * stage, loads amber, red and green tick counters into the entries, and steps one tick at a time
 * while valVd2 spends the counters and recolours the controls. The helpers share gEsta and the
 * BindingSource cursors and filters, so most of them clear the filter and move back to the first
 * row when they finish.
 */
using System;
using System.Data;

using System.Drawing;
using System.Windows.Forms;

using System.Threading;
using System.IO;
using GrupoFocal;

namespace ClassRotinaSema
{
    public class ClsRotinaSema
    {
        /// <summary>
        /// Stop request. simuadorObj checks it after each stage and RunSemaforo after each cycle;
        /// RunSemaforo sets it back to false once its loop ends.
        /// </summary>
        public Boolean bBreak = false;
        /// <summary>
        /// One signal group within one stage: the control that shows it, its remaining amber, red
        /// and green ticks, and bOK. bOK marks the entries the current transition drives through
        /// those counters, while entries with bOK false are held at red.
        /// </summary>
        public struct GruposF 
        {
            public String Estagio;
            public String GrupoF;
            public String NomObj;
            /// <summary>
            /// Remaining green ticks; valVd2 spends them only after iTAm and iTVm have both reached
            /// zero.
            /// </summary>
            public Int32 iTVd;
            /// <summary>
            /// Remaining amber ticks, spent first by valVd2.
            /// </summary>
            public Int32 iTAm;
            /// <summary>
            /// Remaining red ticks, spent after amber and before green.
            /// </summary>
            public Int32 iTVm;
            public UEstagiosMin uEsMin;
            /// <summary>
            /// Component type from the composition tables. "GF" selects the VT1 intergreen table in
            /// TEntVerdes and sets bGrupoV; any other value selects VP1.
            /// </summary>
            public String sDomTipoC;
            public Boolean bGrupoV;
            /// <summary>
            /// True while the entry takes part in the running transition. Set by
            /// SetControleEstagios2 and SetControleEstagiosVm and cleared by ResetControleEstagios.
            /// </summary>
            public Boolean bOK;

        }
        /// <summary>
        /// Form whose thread receives the label updates that exibeTempos posts through BeginInvoke.
        /// </summary>
        public Form frm;
        /// <summary>
        /// Controls searched by exact Name in getEstag.
        /// </summary>
        public UEstagiosMin[] EstagiosMin;
        /// <summary>
        /// Controls linked to a stage control by the last three characters of their Name.
        /// </summary>
        public UGFocal[] GFocal;
        /// <summary>
        /// Built by RunSemaforo with room for every composition row per stage. Slots past the last
        /// filled one keep a null Estagio, so the Estagio comparisons in the helpers pass over
        /// them.
        /// </summary>
        private GruposF[] gEsta;
        public Panel gpEstagios;
        private bool disposed = false;
        /// <summary>
        /// lblTmp shows the stage count-down and lblCiclo the ticks since the cycle began; both are
        /// written only through exibeTempos.
        /// </summary>
        public Label lblTmp;
        public Label  lblCiclo;
        /// <summary>
        /// Repeats the whole cycle in RunSemaforo. In simuadorObj it also resets the previous
        /// stage's controls after each stage.
        /// </summary>
        public Boolean bLoop = false;
        /// <summary>
        /// When true, stages whose DomTipo is "DISPENSAVEL" are run instead of skipped.
        /// </summary>
        public Boolean bBotoeira = false;
        /// <summary>
        /// Tick length divisor: each tick sleeps 1000 / iDiv ms, so 4 gives 250 ms. Zero throws
        /// DivideByZeroException inside the tick loop.
        /// </summary>
        public Int32 iDiv = 4;
        /// <summary>
        /// Tables loaded by loadBase. The ones read here are VT1 and VP1 (intergreen times), EsCo1
        /// and EsCo2 (stage compositions), EstaCompSimu (components per stage) and PlanoEsta (the
        /// stage plan).
        /// </summary>
        private BindingSource bdsEntreVerdesVT1;
        private BindingSource bdsEntreVerdesVT2;
        private BindingSource bdsEntreVerdesVP1;
        private BindingSource bdsEntreVerdesVP2;
        private BindingSource bdsEstaCompSimu;
        private BindingSource bdsEsCo1;
        private BindingSource bdsEsCo2;
        private BindingSource bdsComp;
        private BindingSource bdsPlanoEsta;
        private BindingSource bdsPlanos;

        /// <summary>
        /// Runs Dispose(true), then stops the finalizer from running Dispose(false) later.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Queues Tempos on the thread that owns frm and returns without waiting, so the tick loop
        /// continues while the labels update.
        /// </summary>
        private void exibeTempos(String sTempo1, String sTempo2)
        {
            frm.BeginInvoke(new SetSkDeleg(this.Tempos), new object[] {sTempo1,sTempo2});
        }

        private void Tempos(String sTempo1, String sTempo2)
        {
            lblTmp.Text = sTempo1;
            lblCiclo.Text = sTempo2;
        }

        /// <summary>
        /// The disposed flag turns any second call into a no-op.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    try
                    {
                    }
                    catch (System.Exception xcpt)
                    {
                    }
                }
                disposed = true;
            }
        }
        // Use C# destructor syntax for finalization code.
        ~ClsRotinaSema()
        {
            // Simply call Dispose(false).
            Dispose(false);
        }
        
        /// <summary>
        /// Signature matching Tempos, used by exibeTempos with BeginInvoke.
        /// </summary>
        private delegate void SetSkDeleg(String sDisplay, String sDisplay2);

        public ClsRotinaSema()
        {
        }
        /// <summary>
        /// Rebuilds all ten BindingSources from XML. On a repeat call the old ones are first
        /// unbound, disposed and dropped. A null bdsEntreVerdesVT1 stands for all ten, because they
        /// are always created together here. A table whose file is missing or unreadable stays an
        /// empty BindingSource, because updatBds returns false instead of throwing.
        /// </summary>
        private void loadBase()
        {
            try
            {
                try
                {
                    // Collects garbage and waits for pending finalizers before the tables are
                    // rebuilt.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                catch
                {
                }

                if (bdsEntreVerdesVT1 != null)
                {
                    try
                    {
                        // Detaching each DataSource before Dispose unbinds the old DataSets from
                        // the BindingSources.
                        bdsEntreVerdesVT1.DataSource = null;
                        bdsEntreVerdesVT2.DataSource = null;
                        bdsEntreVerdesVP1.DataSource = null;
                        bdsEntreVerdesVP2.DataSource = null;
                        bdsEstaCompSimu.DataSource = null;
                        bdsEsCo1.DataSource = null;
                        bdsEsCo2.DataSource = null;
                        bdsComp.DataSource = null;
                        bdsPlanoEsta.DataSource = null;
                        bdsPlanos.DataSource = null;
                    }
                    catch 
                    { 
                    }
                    try
                    {
                        bdsEntreVerdesVT1.Dispose(); ;
                        bdsEntreVerdesVT2.Dispose(); ;
                        bdsEntreVerdesVP1.Dispose(); ;
                        bdsEntreVerdesVP2.Dispose(); ;
                        bdsEstaCompSimu.Dispose(); ;
                        bdsEsCo1.Dispose(); ;
                        bdsEsCo2.Dispose(); ;
                        bdsComp.Dispose(); ;
                        bdsPlanoEsta.Dispose(); ;
                        bdsPlanos.Dispose();
                    }
                    catch 
                    {
                    }
                    try
                    {
                        bdsEntreVerdesVT1 = null; ;
                        bdsEntreVerdesVT2 = null; ;
                        bdsEntreVerdesVP1 = null; ;
                        bdsEntreVerdesVP2 = null; ;
                        bdsEstaCompSimu = null; ;
                        bdsEsCo1 = null; ;
                        bdsEsCo2 = null; ;
                        bdsComp = null; ;
                        bdsPlanoEsta = null; ;
                        bdsPlanos = null;
                    }
                    catch 
                    {
                    }
                }
                bdsEntreVerdesVT1 = new BindingSource();
                bdsEntreVerdesVT2 = new BindingSource();
                bdsEntreVerdesVP1 = new BindingSource();
                bdsEntreVerdesVP2 = new BindingSource();
                bdsEstaCompSimu = new BindingSource();
                bdsEsCo1 = new BindingSource();
                bdsEsCo2 = new BindingSource();
                bdsComp = new BindingSource();
                bdsPlanoEsta = new BindingSource();
                bdsPlanos = new BindingSource();

                // The absolute folder under \Hard Disk is used when it exists; otherwise the files
                // are read from the Xml folder under the working directory.
                const String sRootXML = ".\\Xml\\";
                const String sRootXMLCE = "\\Hard Disk\\RenraRex2017\\Xml\\";
                String sPath = sRootXML;
                if (Directory.Exists(sRootXMLCE)) sPath = sRootXMLCE;


                // PlanoEsta is the stage plan that drives both loops. Each call binds its
                // BindingSource to the first table in the file.
                updatBds(ref bdsPlanoEsta, sPath + "PlanoEsta.xml");
                updatBds(ref bdsEsCo1, sPath + "EstagioComposicao.xml");
                updatBds(ref bdsEsCo2, sPath + "EstagioComposicaoInv.xml");
                updatBds(ref bdsEstaCompSimu, sPath + "EstaCompSimu.xml");
                updatBds(ref bdsEntreVerdesVT1, sPath + "EntreVerdesVT1.xml");
                updatBds(ref bdsEntreVerdesVT2, sPath + "EntreVerdesVT2.xml");
                updatBds(ref bdsEntreVerdesVP1, sPath + "EntreVerdesVP1.xml");
                updatBds(ref bdsEntreVerdesVP2, sPath + "EntreVerdesVP2.xml");
                updatBds(ref bdsPlanos, sPath + "Planos.xml");
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Reads one column of the current row as text. bds must be bound to a DataView so that
        /// Current is a DataRowView; on an empty table Current is null and the indexer throws,
        /// which the caller's catch absorbs.
        /// </summary>
        private String getsValor(ref BindingSource bds, String sCampo)
        {
            DataRowView rOpcao = (DataRowView)bds.Current;
            String sValor = rOpcao[sCampo].ToString();
            rOpcao = null;
            return sValor;
        }

        /// <summary>
        /// Numeric form of getsValor. An empty cell counts as 0, and the text goes through
        /// Convert.ToInt16, so non-numeric text or a value outside -32768..32767 throws to the
        /// caller. Example: "" gives 0 and "15" gives 15.
        /// </summary>
        private Int32 getiValor(ref BindingSource bds, String sCampo)
        { 
            DataRowView rOpcao = (DataRowView)bds.Current;
            String sValor = rOpcao[sCampo].ToString();
            if (sValor == "") sValor = "0";
            rOpcao = null;
            return Convert.ToInt16(sValor);
        }

        /// <summary>
        /// Loads an XML file into a new DataSet and binds binds to its first table. Returns false
        /// when the file does not exist or reading fails. A file that yields no table throws at
        /// Tables[0] after DataSource was already assigned, and also returns false.
        /// </summary>
        public Boolean updatBds(ref BindingSource binds, String sXML)
        {
            try
            {
                DataSet ds = new DataSet();
                if (File.Exists(sXML))
                {
                    ds.ReadXml(sXML);
                    binds.DataSource = ds;
                    binds.DataMember = ds.Tables[0].TableName;
                    return true;
                }
                else return false;
            }
            catch (System.Exception ex)
            {
                String i = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// fullVd, corVd, Sema and MaxVd each apply one UEstagiosMin call to every entry of stage
        /// sEst whose bOK equals bOk.
        /// </summary>
        private void fullVd(String sEst, Boolean bOk)
        {
            try
            {
                for (Int32 i = 0; i < gEsta.Length; i++)
                {
                    if (gEsta[i].bOK == bOk && gEsta[i].Estagio == sEst) gEsta[i].uEsMin.fullVd();
                }
            }
            catch (System.Exception ex)
            {
            }
        }
        private void corVd(Color cCor, String sEst, Boolean bOk)
        {
            try
            {
                for (Int32 i = 0; i < gEsta.Length; i++)
                {
                    if (gEsta[i].bOK == bOk && gEsta[i].Estagio == sEst) gEsta[i].uEsMin.corVd(cCor);
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Takes every entry of the stage out of the transition, whatever its bOK value: clears the
        /// control and shows red.
        /// </summary>
        private void ResetControleEstagios(String sEstagio)
        {
            try
            {
                for (Int32 i = 0; i < gEsta.Length; i++)
                {
                    if (gEsta[i].Estagio == sEstagio)
                    {
                        gEsta[i].bOK = false;
                        gEsta[i].uEsMin.clear();
                        gEsta[i].uEsMin.Sema(UEstagiosMin.StructSema.sVermelho, gEsta[i].bGrupoV);
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Clears the controls of the stage's entries that have the given bOK, without touching
        /// their counters or colour state.
        /// </summary>
        private void clearEstagios(Boolean bOk, String sEst)
        {
            try
            {
                for (Int32 i = 0; i < gEsta.Length; i++)
                {
                    if (gEsta[i].bOK == bOk && gEsta[i].Estagio == sEst)
                    {
                        if (gEsta[i].bOK == bOk && gEsta[i].Estagio == sEst)  gEsta[i].uEsMin.clear();
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Walks the whole plan and resets and clears every entry of sEstagio. This leaves the
        /// bdsPlanoEsta cursor at the end of the plan, so a caller that is iterating the plan must
        /// reposition it, as simuadorObj does.
        /// </summary>
        private void limpaUltimo(String sEstagio)
        {
            try
            {
                bdsPlanoEsta.MoveFirst();
                for (Int32 j = 0; j < bdsPlanoEsta.Count; j++)
                {
                    String seEstagio = getsValor(ref bdsPlanoEsta, "IDEstagio");
                    if (sEstagio == seEstagio)
                    {
                        ResetControleEstagios(seEstagio);
                        clearEstagios(true, seEstagio);
                        clearEstagios(false, seEstagio);
                    }
                    bdsPlanoEsta.MoveNext();

                }
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Mirror of limpaUltimo: resets and clears every stage of the plan except sEstagio, and
        /// also leaves the plan cursor at the end.
        /// </summary>
        private void limpaEstagio(String sEstagio)
        {
            try
            {
                bdsPlanoEsta.MoveFirst();
                for (Int32 j = 0; j < bdsPlanoEsta.Count; j++)
                {
                    String seEstagio = getsValor(ref bdsPlanoEsta, "IDEstagio");
                    if (sEstagio != seEstagio)
                    {
                        ResetControleEstagios(seEstagio);
                        clearEstagios(true, seEstagio);
                        clearEstagios(false, seEstagio);
                    }
                    bdsPlanoEsta.MoveNext();
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Returns the largest amber plus red total among all VT1 and VP1 rows from sEstagioO to
        /// sEstagioD, across all components. iTAm and iTVm are overwritten by each row read, so on
        /// return they hold the last row scanned, not the maximum. Example: VT1 rows 4+2 then 3+2
        /// and no VP1 match return 6, with iTAm=3 and iTVm=2. With no matches the result is 0 and
        /// the refs keep their values.
        /// </summary>
        private Int32 TMaxEntVerdes(String sEstagioO, String sEstagioD, ref Int32 iTAm, ref Int32 iTVm)
        {
            Int32 iTOtal = 0;
            Int32 iTOtalM =0;
            Int32 iTOtalU = 0;
            try
            {
                // The filter limits Count and the cursor to matching rows. It is cleared and the
                // cursor reset after the scan, so the next caller sees the full table.
                String sFilt = "IDEstagioO = '" + sEstagioO + "' and IDEstagioD = '" + sEstagioD + "'";
                 
                bdsEntreVerdesVT1.Filter = sFilt;
                if (bdsEntreVerdesVT1.Count > 0)
                {
                                        
                        bdsEntreVerdesVT1.MoveFirst();
                    for (Int32 j = 0; j < bdsEntreVerdesVT1.Count; j++)
                    {
                      
                        iTAm = getiValor(ref bdsEntreVerdesVT1, "TAmarelo");
                        iTVm = getiValor(ref bdsEntreVerdesVT1, "TVermelhoL");
                        iTOtal = iTAm + iTVm;
                        if (iTOtalM < iTOtal) iTOtalM = iTOtal;
                        bdsEntreVerdesVT1.MoveNext();
                    }
                    bdsEntreVerdesVT1.Filter = null;
                        bdsEntreVerdesVT1.MoveFirst();
                                        
                }

                bdsEntreVerdesVP1.Filter = sFilt;
                if (bdsEntreVerdesVP1.Count > 0)
                {
                        bdsEntreVerdesVP1.MoveFirst();
                    for (Int32 j = 0; j < bdsEntreVerdesVP1.Count; j++)
                    {
                       
                        iTAm = getiValor(ref bdsEntreVerdesVP1, "TAmarelo");
                        iTVm = getiValor(ref bdsEntreVerdesVP1, "TVermelhoL");
                        iTOtal = iTAm + iTVm;
                        if (iTOtalM < iTOtal)iTOtalM = iTOtal;

                        bdsEntreVerdesVP1.MoveNext();
                    }
                    bdsEntreVerdesVP1.Filter = null;
                        bdsEntreVerdesVP1.MoveFirst();
                }
            }
            catch (System.Exception ex)
            {
            }
            return iTOtalM;
        }

        /// <summary>
        /// One tick for the stage's entries. Each entry with matching bOK gets valVd(iVal). Active
        /// entries spend one tick from the first non-zero counter, in the order amber, red, green.
        /// The colour changes only when the control's status changes. Once all three counters are
        /// zero, and for inactive entries, the signal shows red. Example: iTAm=0, iTVm=5, iTVd=20
        /// gives 5 red ticks, then 20 green.
        /// </summary>
        private void valVd2(Int32 iVal, String sEst, Boolean bOk)
        {
            try
            {
                for (Int32 i = 0; i < gEsta.Length; i++)
                {
                    if (gEsta[i].bOK == bOk && gEsta[i].Estagio == sEst)  gEsta[i].uEsMin.valVd(iVal);
                    if ((bOk && gEsta[i].Estagio == sEst) && gEsta[i].bOK == bOk)
                    {
                        if (gEsta[i].iTAm > 0)
                        {
                            // The counters are decremented directly in the array element; changing
                            // a copy of the struct would lose the update.
                            gEsta[i].iTAm--;
                            if (gEsta[i].uEsMin.struStatus != UEstagiosMin.StructSema.sAmarelo) gEsta[i].uEsMin.corVd(Color.Yellow);
                            gEsta[i].uEsMin.Sema(UEstagiosMin.StructSema.sAmarelo, gEsta[i].bGrupoV);
                        }
                        else if (gEsta[i].iTVm > 0)
                        { 
                            gEsta[i].iTVm--;
                            if (gEsta[i].uEsMin.struStatus != UEstagiosMin.StructSema.sVermelho) gEsta[i].uEsMin.corVd(Color.Red);
                            gEsta[i].uEsMin.Sema(UEstagiosMin.StructSema.sVermelho, gEsta[i].bGrupoV);
                        }
                        else if (gEsta[i].iTVd > 0)
                        {
                            gEsta[i].iTVd--;
                            if (gEsta[i].uEsMin.struStatus != UEstagiosMin.StructSema.sVerde) gEsta[i].uEsMin.corVd(Color.Green);
                            gEsta[i].uEsMin.Sema(UEstagiosMin.StructSema.sVerde, gEsta[i].bGrupoV);
                        }
                        else gEsta[i].uEsMin.Sema(UEstagiosMin.StructSema.sVermelho, gEsta[i].bGrupoV);
                    }
                    else if ((!bOk && gEsta[i].Estagio == sEst) && gEsta[i].bOK == bOk) gEsta[i].uEsMin.Sema(UEstagiosMin.StructSema.sVermelho, gEsta[i].bGrupoV);

                }
            }
            catch (System.Exception ex)
            {
            }
        }
        /// <summary>
        /// Per-component intergreen from sEstagioO to sEstagioD. "GF" components read VT1 and all
        /// others read VP1. Only a single matching row is used; with zero or several matches the
        /// refs stay as they were and 0 is returned.
        /// </summary>
        private Int32 TEntVerdes(String sEstagioO, String sEstagioD, String sGrupo, ref Int32 iTAm, ref Int32 iTVm, String sDomTipoC)
        {
            Int32 iTOtal = 0;
            try
            {
                String sFilt = "IDEstagioO = '" + sEstagioO + "' and IDEstagioD = '" + sEstagioD + "' and IDComponente = '" + sGrupo + "'";
                if (sDomTipoC == "GF")
                {

                    bdsEntreVerdesVT1.Filter = sFilt;
                    if (bdsEntreVerdesVT1.Count == 1)
                    {
                        iTAm = getiValor(ref bdsEntreVerdesVT1, "TAmarelo");
                        iTVm = getiValor(ref bdsEntreVerdesVT1, "TVermelhoL");
                        iTOtal = iTAm + iTVm;
                    }
                    bdsEntreVerdesVT1.Filter = null;
                                        bdsEntreVerdesVT1.MoveFirst();
                }
                else
                {
                    bdsEntreVerdesVP1.Filter = sFilt;
                    if (bdsEntreVerdesVP1.Count == 1)
                    {
                        iTAm = getiValor(ref bdsEntreVerdesVP1, "TAmarelo");
                        iTVm = getiValor(ref bdsEntreVerdesVP1, "TVermelhoL");
                        iTOtal = iTAm + iTVm;
                    }
                    bdsEntreVerdesVP1.Filter = null;
                                        bdsEntreVerdesVP1.MoveFirst();
                }
            }
            catch (System.Exception ex)
            {
            }
            return iTOtal;
        }
        
        /// <summary>
        /// Prepares the entries of incoming stage sEstagioD that belong to component sGrupo: amber
        /// for the component's own intergreen, red for the rest of iTotal, no green. Example:
        /// iTotal=25 with an amber of 3 gives iTAm=3, iTVm=22, iTVd=0. iTAm lives outside the loop,
        /// so an entry whose lookup finds no single row reuses the value from the previous match in
        /// this call, or 0.
        /// </summary>
        private void SetControleEstagios2(Boolean bOk, String sEstagioO, String sEstagioD, String sGrupo, Int32 iTotal)
        {
            try
            {
                Int32 iTAm = 0;
                Int32 iTVm = 0;
                
                for (Int32 j = 0; j < gEsta.Length; j++)
                {
                    
                    if (gEsta[j].GrupoF == sGrupo &&  gEsta[j].Estagio == sEstagioD)
                    {
                        TEntVerdes(sEstagioO, sEstagioD, sGrupo, ref iTAm, ref iTVm, gEsta[j].sDomTipoC);
                        gEsta[j].bOK = bOk;
                        gEsta[j].iTAm = iTAm;
                        gEsta[j].iTVm = iTotal -iTAm;
                        gEsta[j].iTVd = 0;
                    }
                }
                
            }
            catch (System.Exception ex)
            {
            }
        }
        
        /// <summary>
        /// Prepares the entries of stage sEstagioO for component sGrupo as an incoming green: no
        /// amber, iTempoVm ticks of red, then iTotal - iTempoVm ticks of green. Example: iTotal=25
        /// and iTempoVm=5 give 0, 5 and 20.
        /// </summary>
        private void SetControleEstagiosVm(Boolean bOk, String sEstagioO, String sGrupo, Int32 iTotal, Int32 iTempoVm)
        {
            try
            {
                Int32 iTAm = 0;

                for (Int32 j = 0; j < gEsta.Length; j++)
                {
                    if (gEsta[j].GrupoF == sGrupo && gEsta[j].Estagio == sEstagioO)
                    {
                        gEsta[j].bOK = bOk;
                        gEsta[j].iTAm = iTAm;
                        gEsta[j].iTVm = iTempoVm;
                        gEsta[j].iTVd = iTotal - iTempoVm;
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Loads the counters for one transition. The first pass takes each component of the old
        /// stage in EstaCompSimu and gives its entries under the new stage the amber-then-red
        /// profile. The second pass gives each component of the new stage the red-then-green
        /// profile. Because it runs last, a component listed in both stages ends with the green
        /// profile.
        /// </summary>
        private void SetGrupoEsta2(String sEstagioOOld, String sEstagioO, Int32 iTotal, Int32 iTempoVm)
        {
            try
            {
                bdsEstaCompSimu.Filter = "IDEstagio = '" + sEstagioOOld + "'";
                
                String sGrupo = "";
                bdsEstaCompSimu.MoveFirst();
                for (Int32 j = 0; j < bdsEstaCompSimu.Count; j++)
                {
                    sGrupo = getsValor(ref bdsEstaCompSimu, "IDComponente");
                    SetControleEstagios2(true, sEstagioOOld, sEstagioO, sGrupo, iTotal);
                    bdsEstaCompSimu.MoveNext();
                }
                bdsEstaCompSimu.MoveFirst();
                bdsEstaCompSimu.Filter = "IDEstagio = '" + sEstagioO + "'";
                sGrupo = "";
                bdsEstaCompSimu.MoveFirst();
                for (Int32 k = 0; k < bdsEstaCompSimu.Count; k++)
                {
                    sGrupo = getsValor(ref bdsEstaCompSimu, "IDComponente");
                    SetControleEstagiosVm(true, sEstagioO, sGrupo, iTotal, iTempoVm);
                    bdsEstaCompSimu.MoveNext();
                }
                bdsEstaCompSimu.MoveFirst();
            }
            catch (System.Exception ex)
            {
            }
        }


        private void Sema(UEstagiosMin.StructSema Sema, String sEst, Boolean bOk)
        {
            try
            {
                for (Int32 i = 0; i < gEsta.Length; i++)
                {
                    if (gEsta[i].bOK == bOk && gEsta[i].Estagio == sEst)  gEsta[i].uEsMin.Sema(Sema, gEsta[i].bGrupoV);
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// simuadorObj passes ticks times 100, matching the (j + 1) * 100 values that valVd2 sends,
        /// so the last tick reaches the maximum.
        /// </summary>
        private void MaxVd(Int32 iVal, String sEst, Boolean bOk)
        {
            try
            {
                for (Int32 i = 0; i < gEsta.Length; i++)
                {
                    if (gEsta[i].bOK == bOk && gEsta[i].Estagio == sEst) gEsta[i].uEsMin.MaxVd(iVal);
                }
            }
            catch (System.Exception ex)
            {
            }
        }


        /// <summary>
        /// Finds the control in EstagiosMin whose Name equals sNomEst and sets its bGrupoV. It
        /// links gfControle to the GFocal control whose Name ends in the same three characters;
        /// when several match, the last one wins. Returns null when no control has that name, and a
        /// name shorter than three characters throws into the catch.
        /// </summary>
        private UEstagiosMin getEstag(String sNomEst, Boolean bGrupoV)
        {
            UEstagiosMin uEtaMin = null;
            try
            {
                String sNomObj = "";
                String sEst = "";
                String sGf = "";
                for (Int32 i = 0; i < EstagiosMin.Length; i++)
                { 
                    sNomObj = EstagiosMin[i].Name;
                    if (sNomObj == sNomEst)
                    {
                        sNomObj = sNomObj.Substring(sNomObj.Length - 3, 3);
                        
                        uEtaMin = EstagiosMin[i];
                        uEtaMin.bGrupoV = bGrupoV;

                        for (Int32 l = 0; l < GFocal.Length; l++)
                        { 
                            sGf = GFocal[l].Name; 
                            sGf = sGf.Substring(sGf.Length - 3, 3);
                            if (sNomObj == sGf) uEtaMin.gfControle = GFocal[l];
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
            return uEtaMin;
        }

        /// <summary>
        /// Entry point. frm, the labels, EstagiosMin and GFocal must be set first, because getEstag
        /// and the tick loop use them. Blocks until a cycle ends with bLoop false or bBreak set;
        /// any exception ends it silently.
        /// </summary>
        public void RunSemaforo()
        {
            try
            {
                loadBase();

                #region "1º loop: Seta valores para o semáforos"

                // The array size is an upper bound. Each stage adds its own EsCo1 rows plus the
                // EsCo2 rows of other stages, which is never more than the unfiltered counts.
                // Example: 3 stages, 4 EsCo1 rows and 4 EsCo2 rows give 24 slots.
                Int32 iLenEst = bdsPlanoEsta.Count;
                bdsPlanoEsta.MoveFirst();
                String sEstagio = "";
                String sIDEstagio = "";
                Int32 iCount = (iLenEst * bdsEsCo1.Count) + (iLenEst * bdsEsCo2.Count);
                gEsta = new GruposF[iCount];
                GruposF gEst; 
                Int32 c = 0;
                for(Int32 i = 0; i < iLenEst; i++)
                {
                    sEstagio = getsValor(ref bdsPlanoEsta, "CodEstagio");
                    bdsEsCo1.Filter = "CodEstagio = " + sEstagio;
                    bdsEsCo1.MoveFirst();
                    for (Int32 j = 0; j < bdsEsCo1.Count; j++)
                    { 
                        gEst = new GruposF();
                        sIDEstagio = getsValor(ref bdsEsCo1, "IDEstagio");
                        gEst.Estagio = sIDEstagio;
                        gEst.GrupoF = getsValor(ref bdsEsCo1, "IDComponente");
                        // The control name is built from the IDs with every S and F removed.
                        // Example: Estagio "S1" and GrupoF "F2" give "u12".
                        gEst.NomObj = "u" + gEst.Estagio.Replace("S", "") + gEst.GrupoF.Replace("F", "");

                        // Green time comes from the current plan row, so it is the same for every
                        // group of this stage.
                        gEst.iTVd = getiValor(ref bdsPlanoEsta, "TempoVD");
                        gEst.sDomTipoC = getsValor(ref bdsEsCo1, "DomTipoC");
                        gEst.bGrupoV = gEst.sDomTipoC == "GF";
                        gEst.uEsMin = getEstag(gEst.NomObj, gEst.bGrupoV);
                        gEst.bOK = false;
                        gEsta[c] = gEst;
                        c++;
                        bdsEsCo1.MoveNext();
                    }

                    if (bdsEsCo1.Count > 0)
                    {
                        // EsCo2 rows of all other stages become entries stored under this stage's
                        // ID.
                        bdsEsCo2.Filter = "CodEstagio <> " + sEstagio;
                        bdsEsCo2.MoveFirst();
                        for (Int32 j = 0; j < bdsEsCo2.Count; j++)
                        { 
                            gEst = new GruposF();
                            // sIDEstagio still holds the IDEstagio of the last row read in the
                            // first inner loop. That is why this block only runs when the loop
                            // above produced at least one row.
                            gEst.Estagio = sIDEstagio;
                            gEst.GrupoF = getsValor(ref bdsEsCo2, "IDComponente");
                            gEst.NomObj = "u" + sIDEstagio.Replace("S", "") + gEst.GrupoF.Replace("F", "");
                            gEst.iTVd = getiValor(ref bdsPlanoEsta, "TempoVD");
                            gEst.sDomTipoC = getsValor(ref bdsEsCo2, "DomTipoC");
                            gEst.bGrupoV = gEst.sDomTipoC == "GF";
                            gEst.uEsMin = getEstag(gEst.NomObj, gEst.bGrupoV);
                            gEst.bOK = false;
                            gEsta[c] = gEst;
                            c++;
                            bdsEsCo2.MoveNext();
                        }
                    }
                    bdsPlanoEsta.MoveNext();
                }
                
                #endregion

                #region "2º loop: Controla Ciclo de Semáforo"
 
                // sIDEstagio here holds the stage of the last entry built, so only that stage's
                // controls are cleared before the first cycle.
                clearEstagios(true, sIDEstagio);
                clearEstagios(false, sIDEstagio);
                String sResultSimulador = "";
                // Each pass is one full cycle through the plan. bBreak ends the loop even while
                // bLoop is true.
                do
                {
                    bdsPlanoEsta.MoveFirst();
                    sResultSimulador = simuadorObj(iLenEst);
                    try
                    {
                        GC.Collect();
                    }
                    catch
                    { 
                    }
                    if (bBreak) break;
                } while (bLoop);

                bBreak = false;


                #endregion
            }
            catch (System.Exception ex)
            {
            }
        }
        /// <summary>
        /// Runs one cycle over the first iEst plan rows and returns the ID of the last stage
        /// reached. Each transition starts from the previous row's stage, and the first one from
        /// the plan's last row, so the cycle wraps around. A stage skipped as dispensable still
        /// becomes the previous stage for the next one.
        /// </summary>
        private String simuadorObj(Int32 iEst)
        {
            String sUltEstObj = "";
            String sEstRetorno = "";
            try
            {
                String sCiclo = "";
                String sTot = "";
                Int32 iT = 0;
                Int32 iTAm = 0;
                Int32 iTVm = 0;
                Int32 iTOAm = 0;
                Int32 iTOVm = 0;
                Int32 iTOVd = 0;
                String sUEstagioOld = "";
                String sDomTipo = "";
                // Base tick length in milliseconds, divided by iDiv for each tick.
                Int32 iTesteTempo = 1000; //TEMPO DO ACELERADOR
                bdsPlanoEsta.MoveFirst();
                Boolean bDispensavel = false;
                Int32 iTCiclo = 0;
                Int32 iTVd = 0;

                //--Inicio Seção
                bdsPlanoEsta.MoveLast();
                  sUEstagioOld = getsValor(ref bdsPlanoEsta, "IDEstagio");
                bdsPlanoEsta.MoveFirst();
                for (Int32 i = 0; i < iEst; i++)
                {
                    bDispensavel = false;
                    if(sUltEstObj != "") sUEstagioOld = sUltEstObj;
                    sUltEstObj = getsValor(ref bdsPlanoEsta, "IDEstagio");
                    sDomTipo = getsValor(ref bdsPlanoEsta, "DomTipo");
                    bDispensavel = sDomTipo == "DISPENSAVEL" && !bBotoeira;
                    if (!bDispensavel)
                    {

                        iT = getiValor(ref bdsPlanoEsta, "TempoVD");

                        iTAm = 0;
                        iTVm = 0;
                        // iTOAm receives the maximum total, but the spans below use the iTAm and
                        // iTVm left by the last row read. Example: TempoVD 20, amber 3 and red 2
                        // give a stage span iTOVd of 25 ticks and an intergreen iTOVm of 5.
                        iTOAm = TMaxEntVerdes(sUEstagioOld, sUltEstObj, ref iTAm, ref iTVm);
                        iTOVd = iT + iTAm + iTVm;
                        iTOVm = iTAm + iTVm;
                        iTCiclo = iT - iTOVm;

                        // Counters are loaded before the controls are scaled and coloured. Every
                        // active entry then starts amber and every inactive one red, and DoEvents
                        // lets the form repaint.
                        SetGrupoEsta2(sUEstagioOld, sUltEstObj, iTOVd, iTOVm);
                        MaxVd(iTOVd * 100, sUltEstObj, true);
                        MaxVd(iTOVd * 100, sUltEstObj, false);
                        corVd(Color.Yellow, sUltEstObj, true);
                        corVd(Color.Red, sUltEstObj, false);
                        Sema(UEstagiosMin.StructSema.sAmarelo, sUltEstObj, true);
                        Sema(UEstagiosMin.StructSema.sVermelho, sUltEstObj, false);
                        Application.DoEvents();

                        // A tick-0 pass sets every control of the stage to value zero before
                        // counting starts.
                        valVd2(0, sUltEstObj, true);
                        valVd2(0, sUltEstObj, false);

                        Int32 iTotalVd = iTOVd;
                        // One iteration per tick. The value rises by 100 per tick up to iTOVd *
                        // 100, the total label counts down from 25/25 to 25/1 in the example, and
                        // the cycle label shows the ticks elapsed since this call began.
                        for (Int32 j = 0; j < iTotalVd; j++)
                        {
                            valVd2((j + 1) * 100, sUltEstObj, true);
                            valVd2((j + 1) * 100, sUltEstObj, false);
                            iTVd++;
                            iTOVd--;
                            sTot = iTotalVd.ToString() + "/" + (iTotalVd - j).ToString();
                            sCiclo = iTVd.ToString();
                            exibeTempos(sTot, sCiclo);
                            Application.DoEvents();
                            Thread.Sleep(iTesteTempo / iDiv);
                        }
                        fullVd(sUltEstObj, true);
                        fullVd(sUltEstObj, false);
                        // In loop mode the previous stage's entries are reset to red. That moves
                        // the plan cursor, so the plan is walked again from the first row until it
                        // reaches the current stage before MoveNext continues the cycle.
                        if (bLoop)
                        {
                            limpaUltimo(sUEstagioOld);
                            bdsPlanoEsta.MoveFirst();
                            String sEstanLoop = getsValor(ref bdsPlanoEsta, "IDEstagio");

                            while (sEstanLoop != sUltEstObj)
                            {
                                bdsPlanoEsta.MoveNext();
                                sEstanLoop = getsValor(ref bdsPlanoEsta, "IDEstagio");
                            }
                            sEstanLoop = "";
                        }
                    }

                        // Runs for skipped stages too. bBreak is checked only here, after a whole
                        // stage has finished its ticks.
                        bdsPlanoEsta.MoveNext();
                        sEstRetorno = sUltEstObj;
                        if (bBreak) break;
                }
                //--Fim Seção
            }

            catch (System.Exception ex)
            {
            }
            return sEstRetorno;
        }
    }
}
