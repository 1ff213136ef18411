/*
 * Runs the timing for one numbered Anel of signal groups. XML programming tables are loaded into
 * BindingSource fields, setObjetos matches the caller's UGFocal controls to stage-group rows, and
 * a background thread started by iniPrincipal steps lamp states second by second. That thread
 * picks the active plan from the event table and counts down each stage change's intergreen on the
 * outgoing stage, then the green of the incoming one. Over several cycles it trims or stretches
 * greens to land the cycle on a grid tied to absolute time. myEstagios and CorGrupoF share
 * indexes, and most helpers move Filter and Current on the shared binding sources, so each reader
 * repositions before reading. The expected order is construction, carregaBDS2, setObjetos, setting
 * bLiberado, then iniPrincipal; a fault ends in setFalha, which sets flashing and stops the
 * thread.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace ClassRotinaSema
{
	public class ClsRotinaSemaV02
	{
		/// <summary>
		/// Set when a cycle's first stage begins. At cycle end RunPrincipal compares it with the
		/// clock to detect a cycle that took longer than iCicloP or a clock that moved backwards.
		/// </summary>
		public DateTime dIniCiclo;
		/// <summary>
		/// The forced-plan window. bNaoTrocaPlano is recomputed as true only while the current time
		/// lies strictly between dIniForcaPlano and dFimForcaPlano, and while true the plan in
		/// sIDPlanoF replaces the event table.
		/// </summary>
		public DateTime dFimForcaPlano;
		public DateTime dIniForcaPlano;
		/// <summary>
		/// Opened and rolled daily by checaLog; AddLog fails while it is still null, and that
		/// failure is reported through OnErro.
		/// </summary>
		protected StreamWriter swLog;
		public Panel myAnel;
		public DateTime dDemandaGL1;
		public DateTime dDemandaGL2;
		public DateTime dDemandaGL3;
		public DateTime dDemandaGL4;
		/// <summary>
		/// One thread field per Anel number from 1 to 4. An instance only creates the field that
		/// matches the number given to iniRotinas, so the other three stay null.
		/// </summary>
		public Thread threadPrincipal1;
		public Thread threadPrincipal2;
		public Thread threadPrincipal3;
		public Thread threadPrincipal4;
		/// <summary>
		/// Each source wraps the first table of one XML file. Helpers set Filter and move Current
		/// on these shared objects, so a method must set its own filter and position before it
		/// reads a row.
		/// </summary>
		public BindingSource bdsDetetores;
		public BindingSource bdsGrupos;
		public BindingSource bdsEstagios;
		public BindingSource bdsEstagiosGrupos;
		public BindingSource bdsEventos;
		public BindingSource bdsPlanosPG;
		public BindingSource bdsPlanoGrupos;
		public BindingSource bdsPlanoEstagios;
		/// <summary>
		/// Filled from the same file as bdsPlanoEstagios so that totals and lookups can filter and
		/// scan it without moving the cursor RunPrincipal uses to walk the running plan's stages.
		/// </summary>
		public BindingSource bdsPlanoEstagiosF;
		public BindingSource bdsEntreVerdesVT1;
		public BindingSource bdsEntreVerdesVT2;
		public BindingSource bdsEntreVerdesPT1;
		public BindingSource bdsEntreVerdesPT2;
		public BindingSource bdsConflitoVerde;
		public BindingSource bdsEstaAlternativo;
		/// <summary>
		/// First-failure flags. The first miss of safety green or of the maximum stay is tolerated
		/// and logged; a second one sets bErro, which ends the run in setFalha.
		/// </summary>
		private bool bFalhouTVS=false;
		private bool bFalhouMPE=false;
		public bool bStartAm=false;
		/// <summary>
		/// Plan mode code read from the plan row. RunPrincipal compares it with TFCO, TFIS, ATUA
		/// and PISC; any other value goes through the flashing-or-dark branch.
		/// </summary>
		public string sDomModoPlano="";
		public string sIDPlano="PN00";
		public string sEstagioOrg="";
		public string sEstagioDes="";
		public int iOnCiclo=0;
		public string sCicloP="";
		public int iCicloP=0;
		public string sAmareloPisc="OFF";
		public string sPlanoForcado="OFF";
		public string sProximoPlano="";
		public string sHoraPlanoAtual="";
		public string sIDPlanoF="";
		public string sDefasagem="";
		/// <summary>
		/// True while inside the forced-plan window; checaPlanoNovo and definePosicaoAtual then use
		/// sIDPlanoF instead of scanning events.
		/// </summary>
		public bool bNaoTrocaPlano=false;
		/// <summary>
		/// A reload request. RunPrincipal honours it at the start of each plan run and, in flashing
		/// mode, on the next tick.
		/// </summary>
		public bool bCarregaBDS=false;
		/// <summary>
		/// When set from outside, the next cycle end that has no pending trim or extension drops
		/// the plan so it is realigned from scratch.
		/// </summary>
		public bool bAlteracaoRelogio=false;
		/// <summary>
		/// setErro increments this and runEstagioCor resets it on every green tick; above 3,
		/// setErro sets bErro.
		/// </summary>
		public int iErroCountInterno=0;
		public int iErroCountExterno=0;
		public bool bErro=false;
		public string sErro=null;
		private string sLogOld="";
		public int iAneis=0;
		public int iGrupos=0;
		public string sModo="";
		public bool bStart=false;
		public bool bModoTeste=false;
		public int iIDAnel=0;
		public bool bLiberado=false;
		/// <summary>
		/// bPronto is set once the run loop is active, and on the first pass the thread waits in 10
		/// ms sleeps until bLiberado is true.
		/// </summary>
		public bool bPronto=false;
		public bool bExibeGrupo=false;
		public bool bLogFull=false;
		/// <summary>
		/// UGFocal controls supplied by the caller. They are matched to table rows by control Name,
		/// built as "ugG" plus part of the row's IDComponente.
		/// </summary>
		public ArrayList myGrupos=new ArrayList();
		/// <summary>
		/// One entry per stage-group row of this Anel, with room for 24 until setEstagioGrupos
		/// resizes it to the row count. Entry i always describes the control in CorGrupoF[i].
		/// </summary>
		protected EstagioGruposF[] myEstagios=new EstagioGruposF[24];
		public bool bSair=false;
		/// <summary>
		/// Divisor of the 1000 ms tick. With 1, each tick waits for the wall-clock second to
		/// change; with the default 4, each counted second sleeps 1000/4 = 250 ms, so the
		/// countdowns run four times faster than real time.
		/// </summary>
		public int iDiv=4;
		/// <summary>
		/// External demand flags. A G flag is tied to the matching sEstagioPrioB string and a GL
		/// flag to sEstagioPrioL; each is cleared when a stage it targets is served or skipped.
		/// </summary>
		public bool bDemandaG1=false;
		public bool bDemandaG2=false;
		public bool bDemandaG3=false;
		public bool bDemandaG4=false;
		public bool bDemandaGL1=false;
		public bool bDemandaGL2=false;
		public bool bDemandaGL3=false;
		public bool bDemandaGL4=false;
		public bool bDemandaGLFalha1=false;
		public bool bDemandaGLFalha2=false;
		public bool bDemandaGLFalha3=false;
		public bool bDemandaGLFalha4=false;
		/// <summary>
		/// Stage filters for the demand flags. An empty string matches every stage; otherwise a
		/// stage matches when its ID is contained in the string.
		/// </summary>
		public string sEstagioPrioL1="";
		public string sEstagioPrioB1="";
		public string sEstagioPrioL2="";
		public string sEstagioPrioB2="";
		public string sEstagioPrioL3="";
		public string sEstagioPrioB3="";
		public string sEstagioPrioL4="";
		public string sEstagioPrioB4="";
		/// <summary>
		/// Early end of green needs all three flags, and it happens only after the stage's safety
		/// green has been counted down.
		/// </summary>
		public bool bAceitaAcionamentoManu=false;
		public bool bAcionamentoManu=false;
		public bool bChavedeManual=false;
		public bool bQuebraLoop=false;
		public double dHoraAjuste=0;
		public int iVermApagado=0;
		public int iVermLigado=6;
		public int iAmareloApagado=0;
		public int iAmareloLigado=6;
		private DateTime fl1=DateTime.Now;
		private DateTime fl2=DateTime.Now;
		private DateTime fl3=DateTime.Now;
		private bool bAtualizou=false;
		/// <summary>
		/// Control for each myEstagios index, looked up by getEstGrupo. An entry stays null when no
		/// control name matches; setFalha and setAPAG_PISC skip nulls, while other helpers
		/// dereference directly and report the exception.
		/// </summary>
		protected GrupoFocal.UGFocal[] CorGrupoF=new GrupoFocal.UGFocal[24];
		private bool disposed=false;
		/// <summary>
		/// Unix epoch used by the timestamp helpers and by the cycle-grid offset in
		/// definePosicaoAtual.
		/// </summary>
		private static readonly DateTime DataUnix=new DateTime(1970,1,1,0,0,0,DateTimeKind.Utc);
		/// <summary>
		/// Shared by every lerXml call: DTDs are ignored and no resolver is set, so external
		/// entities are not fetched.
		/// </summary>
		private static readonly XmlReaderSettings configXml=new XmlReaderSettings{DtdProcessing=DtdProcessing.Ignore,XmlResolver=null};
		/// <summary>
		/// All events are raised from the Anel's worker thread, so their handlers run on that
		/// thread rather than the UI thread.
		/// </summary>
		public delegate void EstagioHandler(string sEstagio,int Itempo,int iAnel,bool dDemanda,bool dDemandaL);
		public delegate void CicloHandler(int Itempo,int iAnel,string sDataHora);
		public delegate void VerdeHandler(int Itempo,int iAnel);
		public delegate void ETVHandler(int Itempo,int iAnel);
		public delegate void PlanoHandler(string sPlano,int iAnel);
		public delegate void DemandaHandler(int iAnel,bool bLiga);
		public delegate void ErroHandler(string sErro,int iAnel);
		/// <summary>
		/// Per stage-group state. iTVd, iTAm and iTVm are the green, yellow and red seconds still
		/// to show, consumed by runEstagioCor. The iTVDesc/ITVDAcre pairs hold the per-cycle green
		/// cut or extension, and the iTVTotal fields hold what remains. Because this is a struct,
		/// updates are written through myEstagios[i] in place; a copy in a local would lose them.
		/// </summary>
		protected struct EstagioGruposF
		{
			public int Anel;
			public string IDEstagio;
			public string IDGrupo;
			public int iTMPE;
			public int iTVS;
			public int iTVd;
			public int iTAm;
			public int iTVm;
			public bool bGrupoV;
			public bool bOK;
			public int iTVDesc;
			public int iTVDescMax;
			public int iTVTotalDesconto;
			public int ITVDAcre;
			public int iTVDAcreMax;
			public int iTVTotalAcrescmo;
		}
		public event EstagioHandler OnEstagio;
		public event CicloHandler OnCiclo;
		public event VerdeHandler OnVerde;
		public event ETVHandler OnETV;
		public event PlanoHandler OnPlano;
		public event DemandaHandler OnDemanda;
		public event ErroHandler OnErro;
		/// <summary>
		/// Stops all four worker threads. Each Abort is wrapped on its own, so a null or finished
		/// thread does not prevent the others from being aborted.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		~ClsRotinaSemaV02()
		{
			Dispose(false);
		}
		/// <summary>
		/// The disposed flag makes repeated calls do nothing; the finalizer path skips the aborts
		/// and only marks the instance disposed.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposed)
			{
				if (disposing)
				{
					try
					{
						threadPrincipal1.Abort();
					}
					catch
					{
					}
					try
					{
						threadPrincipal2.Abort();
					}
					catch
					{
					}
					try
					{
						threadPrincipal3.Abort();
					}
					catch
					{
					}
					try
					{
						threadPrincipal4.Abort();
					}
					catch
					{
					}
				}
				disposed=true;
			}
		}
		/// <summary>
		/// Creates, but does not start, the worker thread for the given Anel number; iniPrincipal
		/// starts it.
		/// </summary>
		public ClsRotinaSemaV02(int iNAnel)
		{
			iniRotinas(iNAnel);
			dDemandaGL1=DateTime.Now;
			dDemandaGL2=DateTime.Now;
			dDemandaGL3=DateTime.Now;
			dDemandaGL4=DateTime.Now;
		}
		/// <summary>
		/// Chooses the first existing base folder of two fixed candidates, falling back to a
		/// relative Log folder, and builds a daily file name from iIDAnel and the date in yyyyMMdd
		/// form. The writer is reopened only when that name changes, so RunPrincipal calls this
		/// every loop to roll the file over after midnight.
		/// </summary>
		private void checaLog()
		{
			try
			{
				string sPath="";
				if(Directory.Exists("\\Hard Disk\\RenraRex2017"))
					sPath="\\Hard Disk\\RenraRex2017\\Log\\";
				else
				{
					if(Directory.Exists("\\FlashDisk\\RenraRex2017"))
						sPath="\\FlashDisk\\RenraRex2017\\Log\\";
					else
						sPath=".\\Log";
				}
				if(!Directory.Exists(sPath))
					Directory.CreateDirectory(sPath);

				string sLog=sPath+"\\Anel"+iIDAnel+"_"+string.Format("{0:yyyyMMdd}",DateTime.Now)+".Log";
				// Reopening only on a name change keeps one open handle per day; the old writer is
				// closed first so its file is released.
				if(sLogOld!=sLog)
				{
					if(swLog!=null)
						swLog.Close();
					// An existing file is appended to, so a restart on the same day keeps the
					// earlier lines.
					if(File.Exists(sLog))
						swLog=new StreamWriter(sLog,true,System.Text.Encoding.Default);
					else
						swLog=new StreamWriter(sLog,false,System.Text.Encoding.Default);
					// AutoFlush pushes each line to disk at once, so the log survives a thread
					// abort.
					swLog.AutoFlush=true;
				}
				sLogOld=sLog;
			}
			catch(Exception m)
			{
				sErro="Erro (checaLog): "+m.Message;
				if(OnErro!=null)
					OnErro(sErro,iIDAnel);
			}
		}
		/// <summary>
		/// Writes a timestamped line unless it starts with "#". An empty Line throws in Substring
		/// before the empty check is reached, and that exception is reported through OnErro like
		/// any other write failure.
		/// </summary>
		public void AddLog(string Line)
		{
			try
			{
				string sCont=string.Format("{0:HH:mm:ss}",DateTime.Now)+" : "+Line;
				if(Line.Substring(0,1)!="#" && Line!="")
					swLog.WriteLine(sCont);
			}
			catch(Exception m)
			{
				sErro="Erro ( AddLog): "+m.Message;
				if(OnErro!=null)
					OnErro(sErro,iIDAnel);
			}
		}
		/// <summary>
		/// The prefixed text goes only to the log and to OnErro, because the parameter shadows the
		/// field and leaves the sErro field as it was. Example: the fourth call since the last
		/// green tick makes iErroCountInterno 4 and sets bErro.
		/// </summary>
		public void setErro(string sErro,string sSource)
		{
			iErroCountInterno++;
			sErro="Erro ("+sSource+"): "+sErro;
			// bErro is OR-ed, so a call made while the count is 3 or less keeps an error set
			// elsewhere.
			bErro=bErro || (iErroCountInterno>3);
			AddLog(sErro);
			if(OnErro!=null)
				OnErro(sErro,iIDAnel);
		}
		/// <summary>
		/// Opens the file and delegates to the stream overload; the using block closes the file
		/// even when parsing throws.
		/// </summary>
		private static void lerXml(DataSet dataSet,string sXML)
		{
			using(FileStream stm=File.OpenRead(sXML))
				lerXml(dataSet,stm);
		}
		private static void lerXml(DataSet dataSet,Stream stm)
		{
			using(XmlReader reader=XmlReader.Create(stm,configXml))
				dataSet.ReadXml(reader);
		}
		/// <summary>
		/// Replaces one binding source with a fresh DataSet read from sXML, using its first table
		/// as DataMember. A missing file returns false and leaves the source untouched. The old
		/// source is disposed before the read, so a parse error leaves an empty new source behind
		/// and reports through setErro.
		/// </summary>
		private bool updatBds(ref BindingSource binds,string sXML)
		{
			try
			{
				if(File.Exists(sXML))
				{
					DataSet dataSet=new DataSet();
					if(binds!=null)
						binds.Dispose();
					binds=new BindingSource();
					lerXml(dataSet,sXML);
					binds.DataSource=dataSet;
					binds.DataMember=dataSet.Tables[0].TableName;
					return true;
				}
				return false;
			}
			catch(Exception m)
			{
				setErro(m.Message,"updatBds");
				return false;
			}
		}
		/// <summary>
		/// Reads one file into four separate DataSets, so each of up to four instances gets its own
		/// independent copy of the table.
		/// </summary>
		private bool updatBds(ref BindingSource binds1,ref BindingSource binds2,ref BindingSource binds3,ref BindingSource binds4,string sXML)
		{
			try
			{
				if(File.Exists(sXML))
				{
					DataSet ds1=new DataSet();
					DataSet ds2=new DataSet();
					DataSet ds3=new DataSet();
					DataSet ds4=new DataSet();
					// All four sets are read before the old sources are disposed. If a read
					// throws, the references keep the old sources.
					lerXml(ds1,sXML);
					lerXml(ds2,sXML);
					lerXml(ds3,sXML);
					lerXml(ds4,sXML);
					if(binds1!=null) binds1.Dispose();
					if(binds2!=null) binds2.Dispose();
					if(binds3!=null) binds3.Dispose();
					if(binds4!=null) binds4.Dispose();
					binds1=new BindingSource();
					binds2=new BindingSource();
					binds3=new BindingSource();
					binds4=new BindingSource();
					binds1.DataSource=ds1;
					binds1.DataMember=ds1.Tables[0].TableName;
					binds2.DataSource=ds2;
					binds2.DataMember=ds2.Tables[0].TableName;
					binds3.DataSource=ds3;
					binds3.DataMember=ds3.Tables[0].TableName;
					binds4.DataSource=ds4;
					binds4.DataMember=ds4.Tables[0].TableName;
					return true;
				}
				return false;
			}
			catch(Exception m)
			{
				setErro(m.Message,"updatBds");
				return false;
			}
		}
		/// <summary>
		/// Loads from an already open stream. The stream is rewound first so it can be reused, and
		/// it is closed after a successful load; a null stream returns false.
		/// </summary>
		private bool updatBds(ref BindingSource binds,ref FileStream stm)
		{
			try
			{
				if(stm!=null)
				{
					stm.Position=0;
					DataSet dataSet=new DataSet();
					if(binds!=null)
						binds.Dispose();
					binds=new BindingSource();
					lerXml(dataSet,stm);
					binds.DataSource=dataSet;
					binds.DataMember=dataSet.Tables[0].TableName;
					stm.Close();
					return true;
				}
				return false;
			}
			catch(Exception m)
			{
				setErro(m.Message,"updatBds");
				return false;
			}
		}
		/// <summary>
		/// Loads every table for this instance and up to three others from one folder. A null
		/// argument is pointed at this instance for the duration, so its refs alias this instance's
		/// fields and each field ends up holding the last source assigned. Those arguments are set
		/// back to null before returning, so the caller's variables stay unchanged.
		/// </summary>
		public bool carregaBDS2(ref ClsRotinaSemaV02 cmd2,ref ClsRotinaSemaV02 cmd3,ref ClsRotinaSemaV02 cmd4)
		{
			bool result=false;
			sErro=null;
			bool bCmd2Local=false;
			bool bCmd3Local=false;
			bool bCmd4Local=false;
			try
			{
				// Unlike checaLog, the second candidate folder is checked last, so it wins when
				// both folders exist.
				string sPath=".\\Xml\\";
				if(Directory.Exists("\\Hard Disk\\RenraRex2017\\Xml"))
					sPath="\\Hard Disk\\RenraRex2017\\Xml\\";
				if(Directory.Exists("\\FlashDisk\\RenraRex2017\\Xml"))
					sPath="\\FlashDisk\\RenraRex2017\\Xml\\";
				if(cmd2==null)
				{
					cmd2=this;
					bCmd2Local=true;
				}
				if(cmd3==null)
				{
					cmd3=this;
					bCmd3Local=true;
				}
				if(cmd4==null)
				{
					cmd4=this;
					bCmd4Local=true;
				}
				// The && chain stops at the first file that is missing or fails, but the sources
				// already replaced keep their new data, so a partial reload is possible.
				if(updatBds(ref this.bdsGrupos,ref cmd2.bdsGrupos,ref cmd3.bdsGrupos,ref cmd4.bdsGrupos,sPath+"PPSelGruposPG.xml") && updatBds(ref this.bdsEstagios,ref cmd2.bdsEstagios,ref cmd3.bdsEstagios,ref cmd4.bdsEstagios,sPath+"PPSelEstagiosPG.xml") && updatBds(ref this.bdsEstagiosGrupos,ref cmd2.bdsEstagiosGrupos,ref cmd3.bdsEstagiosGrupos,ref cmd4.bdsEstagiosGrupos,sPath+"PPSelEstagioGruposPG.xml") && updatBds(ref this.bdsEventos,ref cmd2.bdsEventos,ref cmd3.bdsEventos,ref cmd4.bdsEventos,sPath+"PPSelEventosPG.xml"))
				{
					// Sorting by start time lets the plan scans take the last matching event as
					// the one in force.
					this.bdsEventos.Sort="HorInicio, CodEvento";
					// PPSelPlanoEstagioPG.xml is read twice, once for bdsPlanoEstagios and once
					// for bdsPlanoEstagiosF, so the two cursors are independent.
					if(updatBds(ref this.bdsPlanosPG,ref cmd2.bdsPlanosPG,ref cmd3.bdsPlanosPG,ref cmd4.bdsPlanosPG,sPath+"PPSelPlanosPG.xml") && updatBds(ref this.bdsPlanoGrupos,ref cmd2.bdsPlanoGrupos,ref cmd3.bdsPlanoGrupos,ref cmd4.bdsPlanoGrupos,sPath+"PPSelPlanoGruposPG.xml") && updatBds(ref this.bdsPlanoEstagios,ref cmd2.bdsPlanoEstagios,ref cmd3.bdsPlanoEstagios,ref cmd4.bdsPlanoEstagios,sPath+"PPSelPlanoEstagioPG.xml") && updatBds(ref this.bdsPlanoEstagiosF,ref cmd2.bdsPlanoEstagiosF,ref cmd3.bdsPlanoEstagiosF,ref cmd4.bdsPlanoEstagiosF,sPath+"PPSelPlanoEstagioPG.xml") && updatBds(ref this.bdsEntreVerdesVT1,ref cmd2.bdsEntreVerdesVT1,ref cmd3.bdsEntreVerdesVT1,ref cmd4.bdsEntreVerdesVT1,sPath+"PPSelEntreVerdesVT1PG.xml") && updatBds(ref this.bdsEntreVerdesVT2,ref cmd2.bdsEntreVerdesVT2,ref cmd3.bdsEntreVerdesVT2,ref cmd4.bdsEntreVerdesVT2,sPath+"PPSelEntreVerdesVT2PG.xml") && updatBds(ref this.bdsEntreVerdesPT1,ref cmd2.bdsEntreVerdesPT1,ref cmd3.bdsEntreVerdesPT1,ref cmd4.bdsEntreVerdesPT1,sPath+"PPSelEntreVerdesPT1PG.xml") && updatBds(ref this.bdsEntreVerdesPT2,ref cmd2.bdsEntreVerdesPT2,ref cmd3.bdsEntreVerdesPT2,ref cmd4.bdsEntreVerdesPT2,sPath+"PPSelEntreVerdesPT2PG.xml") && updatBds(ref this.bdsConflitoVerde,ref cmd2.bdsConflitoVerde,ref cmd3.bdsConflitoVerde,ref cmd4.bdsConflitoVerde,sPath+"PPSelConflitoVerdePG.xml") && updatBds(ref this.bdsEstaAlternativo,ref cmd2.bdsEstaAlternativo,ref cmd3.bdsEstaAlternativo,ref cmd4.bdsEstaAlternativo,sPath+"PPSelEstaAlternativoPG.xml") && updatBds(ref this.bdsDetetores,ref cmd2.bdsDetetores,ref cmd3.bdsDetetores,ref cmd4.bdsDetetores,sPath+"PPSelDetetoresPG.xml"))
					{
						// The new sources carry no filter yet, so this counts group rows for every
						// Anel in the file.
						iGrupos=bdsGrupos.Count;
						cmd2.iGrupos=cmd2.bdsGrupos.Count;
						cmd3.iGrupos=cmd3.bdsGrupos.Count;
						cmd4.iGrupos=cmd4.bdsGrupos.Count;
						result=true;
					}
				}
			}
			catch(Exception m)
			{
				setErro(m.Message,"carregaBDS2");
			}
			if(bCmd2Local)
				cmd2=null;
			if(bCmd3Local)
				cmd3=null;
			if(bCmd4Local)
				cmd4=null;
			return result;
		}
		/// <summary>
		/// Single-instance version of the same load. It shares the folder choice and the
		/// stop-at-first-failure rule, and only this instance's fields change.
		/// </summary>
		public bool carregaBDS2()
		{
			bool result=false;
			sErro=null;
			try
			{
				string sPath=".\\Xml\\";
				if(Directory.Exists("\\Hard Disk\\RenraRex2017\\Xml"))
					sPath="\\Hard Disk\\RenraRex2017\\Xml\\";
				if(Directory.Exists("\\FlashDisk\\RenraRex2017\\Xml"))
					sPath="\\FlashDisk\\RenraRex2017\\Xml\\";
				if(updatBds(ref this.bdsGrupos,sPath+"PPSelGruposPG.xml") && updatBds(ref this.bdsEstagios,sPath+"PPSelEstagiosPG.xml") && updatBds(ref this.bdsEstagiosGrupos,sPath+"PPSelEstagioGruposPG.xml") && updatBds(ref this.bdsEventos,sPath+"PPSelEventosPG.xml"))
				{
					this.bdsEventos.Sort="HorInicio, CodEvento";
					if(updatBds(ref this.bdsPlanosPG,sPath+"PPSelPlanosPG.xml") && updatBds(ref this.bdsPlanoGrupos,sPath+"PPSelPlanoGruposPG.xml") && updatBds(ref this.bdsPlanoEstagios,sPath+"PPSelPlanoEstagioPG.xml") && updatBds(ref this.bdsPlanoEstagiosF,sPath+"PPSelPlanoEstagioPG.xml") && updatBds(ref this.bdsEntreVerdesVT1,sPath+"PPSelEntreVerdesVT1PG.xml") && updatBds(ref this.bdsEntreVerdesVT2,sPath+"PPSelEntreVerdesVT2PG.xml") && updatBds(ref this.bdsEntreVerdesPT1,sPath+"PPSelEntreVerdesPT1PG.xml") && updatBds(ref this.bdsEntreVerdesPT2,sPath+"PPSelEntreVerdesPT2PG.xml") && updatBds(ref this.bdsConflitoVerde,sPath+"PPSelConflitoVerdePG.xml") && updatBds(ref this.bdsEstaAlternativo,sPath+"PPSelEstaAlternativoPG.xml") && updatBds(ref this.bdsDetetores,sPath+"PPSelDetetoresPG.xml"))
					{
						iGrupos=bdsGrupos.Count;
						result=true;
					}
				}
			}
			catch(Exception m)
			{
				setErro(m.Message,"carregaBDS2");
			}
			return result;
		}
		/// <summary>
		/// Reads a column from the current row as text. With no rows, Current is null and the read
		/// throws; callers' catch blocks turn that into setErro.
		/// </summary>
		private string getsValor(ref BindingSource bds,string sCampo)
		{
			DataRowView dataRowView=(DataRowView)bds.Current;
			string result=dataRowView[sCampo].ToString();
			dataRowView=null;
			return result;
		}
		/// <summary>
		/// Reads an integer column, treating an empty value as 0: "" gives 0 and "45" gives 45.
		/// Convert.ToInt16 throws on non-numeric text or on values above 32767.
		/// </summary>
		private int getiValor(ref BindingSource bds,string sCampo)
		{
			DataRowView dataRowView=(DataRowView)bds.Current;
			string sValor=dataRowView[sCampo].ToString();
			if(sValor=="")
				sValor="0";
			dataRowView=null;
			return Convert.ToInt16(sValor);
		}
		/// <summary>
		/// For each group row of this Anel, finds the control whose Name equals "ugG" plus two
		/// characters of IDComponente, and copies the type, flashing and safety-green settings into
		/// it. For example, "GR05" becomes "ugG05". Controls with no matching row are left
		/// unchanged.
		/// </summary>
		private void setGrupoTipo(int iNAnel)
		{
			try
			{
				string sNomeGrupo="";
				string sNomeControle="";
				string sD="";
				int iTVS=1;
				bdsGrupos.MoveFirst();
				GrupoFocal.UGFocal grupo=new GrupoFocal.UGFocal();
				string sPiscante="false";
				// Filters are built as "AN0" plus the number, so Anel 1 matches 'AN01'; the same
				// pattern appears in every filter below.
				bdsGrupos.Filter="IDAnel = 'AN0"+iNAnel.ToString()+"'";
				for(int iLinha=0;iLinha<bdsGrupos.Count;iLinha++)
				{
					sNomeGrupo=getsValor(ref bdsGrupos,"IDComponente");
					sNomeGrupo="ugG"+sNomeGrupo.Substring(2,2);
					sD=getsValor(ref bdsGrupos,"DomTipo");
					sPiscante=getsValor(ref bdsGrupos,"DomPiscante");
					iTVS=getiValor(ref bdsGrupos,"TVS");
					for(int iGrupo=0;iGrupo<myGrupos.Count;iGrupo++)
					{
						grupo=(GrupoFocal.UGFocal)myGrupos[iGrupo];
						sNomeControle=grupo.Name;
						if(sNomeControle==sNomeGrupo)
						{
							// bGrupoF marks rows whose type contains "GV"; the flashing routines
							// show yellow for these and dark for the rest.
							grupo.bGrupoF=sD.Contains("GV");
							grupo.bDomPiscante=sPiscante.ToLower()!="false";
							grupo.iVDSeguranca=iTVS;
							grupo.bAtivo=true;
							myGrupos[iGrupo]=grupo;
						}
					}
					bdsGrupos.MoveNext();
				}
			}
			catch(Exception m)
			{
				setErro(m.Message,"setGrupoTipo");
			}
			// The cursor is left on the first row whatever happened, so later readers start from
			// the top.
			bdsGrupos.MoveFirst();
		}
		/// <summary>
		/// Returns the control for a component ID and reports its safety green through iTVS. The
		/// name uses every character from index 2 on, while setGrupoTipo uses two, so "GR05" gives
		/// "ugG05" in both. With no match it returns null and iTVS is unchanged.
		/// </summary>
		private GrupoFocal.UGFocal getEstGrupo(string sIDGrupo,ref int iTVS)
		{
			GrupoFocal.UGFocal result=null;
			sIDGrupo="ugG"+sIDGrupo.Substring(2);
			try
			{
				for(int i=0;i<myGrupos.Count;i++)
				{
					string name=((GrupoFocal.UGFocal)myGrupos[i]).Name;
					if(name==sIDGrupo)
					{
						iTVS=((GrupoFocal.UGFocal)myGrupos[i]).iVDSeguranca;
						result=(GrupoFocal.UGFocal)myGrupos[i];
						break;
					}
				}
			}
			catch(Exception m)
			{
				setErro(m.Message,"getEstGrupo");
			}
			return result;
		}
		/// <summary>
		/// Rebuilds myEstagios and CorGrupoF from the stage-group rows of this Anel, one entry per
		/// row at the same index. A 25th row overflows both arrays; the exception is reported and
		/// the resize below is skipped.
		/// </summary>
		private void setEstagioGrupos(int iNAnel)
		{
			try
			{
				EstagioGruposF estagio=default(EstagioGruposF);
				bdsEstagios.MoveFirst();
				string sIDEstagio="";
				int iTMPE=0;
				int iAnel=0;
				string sIDAnel="";
				int iTVS=0;
				string sIDComponente="";
				bdsEstagiosGrupos.Filter="IDAnel = 'AN0"+iNAnel.ToString()+"'";
				for(int i=0;i<bdsEstagiosGrupos.Count;i++)
				{
					sIDEstagio=getsValor(ref bdsEstagiosGrupos,"IDEstagio");
					sIDComponente=getsValor(ref bdsEstagiosGrupos,"IDComponente");
					sIDAnel=getsValor(ref bdsEstagiosGrupos,"IDAnel");
					// The Anel number is parsed from characters 2 and 3 of IDAnel, so "AN01" gives
					// 1.
					iAnel=Convert.ToInt16(sIDAnel.Substring(2,2));
					iTMPE=getiValor(ref bdsEstagiosGrupos,"TMPE");
					estagio.bGrupoV=(getsValor(ref bdsEstagiosGrupos,"DomTipo")=="GV");
					estagio.Anel=iAnel;
					estagio.IDGrupo=sIDComponente;
					estagio.IDEstagio=sIDEstagio;
					estagio.iTMPE=iTMPE;
					// Depends on setGrupoTipo having run, because iTVS comes from the control's
					// iVDSeguranca.
					CorGrupoF[i]=getEstGrupo(sIDComponente,ref iTVS);
					estagio.iTVS=iTVS;
					estagio.iTVDesc=0;
					estagio.iTVDescMax=0;
					estagio.iTVTotalDesconto=0;
					estagio.bOK=false;
					// Each entry starts with bOK false; resetGruposParaPlanos decides per plan
					// which entries take part.
					myEstagios[i]=estagio;
					bdsEstagiosGrupos.MoveNext();
				}
				// Shrinks the array to the rows found, so every loop over myEstagios.Length sees
				// only filled entries. CorGrupoF stays at 24.
				Array.Resize(ref myEstagios,bdsEstagiosGrupos.Count);
			}
			catch(Exception m)
			{
				setErro(m.Message,"setEstagioGrupos");
			}
		}
		/// <summary>
		/// Prepares this instance for a run: opens the log, shows the panel, sets control
		/// visibility, then maps groups before stage rows. That order matters because stage rows
		/// read safety green from controls typed by setGrupoTipo. The bdsGrupos and
		/// bdsEstagiosGrupos sources must already be loaded.
		/// </summary>
		public void setObjetos(int iNAnel)
		{
			try
			{
				checaLog();
				myAnel.Visible=true;
				for(int i=0;i<myGrupos.Count;i++)
					((GrupoFocal.UGFocal)myGrupos[i]).Visible=bExibeGrupo;
				setGrupoTipo(iNAnel);
				setEstagioGrupos(iNAnel);
			}
			catch(Exception m)
			{
				setErro(m.Message,"setObjetos");
			}
		}
		/// <summary>
		/// Shows steady yellow on controls flagged bGrupoF and turns the others dark.
		/// </summary>
		private void IniAmarelo()
		{
			for(int i=0;i<myGrupos.Count;i++)
			{
				if(((GrupoFocal.UGFocal)myGrupos[i]).bGrupoF)
					((GrupoFocal.UGFocal)myGrupos[i]).LED(GrupoFocal.UGFocal.StructLed.LedAmarelo,0);
				else
					((GrupoFocal.UGFocal)myGrupos[i]).LED(GrupoFocal.UGFocal.StructLed.LedNenhum,0);
			}
		}
		/// <summary>
		/// Forces every control to red and clears its flashing timing, so no earlier flashing
		/// survives a plan change.
		/// </summary>
		private void setTudoVermelho()
		{
			for(int i=0;i<myGrupos.Count;i++)
			{
				((GrupoFocal.UGFocal)myGrupos[i]).LED(GrupoFocal.UGFocal.StructLed.LedVermelho,0);
				((GrupoFocal.UGFocal)myGrupos[i]).bAMPiscante=false;
				((GrupoFocal.UGFocal)myGrupos[i]).iAmareloApagado=0;
				((GrupoFocal.UGFocal)myGrupos[i]).iVermApagado=0;
				((GrupoFocal.UGFocal)myGrupos[i]).iAmareloLigado=0;
				((GrupoFocal.UGFocal)myGrupos[i]).iVermLigado=0;
			}
		}
		/// <summary>
		/// Start sequence. With false, it shows five seconds of flashing yellow counting 5 to 1;
		/// with true, three seconds of all red counting 3 to 1. bStart is cleared only in the red
		/// part, so a call with false alone leaves bStart true and RunPrincipal skips its plan body
		/// until it is cleared.
		/// </summary>
		private void setStart(bool bVermelho)
		{
			bStart=true;
			sModo="RestartAM";
			if(!bVermelho)
			{
				for(int i=0;i<myGrupos.Count;i++)
				{
					if(((GrupoFocal.UGFocal)myGrupos[i]).bGrupoF)
						((GrupoFocal.UGFocal)myGrupos[i]).LED(GrupoFocal.UGFocal.StructLed.LedAmarelo,0);
					else
						((GrupoFocal.UGFocal)myGrupos[i]).LED(GrupoFocal.UGFocal.StructLed.LedNenhum,0);
				}
				AddLog("Modo Start ( 5 AMP Piscante)");
				for(int i=0;i<myGrupos.Count;i++)
				{
					if(((GrupoFocal.UGFocal)myGrupos[i]).bGrupoF)
					{
						((GrupoFocal.UGFocal)myGrupos[i]).bAMPiscante=true;
						((GrupoFocal.UGFocal)myGrupos[i]).iAmareloApagado=4;
						((GrupoFocal.UGFocal)myGrupos[i]).iVermApagado=0;
						((GrupoFocal.UGFocal)myGrupos[i]).iAmareloLigado=0;
						((GrupoFocal.UGFocal)myGrupos[i]).iVermLigado=0;
						((GrupoFocal.UGFocal)myGrupos[i]).LED(GrupoFocal.UGFocal.StructLed.LedAmarelo,0);
					}
				}
				Application.DoEvents();
				int iContador=5;
				int iSegundo=DateTime.Now.Second;
				int iSegundoAnt=iSegundo;
				while(iContador > 0)
				{
					for(int i=0;i<myGrupos.Count;i++)
					{
						if(((GrupoFocal.UGFocal)myGrupos[i]).bGrupoF)
						{
							((GrupoFocal.UGFocal)myGrupos[i]).bAMPiscante=true;
							((GrupoFocal.UGFocal)myGrupos[i]).LED(GrupoFocal.UGFocal.StructLed.LedAmarelo,iContador);
						}
					}
					iSegundoAnt=iSegundo;
					// Polls every 50 ms until the wall-clock second changes. The first step can
					// therefore be shorter than a full second.
					while(iSegundoAnt == iSegundo)
					{
						Thread.Sleep(50);
						iSegundo=DateTime.Now.Second;
					}
					iContador--;
					Application.DoEvents();
				}
			}
			if(bVermelho)
			{
				sModo="RestartVM";
				AddLog("Modo Start ( 3 Vermelho)");
				int iContador=3;
				for(int i=0;i<myGrupos.Count;i++)
				{
					((GrupoFocal.UGFocal)myGrupos[i]).bAMPiscante=false;
					((GrupoFocal.UGFocal)myGrupos[i]).LED(GrupoFocal.UGFocal.StructLed.LedVermelho,0);
				}
				int iSegundo=DateTime.Now.Second;
				int iSegundoAnt=iSegundo;
				while(iContador > 0)
				{
					for(int i=0;i<myGrupos.Count;i++)
					{
						((GrupoFocal.UGFocal)myGrupos[i]).bAMPiscante=false;
						((GrupoFocal.UGFocal)myGrupos[i]).LED(GrupoFocal.UGFocal.StructLed.LedVermelho,iContador);
					}
					iSegundoAnt=iSegundo;
					while(iSegundoAnt == iSegundo)
					{
						Thread.Sleep(50);
						iSegundo=DateTime.Now.Second;
					}
					iContador--;
					Application.DoEvents();
				}
				bStart=false;
				for(int i=0;i<myGrupos.Count;i++)
				{
					((GrupoFocal.UGFocal)myGrupos[i]).bAMPiscante=false;
					((GrupoFocal.UGFocal)myGrupos[i]).LED(GrupoFocal.UGFocal.StructLed.LedVermelho,0);
				}
			}
			AddLog("Fim Start");
			sModo="";
		}
		/// <summary>
		/// Aborts and discards any earlier thread for this Anel number, then creates a new one
		/// without starting it. IsBackground lets the process exit while the thread runs, and
		/// AboveNormal priority favours the timing loop. A number outside 1 to 4 only sets iIDAnel.
		/// </summary>
		public void iniRotinas(int iNAnel)
		{
			iIDAnel=iNAnel;
			if(iNAnel==1)
			{
				try
				{
					if(threadPrincipal1!=null)
					{
						threadPrincipal1.Abort();
						threadPrincipal1=null;
						AddLog("Abortando Rotina Principal");
					}
				}
				catch
				{
				}
				threadPrincipal1=new Thread(RunPrincipal1);
				threadPrincipal1.Priority=ThreadPriority.AboveNormal;
				threadPrincipal1.IsBackground=true;
				AddLog("Recriando Rotina Principal");
			}
			if(iNAnel==2)
			{
				try
				{
					if(threadPrincipal2!=null)
					{
						threadPrincipal2.Abort();
						threadPrincipal2=null;
						AddLog("Abortando Rotina Principal");
					}
				}
				catch
				{
				}
				threadPrincipal2=new Thread(RunPrincipal2);
				threadPrincipal2.Priority=ThreadPriority.AboveNormal;
				threadPrincipal2.IsBackground=true;
				AddLog("Recriando Rotina Principal");
			}
			if(iNAnel==3)
			{
				try
				{
					if(threadPrincipal3!=null)
					{
						threadPrincipal3.Abort();
						threadPrincipal3=null;
						AddLog("Abortando Rotina Principal");
					}
				}
				catch
				{
				}
				threadPrincipal3=new Thread(RunPrincipal3);
				threadPrincipal3.Priority=ThreadPriority.AboveNormal;
				threadPrincipal3.IsBackground=true;
				AddLog("Recriando Rotina Principal");
			}
			if(iNAnel==4)
			{
				try
				{
					if(threadPrincipal4!=null)
					{
						threadPrincipal4.Abort();
						threadPrincipal4=null;
						AddLog("Abortando Rotina Principal");
					}
				}
				catch
				{
				}
				threadPrincipal4=new Thread(RunPrincipal4);
				threadPrincipal4.Priority=ThreadPriority.AboveNormal;
				threadPrincipal4.IsBackground=true;
				AddLog("Recriando Rotina Principal");
			}
		}
		/// <summary>
		/// Fault state: sets bErro, puts GV controls into flashing yellow and the other known
		/// controls dark, then aborts the Anel's thread. When called from that thread, as
		/// RunPrincipal does, the Abort ends the thread at that call.
		/// </summary>
		public void setFalha(int iAnel)
		{
			sModo="Modo Falha";
			AddLog("Modo Falha");
			bErro=true;
			for(int i=0;i<CorGrupoF.Length;i++)
			{
				if(CorGrupoF[i]!=null && CorGrupoF[i].bGrupoF)
				{
					CorGrupoF[i].LED(GrupoFocal.UGFocal.StructLed.LedAmarelo,0);
					CorGrupoF[i].iAmareloApagado=4;
					CorGrupoF[i].iVermApagado=0;
					CorGrupoF[i].iAmareloLigado=0;
					CorGrupoF[i].iVermLigado=0;
					CorGrupoF[i].bAMPiscante=true;
				}
				else
					if(CorGrupoF[i]!=null)
				{
					CorGrupoF[i].LED(GrupoFocal.UGFocal.StructLed.LedNenhum,0);
					CorGrupoF[i].iAmareloApagado=0;
					CorGrupoF[i].iVermApagado=0;
					CorGrupoF[i].iAmareloLigado=0;
					CorGrupoF[i].iVermLigado=0;
					CorGrupoF[i].bAMPiscante=false;
				}
			}
			try
			{
				if(iAnel==1)
				{
					threadPrincipal1.Abort();
					threadPrincipal1=null;
				}
				if(iAnel==2)
				{
					threadPrincipal2.Abort();
					threadPrincipal2=null;
				}
				if(iAnel==3)
				{
					threadPrincipal3.Abort();
					threadPrincipal3=null;
				}
				if(iAnel==4)
				{
					threadPrincipal4.Abort();
					threadPrincipal4=null;
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Three modes. With blimpa true, it only clears flashing timing. With bPisca true, GV
		/// controls flash yellow and the others go dark. With both false, every control goes dark.
		/// Indexes run up to myGrupos.Count over CorGrupoF, so the group list and the stage entries
		/// are assumed to line up.
		/// </summary>
		private void setAPAG_PISC(bool bPisca,bool blimpa)
		{
			for(int i=0;i<myGrupos.Count;i++)
			{
				if(!blimpa)
				{
					if(bPisca)
					{
						if(CorGrupoF[i]!=null && CorGrupoF[i].bGrupoF)
						{
							CorGrupoF[i].bAMPiscante=true;
							CorGrupoF[i].iAmareloApagado=4;
							CorGrupoF[i].iVermApagado=0;
							CorGrupoF[i].iAmareloLigado=0;
							CorGrupoF[i].iVermLigado=0;
							CorGrupoF[i].LED(GrupoFocal.UGFocal.StructLed.LedAmarelo,0);
						}
						else
							if(CorGrupoF[i]!=null)
						{
							CorGrupoF[i].bAMPiscante=false;
							CorGrupoF[i].iAmareloApagado=0;
							CorGrupoF[i].iVermApagado=0;
							CorGrupoF[i].iAmareloLigado=0;
							CorGrupoF[i].iVermLigado=0;
							CorGrupoF[i].LED(GrupoFocal.UGFocal.StructLed.LedNenhum,0);
						}
					}
					else
						if(CorGrupoF[i]!=null)
					{
						CorGrupoF[i].bAMPiscante=false;
						CorGrupoF[i].LED(GrupoFocal.UGFocal.StructLed.LedNenhum,0);
					}
				}
				else
					if(CorGrupoF[i]!=null)
				{
					CorGrupoF[i].bAMPiscante=false;
					CorGrupoF[i].iAmareloApagado=0;
					CorGrupoF[i].iVermApagado=0;
					CorGrupoF[i].iAmareloLigado=0;
					CorGrupoF[i].iVermLigado=0;
				}
			}
		}
		/// <summary>
		/// Clears bErro and starts the prepared thread. iniRotinas must have created it first, and
		/// Start on a thread already started throws.
		/// </summary>
		public void iniPrincipal(int iNAnel)
		{
			bErro=false;
			if(iNAnel==1)
			{
				threadPrincipal1.Start();
				AddLog("Ativando Rotina Principal");
			}
			if(iNAnel==2)
			{
				threadPrincipal2.Start();
				AddLog("Ativando Rotina Principal");
			}
			if(iNAnel==3)
			{
				threadPrincipal3.Start();
				AddLog("Ativando Rotina Principal");
			}
			if(iNAnel==4)
			{
				threadPrincipal4.Start();
			}
		}
		/// <summary>
		/// Parameterless wrappers, because each thread is created from a method with no arguments.
		/// </summary>
		private void RunPrincipal1()
		{
			RunPrincipal(1);
		}
		private void RunPrincipal2()
		{
			RunPrincipal(2);
		}
		private void RunPrincipal3()
		{
			RunPrincipal(3);
		}
		private void RunPrincipal4()
		{
			RunPrincipal(4);
		}
		/// <summary>
		/// Returns the plan in force now and fills sDomModoPlano, sCicloP/iCicloP, sProximoPlano
		/// and sHoraPlanoAtual. Only 'AN01' events are read, whatever the Anel. Days are indexed
		/// Monday 0 to Sunday 6, and a "_" in DiaSemana at that index means the event is off.
		/// Example: Wednesday gives DayOfWeek 3, so index 2.
		/// </summary>
		private string checaPlanoNovo(int iNAnel,ref string sDomModoPlano)
		{
			DateTime dtAgora=DateTime.Now;
			string sHoraAtual=dtAgora.ToLongTimeString();
			string result="";
			bool bDiaAnterior=false;
			try
			{
				bdsEventos.Filter="IDAnel = 'AN01'";
				int iDia=Convert.ToInt32(DateTime.Now.DayOfWeek)-1;
				if(iDia==-1)
					iDia=6;
				string sHora="";
				string sDias="";
				string sHoraPlano="";
				if(!bNaoTrocaPlano)
				{
					bdsEventos.MoveFirst();
					iCicloP=0;
					if(bdsEventos.Count==0)
					{
						sErro="Não exite Tabeça Horária: AN0"+iNAnel;
						if(OnErro!=null)
							OnErro(sErro,iIDAnel);
						// With no events at all, it reports through OnErro and returns "", which
						// RunPrincipal logs as a failure to locate a plan.
						return "";
					}
					for(int i=0;i < bdsEventos.Count;i++)
					{
						sHora=getsValor(ref bdsEventos,"HorInicio");
						// Convert.ToDateTime on a time-only string gives today's date, so these
						// comparisons are purely by time of day.
						if(Convert.ToDateTime(sHora) <= Convert.ToDateTime(sHoraAtual))
						{
							sDias=getsValor(ref bdsEventos,"DiaSemana");
							if(sDias[iDia].ToString()!="_")
							{
								sHoraPlano=sHora;
								iCicloP=getiValor(ref bdsEventos,"NumCiclo");
								result=getsValor(ref bdsEventos,"IDPlano");
								sCicloP=iCicloP.ToString();
							}
						}
						bdsEventos.MoveNext();
					}
					// Nothing has started yet today, so it searches back up to eight earlier days.
					// On each day it keeps the latest active event at or after the current time of
					// day and stops at the first day that has one.
					if(sHoraPlano=="")
					{
						if(iDia==0)
							iDia=6;
						else
							iDia--;
						for(int iTentativa=0;iTentativa < 8;iTentativa++)
						{
							bdsEventos.MoveFirst();
							for(int i=0;i < bdsEventos.Count;i++)
							{
								sHora=getsValor(ref bdsEventos,"HorInicio");
								if(Convert.ToDateTime(sHora) >= Convert.ToDateTime(sHoraAtual))
								{
									sDias=getsValor(ref bdsEventos,"DiaSemana");
									if(sDias[iDia].ToString()!="_")
									{
										if(sHoraPlano=="")
										{
											sHoraPlano=sHora;
											iCicloP=getiValor(ref bdsEventos,"NumCiclo");
											result=getsValor(ref bdsEventos,"IDPlano");
										}
										else
											if(Convert.ToDateTime(sHora) > Convert.ToDateTime(sHoraPlano))
										{
											sHoraPlano=sHora;
											iCicloP=getiValor(ref bdsEventos,"NumCiclo");
											result=getsValor(ref bdsEventos,"IDPlano");
										}
										bDiaAnterior=true;
									}
								}
								bdsEventos.MoveNext();
							}
							if(bDiaAnterior)
								break;
							if(iDia==0)
								iDia=6;
							else
								iDia--;
						}
					}
					bdsEventos.MoveFirst();
				}
				// Forced plan: the plan is sIDPlanoF, and its start time is its event start if one
				// exists, otherwise the window start if already past, otherwise now.
				if(bNaoTrocaPlano)
				{
					result=sIDPlanoF;
					bdsEventos.Filter="IDAnel = 'AN01' and IDPlano = '"+sIDPlanoF+"'";
					bdsEventos.MoveFirst();
					if(bdsEventos.Count>0)
						sHoraPlano=getsValor(ref bdsEventos,"HorInicio");
					else
						if(dIniForcaPlano<DateTime.Now)
						sHoraPlano=dIniForcaPlano.ToLongTimeString();
					else
						sHoraPlano=DateTime.Now.ToLongTimeString();
					bDiaAnterior=false;
					bdsEventos.Filter=null;
					sHoraPlanoAtual=sHoraPlano;
				}
				if(sHoraPlano!="")
				{
					try
					{
						bdsPlanosPG.Filter=null;
						bdsPlanosPG.MoveFirst();
						// Finds the plan row after the current one among this Anel's plans.
						// sProximoPlano defaults to the first plan, and a failure here is ignored
						// so the mode lookup below still runs.
						bdsPlanosPG.Filter="IDAnel = 'AN0"+iNAnel+"'";
						sProximoPlano=getsValor(ref bdsPlanosPG,"IDPlano");
						for(int i=0;i < bdsPlanosPG.Count;i++)
						{
							if(getsValor(ref bdsPlanosPG,"IDPlano")==result)
							{
								bdsPlanosPG.MoveNext();
								if(getsValor(ref bdsPlanosPG,"IDPlano")!=result)
									sProximoPlano=getsValor(ref bdsPlanosPG,"IDPlano");
								break;
							}
							bdsPlanosPG.MoveNext();
						}
					}
					catch
					{
					}
					bdsPlanosPG.Filter=null;
					bdsPlanosPG.MoveFirst();
					// Reads the mode from the current plan's row; an empty result leaves the
					// filter matching nothing and the read throws into setErro.
					bdsPlanosPG.Filter="IDAnel = 'AN0"+iNAnel+"' and IDPlano = '"+result+"'";
					sDomModoPlano=getsValor(ref bdsPlanosPG,"DomModo");
					sHoraPlanoAtual=sHoraPlano;
				}
			}
			catch(Exception m)
			{
				setErro(m.Message,"checaPlanoNovo");
			}
			return result;
		}
		/// <summary>
		/// Finds the start time of the event governing sHoraLocal, using the same day rules as
		/// checaPlanoNovo and whatever filter bdsEventos already has. If that event's plan equals
		/// sIDPlano it returns sHoraLocal itself, so callers can tell "still the same plan" from a
		/// real change.
		/// </summary>
		private string selHoraEventoProxPlano(string sHoraLocal,int iNumAnel,string sIDPlano)
		{
			string result="";
			try
			{
				int iCodPlano=-1;
				int iDia=Convert.ToInt32(DateTime.Now.DayOfWeek)-1;
				if(iDia==-1)
					iDia=6;
				string sHora="";
				string sDias="";
				string sDiasEvento="";
				string sPlano="";
				bdsEventos.MoveFirst();
				for(int i=0;i < bdsEventos.Count;i++)
				{
					sHora=getsValor(ref bdsEventos,"HorInicio");
					sDias=getsValor(ref bdsEventos,"DiaSemana");
					if(Convert.ToDateTime(sHora) <= Convert.ToDateTime(sHoraLocal))
					{
						if(sDias[iDia].ToString()!="_")
						{
							result=sHora;
							sDiasEvento=sDias;
							sPlano=getsValor(ref bdsEventos,"IDPlano");
							iCodPlano=getiValor(ref bdsEventos,"CodPlano");
						}
					}
					bdsEventos.MoveNext();
				}
				bool bDiaAnterior=false;
				// Previous-day fallback: here the earliest qualifying start at or after the given
				// time wins, unlike checaPlanoNovo, which keeps the latest.
				if(result=="")
				{
					if(iDia==0)
						iDia=6;
					else
						iDia--;
					for(int iTentativa=0;iTentativa < 8;iTentativa++)
					{
						bdsEventos.MoveFirst();
						for(int i=0;i < bdsEventos.Count;i++)
						{
							sHora=getsValor(ref bdsEventos,"HorInicio");
							sDias=getsValor(ref bdsEventos,"DiaSemana");
							if(Convert.ToDateTime(sHora) >= Convert.ToDateTime(sHoraLocal))
							{
								if(sDias[iDia].ToString()!="_")
								{
									if(result=="")
									{
										result=sHora;
										sDiasEvento=sDias;
										sPlano=getsValor(ref bdsEventos,"IDPlano");
										iCodPlano=getiValor(ref bdsEventos,"CodPlano");
									}
									else
										if(Convert.ToDateTime(sHora) <= Convert.ToDateTime(result))
									{
										result=sHora;
										sDiasEvento=sDias;
										sPlano=getsValor(ref bdsEventos,"IDPlano");
										iCodPlano=getiValor(ref bdsEventos,"CodPlano");
									}
									bDiaAnterior=true;
								}
							}
							bdsEventos.MoveNext();
						}
						if(bDiaAnterior)
							break;
						if(iDia==0)
							iDia=6;
						else
							iDia--;
					}
				}
				bdsEventos.MoveFirst();
				if(sPlano==sIDPlano)
					result=sHoraLocal;
			}
			catch(Exception m)
			{
				setErro(m.Message,"selHoraEventoProxPlano");
			}
			return result;
		}
		/// <summary>
		/// Returns the longest yellow plus red clearance among the origin stage's groups for the
		/// change from sOrigem to sDestino. Tables 1 and 2 select the VT1/PT1 or VT2/PT2 sources,
		/// and GV groups use the VT table while GP groups use the PT table. Example: groups with
		/// 3+2, 4+1 and 3+3 give 6. The result is 0 for equal stages, any other table number or no
		/// rows.
		/// </summary>
		private int getUlttEntreverdes(int iNAnel,int iTabela,string sOrigem,string sDestino)
		{
			int result=0;
			try
			{
				int iMaior=0;
				int iSoma=0;
				int iAmarelo=0;
				int iVermelho=0;
				string sDomTipo="";
				string sIDComponente="";
				if(iTabela==1 && sDestino!=sOrigem)
				{
					bdsEstagiosGrupos.Filter="IDAnel = 'AN0"+iNAnel.ToString()+"' and IDEstagio = '"+sOrigem+"'";
					bdsEstagiosGrupos.MoveFirst();
					for(int i=0;i < bdsEstagiosGrupos.Count;i++)
					{
						sIDComponente=getsValor(ref bdsEstagiosGrupos,"IDComponente");
						sDomTipo=getsValor(ref bdsEstagiosGrupos,"DomTipo");
						string sFiltro="IDAnel = 'AN0"+iNAnel.ToString()+"' and IDEstagioO = '"+sOrigem+"' and IDEstagioD = '"+sDestino+"' and IDComponente = '"+sIDComponente+"'";
						if(sDomTipo=="GV")
						{
							bdsEntreVerdesVT1.Filter=sFiltro;
							if(bdsEntreVerdesVT1.Count>0)
							{
								bdsEntreVerdesVT1.MoveFirst();
								for(int j=0;j < bdsEntreVerdesVT1.Count;j++)
								{
									iAmarelo=getiValor(ref bdsEntreVerdesVT1,"TAmarelo");
									iVermelho=getiValor(ref bdsEntreVerdesVT1,"TVermelhoL");
									iSoma=iAmarelo+iVermelho;
									if(iMaior<iSoma)
										iMaior=iSoma;
									bdsEntreVerdesVT1.MoveNext();
								}
								// The filter is cleared after each group so the next group's
								// filter starts from the whole table.
								bdsEntreVerdesVT1.Filter=null;
								bdsEntreVerdesVT1.MoveFirst();
							}
						}
						if(sDomTipo=="GP")
						{
							bdsEntreVerdesPT1.Filter=sFiltro;
							if(bdsEntreVerdesPT1.Count>0)
							{
								bdsEntreVerdesPT1.MoveFirst();
								for(int j=0;j < bdsEntreVerdesPT1.Count;j++)
								{
									iAmarelo=getiValor(ref bdsEntreVerdesPT1,"TAmarelo");
									iVermelho=getiValor(ref bdsEntreVerdesPT1,"TVermelhoL");
									iSoma=iAmarelo+iVermelho;
									if(iMaior<iSoma)
										iMaior=iSoma;
									bdsEntreVerdesPT1.MoveNext();
								}
								bdsEntreVerdesPT1.Filter=null;
								bdsEntreVerdesPT1.MoveFirst();
							}
						}
						bdsEstagiosGrupos.MoveNext();
					}
				}
				else
					if(iTabela==2 && sDestino!=sOrigem)
				{
					bdsEstagiosGrupos.Filter="IDAnel = 'AN0"+iNAnel.ToString()+"' and IDEstagio = '"+sOrigem+"'";
					bdsEstagiosGrupos.MoveFirst();
					for(int i=0;i < bdsEstagiosGrupos.Count;i++)
					{
						sIDComponente=getsValor(ref bdsEstagiosGrupos,"IDComponente");
						sDomTipo=getsValor(ref bdsEstagiosGrupos,"DomTipo");
						string sFiltro="IDAnel = 'AN0"+iNAnel.ToString()+"' and IDEstagioO = '"+sOrigem+"' and IDEstagioD = '"+sDestino+"' and IDComponente = '"+sIDComponente+"'";
						if(sDomTipo=="GV")
						{
							bdsEntreVerdesVT2.Filter=sFiltro;
							if(bdsEntreVerdesVT2.Count>0)
							{
								bdsEntreVerdesVT2.MoveFirst();
								for(int j=0;j < bdsEntreVerdesVT2.Count;j++)
								{
									iAmarelo=getiValor(ref bdsEntreVerdesVT2,"TAmarelo");
									iVermelho=getiValor(ref bdsEntreVerdesVT2,"TVermelhoL");
									iSoma=iAmarelo+iVermelho;
									if(iMaior<iSoma)
										iMaior=iSoma;
									bdsEntreVerdesVT2.MoveNext();
								}
								bdsEntreVerdesVT2.Filter=null;
								bdsEntreVerdesVT2.MoveFirst();
							}
						}
						bdsEntreVerdesPT2.Filter=sFiltro;
						if(sDomTipo=="GP")
						{
							if(bdsEntreVerdesPT2.Count>0)
							{
								bdsEntreVerdesPT2.MoveFirst();
								for(int j=0;j < bdsEntreVerdesPT2.Count;j++)
								{
									iAmarelo=getiValor(ref bdsEntreVerdesPT2,"TAmarelo");
									iVermelho=getiValor(ref bdsEntreVerdesPT2,"TVermelhoL");
									iSoma=iAmarelo+iVermelho;
									if(iMaior<iSoma)
										iMaior=iSoma;
									bdsEntreVerdesPT2.MoveNext();
								}
								bdsEntreVerdesPT2.Filter=null;
								bdsEntreVerdesPT2.MoveFirst();
							}
						}
						bdsEstagiosGrupos.MoveNext();
					}
				}
				result=iMaior;
			}
			catch(Exception m)
			{
				setErro(m.Message,"getUltEntreverdes");
			}
			return result;
		}
		/// <summary>
		/// Returns green plus the longest clearance. Unless bAlternativo, it also loads countdowns:
		/// origin groups get their own yellow and red, plus green for the difference, so all finish
		/// together. Example: longest 6 and a group with 3+2 give green 1, yellow 3, red 2. An
		/// origin group without a table row stays green for the whole total. Destination groups get
		/// iTempoVD, and a group in both stages ends with destination values, so it stays green.
		/// </summary>
		private int setEntreverdes(int iNAnel,int iTempoVD,int iTabela,string sOrigem,string sDestino,bool bAlternativo)
		{
			int result=iTempoVD;
			try
			{
				int iMaior=0;
				int iSoma=0;
				int iAmarelo=0;
				int iVermelho=0;
				string sDomTipo="";
				string sIDComponente="";
				if(iTabela==1 && sDestino!=sOrigem)
				{
					bdsEstagiosGrupos.Filter="IDAnel = 'AN0"+iNAnel.ToString()+"' and IDEstagio = '"+sOrigem+"'";
					bdsEstagiosGrupos.MoveFirst();
					for(int i=0;i < bdsEstagiosGrupos.Count;i++)
					{
						sIDComponente=getsValor(ref bdsEstagiosGrupos,"IDComponente");
						sDomTipo=getsValor(ref bdsEstagiosGrupos,"DomTipo");
						string sFiltro="IDANEL = 'AN0"+iNAnel.ToString()+"' and IDEstagioO = '"+sOrigem+"' and IDEstagioD = '"+sDestino+"' and IDComponente = '"+sIDComponente+"'";
						if(sDomTipo=="GV")
						{
							bdsEntreVerdesVT1.Filter=sFiltro;
							if(bdsEntreVerdesVT1.Count>0)
							{
								bdsEntreVerdesVT1.MoveFirst();
								for(int j=0;j < bdsEntreVerdesVT1.Count;j++)
								{
									iAmarelo=getiValor(ref bdsEntreVerdesVT1,"TAmarelo");
									iVermelho=getiValor(ref bdsEntreVerdesVT1,"TVermelhoL");
									iSoma=iAmarelo+iVermelho;
									if(iMaior<iSoma)
										iMaior=iSoma;
									bdsEntreVerdesVT1.MoveNext();
								}
								bdsEntreVerdesVT1.Filter=null;
								bdsEntreVerdesVT1.MoveFirst();
							}
						}
						if(sDomTipo=="GP")
						{
							bdsEntreVerdesPT1.Filter=sFiltro;
							if(bdsEntreVerdesPT1.Count>0)
							{
								bdsEntreVerdesPT1.MoveFirst();
								for(int j=0;j < bdsEntreVerdesPT1.Count;j++)
								{
									iAmarelo=getiValor(ref bdsEntreVerdesPT1,"TAmarelo");
									iVermelho=getiValor(ref bdsEntreVerdesPT1,"TVermelhoL");
									iSoma=iAmarelo+iVermelho;
									if(iMaior<iSoma)
										iMaior=iSoma;
									bdsEntreVerdesPT1.MoveNext();
								}
								bdsEntreVerdesPT1.Filter=null;
								bdsEntreVerdesPT1.MoveFirst();
							}
						}
						bdsEstagiosGrupos.MoveNext();
					}
				}
				else
					if(iTabela==2 && sDestino!=sOrigem)
				{
					bdsEstagiosGrupos.Filter="IDAnel = 'AN0"+iNAnel.ToString()+"' and IDEstagio = '"+sOrigem+"'";
					bdsEstagiosGrupos.MoveFirst();
					for(int i=0;i < bdsEstagiosGrupos.Count;i++)
					{
						sIDComponente=getsValor(ref bdsEstagiosGrupos,"IDComponente");
						sDomTipo=getsValor(ref bdsEstagiosGrupos,"DomTipo");
						string sFiltro="IDANEL = 'AN0"+iNAnel.ToString()+"' and IDEstagioO = '"+sOrigem+"' and IDEstagioD = '"+sDestino+"' and IDComponente = '"+sIDComponente+"'";
						if(sDomTipo=="GV")
						{
							bdsEntreVerdesVT2.Filter=sFiltro;
							if(bdsEntreVerdesVT2.Count>0)
							{
								bdsEntreVerdesVT2.MoveFirst();
								for(int j=0;j < bdsEntreVerdesVT2.Count;j++)
								{
									iAmarelo=getiValor(ref bdsEntreVerdesVT2,"TAmarelo");
									iVermelho=getiValor(ref bdsEntreVerdesVT2,"TVermelhoL");
									iSoma=iAmarelo+iVermelho;
									if(iMaior<iSoma)
										iMaior=iSoma;
									bdsEntreVerdesVT2.MoveNext();
								}
								bdsEntreVerdesVT2.Filter=null;
								bdsEntreVerdesVT2.MoveFirst();
							}
						}
						bdsEntreVerdesPT2.Filter=sFiltro;
						if(sDomTipo=="GP")
						{
							if(bdsEntreVerdesPT2.Count>0)
							{
								bdsEntreVerdesPT2.MoveFirst();
								for(int j=0;j < bdsEntreVerdesPT2.Count;j++)
								{
									iAmarelo=getiValor(ref bdsEntreVerdesPT2,"TAmarelo");
									iVermelho=getiValor(ref bdsEntreVerdesPT2,"TVermelhoL");
									iSoma=iAmarelo+iVermelho;
									if(iMaior<iSoma)
										iMaior=iSoma;
									bdsEntreVerdesPT2.MoveNext();
								}
								bdsEntreVerdesPT2.Filter=null;
								bdsEntreVerdesPT2.MoveFirst();
							}
						}
						bdsEstagiosGrupos.MoveNext();
					}
				}
				result=iTempoVD+iMaior;
				if(!bAlternativo)
				{
					string sDomTipoGrupo="";
					for(int i=0;i < myEstagios.Length;i++)
					{
						// Every entry's green is zeroed first, so groups in neither stage keep no
						// leftover green from the previous change.
						myEstagios[i].iTVd=0;
						if(myEstagios[i].bGrupoV)
							sDomTipoGrupo="GV";
						else
							sDomTipoGrupo="GP";
						sIDComponente=myEstagios[i].IDGrupo;
						if(myEstagios[i].IDEstagio==sOrigem && myEstagios[i].bOK)
						{
							iAmarelo=0;
							iVermelho=0;
							myEstagios[i].iTAm=0;
							myEstagios[i].iTVm=0;
							if(sOrigem!=sDestino)
							{
								TEntVerdes(iNAnel,sOrigem,sDestino,sIDComponente,ref iAmarelo,ref iVermelho,sDomTipoGrupo,iTabela);
								myEstagios[i].iTAm=iAmarelo;
								if(iVermelho>0 || iAmarelo>0)
								{
									myEstagios[i].iTVm=iVermelho;
									myEstagios[i].iTVd=result-(iTempoVD+iAmarelo+iVermelho);
								}
								else
									myEstagios[i].iTVd=result;
							}
							else
								if(sOrigem==sDestino)
							{
								myEstagios[i].iTAm=0;
								myEstagios[i].iTVm=0;
								myEstagios[i].iTVd=result;
							}
						}
						if(myEstagios[i].IDEstagio==sDestino && myEstagios[i].bOK)
						{
							myEstagios[i].iTAm=0;
							myEstagios[i].iTVm=0;
							myEstagios[i].iTVd=iTempoVD;
						}
					}
				}
			}
			catch(Exception m)
			{
				setErro(m.Message,"setEntreverdes");
			}
			return result;
		}
		/// <summary>
		/// Assigns, not adds, the given seconds as the remaining green of the stage's active
		/// entries. The ATUA callers pass an increment when the countdown is already spent, so the
		/// assignment gives exactly that many extra green ticks.
		/// </summary>
		private void setIncrementoVd(string sDestino,int iTempoVD)
		{
			for(int i=0;i<myEstagios.Length;i++)
			{
				if(myEstagios[i].IDEstagio==sDestino && myEstagios[i].bOK)
					myEstagios[i].iTVd=iTempoVD;
			}
		}
		/// <summary>
		/// Looks up one group's yellow and red for a stage change in the table chosen by iTabela
		/// and sDomTipoC. The last matching row wins. The outputs are untouched when nothing
		/// matches, which is why setEntreverdes zeroes them before calling.
		/// </summary>
		private void TEntVerdes(int iNAnel,string sOrigem,string sDestino,string sIDGrupo,ref int iTAm,ref int iTVm,string sDomTipoC,int iTabela)
		{
			try
			{
				string filter="IDAnel = 'AN0"+iNAnel.ToString()+"'  and IDEstagioO = '"+sOrigem+"' and IDEstagioD = '"+sDestino+"' and IDComponente = '"+sIDGrupo+"'";
				if(iTabela==1 && sDomTipoC=="GV")
				{
					bdsEntreVerdesVT1.Filter=filter;
					if(bdsEntreVerdesVT1.Count>0)
					{
						bdsEntreVerdesVT1.MoveFirst();
						for(int i=0;i<bdsEntreVerdesVT1.Count;i++)
						{
							iTAm=getiValor(ref bdsEntreVerdesVT1,"TAmarelo");
							iTVm=getiValor(ref bdsEntreVerdesVT1,"TVermelhoL");
							bdsEntreVerdesVT2.MoveNext();
						}
						bdsEntreVerdesVT1.Filter=null;
						bdsEntreVerdesVT1.MoveFirst();
					}
				}
				if(iTabela==1 && sDomTipoC=="GP")
				{
					bdsEntreVerdesPT1.Filter=filter;
					if(bdsEntreVerdesPT1.Count>0)
					{
						bdsEntreVerdesPT1.MoveFirst();
						for(int j=0;j<bdsEntreVerdesPT1.Count;j++)
						{
							iTAm=getiValor(ref bdsEntreVerdesPT1,"TAmarelo");
							iTVm=getiValor(ref bdsEntreVerdesPT1,"TVermelhoL");
							bdsEntreVerdesVT1.MoveNext();
						}
						bdsEntreVerdesPT1.Filter=null;
						bdsEntreVerdesPT1.MoveFirst();
					}
				}
				if(iTabela==2 && sDomTipoC=="GV")
				{
					bdsEntreVerdesVT2.Filter=filter;
					if(bdsEntreVerdesVT2.Count>0)
					{
						bdsEntreVerdesVT2.MoveFirst();
						for(int k=0;k<bdsEntreVerdesVT2.Count;k++)
						{
							iTAm=getiValor(ref bdsEntreVerdesVT2,"TAmarelo");
							iTVm=getiValor(ref bdsEntreVerdesVT2,"TVermelhoL");
							bdsEntreVerdesVT2.MoveNext();
						}
						bdsEntreVerdesVT2.Filter=null;
						bdsEntreVerdesVT2.MoveFirst();
					}
				}
				if(iTabela==2 && sDomTipoC=="GP")
				{
					bdsEntreVerdesPT2.Filter=filter;
					if(bdsEntreVerdesPT2.Count>0)
					{
						bdsEntreVerdesPT2.MoveFirst();
						for(int l=0;l<bdsEntreVerdesPT2.Count;l++)
						{
							iTAm=getiValor(ref bdsEntreVerdesPT2,"TAmarelo");
							iTVm=getiValor(ref bdsEntreVerdesPT2,"TVermelhoL");
							bdsEntreVerdesPT2.MoveNext();
						}
						bdsEntreVerdesPT2.Filter=null;
						bdsEntreVerdesPT2.MoveFirst();
					}
				}
			}
			catch(Exception m)
			{
				setErro(m.Message,"TEntVerdes");
			}
		}
		/// <summary>
		/// Clears flashing timing on the controls of every stage entry. A null control throws, and
		/// the remaining entries are left as they were.
		/// </summary>
		private void resetAmareloGrupos()
		{
			try
			{
				for(int i=0;i<myEstagios.Length;i++)
				{
					CorGrupoF[i].bAMPiscante=false;
					CorGrupoF[i].iVermApagado=0;
					CorGrupoF[i].iVermLigado=0;
					CorGrupoF[i].iAmareloApagado=0;
					CorGrupoF[i].iAmareloLigado=0;
				}
			}
			catch(Exception m)
			{
				setErro(m.Message,"resetAmareloGrupos");
			}
		}
		/// <summary>
		/// Marks each stage entry bOK when its group is active in the plan for this Anel, and
		/// returns the plan's TbEntreVerdes, which picks table 1 or 2. That value comes from the
		/// first filtered row. If the plan has no group rows, the read throws, the return is 0 and
		/// bOK flags stay as they were.
		/// </summary>
		private int resetGruposParaPlanos(int iNAnel,string sIDPlano)
		{
			int result=0;
			try
			{
				bdsPlanoGrupos.Filter="IDAnel = 'AN0"+iNAnel.ToString()+"' and IDPlano = '"+sIDPlano+"'";
				string sIDGrupo="";
				string sIDComponente="";
				result=getiValor(ref bdsPlanoGrupos,"TbEntreVerdes");
				string sAtivo="false";
				for(int i=0;i < myEstagios.Length;i++)
				{
					sIDGrupo=myEstagios[i].IDGrupo;
					bdsPlanoGrupos.MoveFirst();
					myEstagios[i].bOK=false;
					for(int j=0;j < bdsPlanoGrupos.Count;j++)
					{
						sIDComponente=getsValor(ref bdsPlanoGrupos,"IDComponente");
						sAtivo=getsValor(ref bdsPlanoGrupos,"DomAtivo");
						myEstagios[i].bOK=false;
						// Any value other than "false", in any case, counts as active, including
						// an empty string.
						if(sIDComponente==sIDGrupo && sAtivo.ToLower()!="false")
						{
							myEstagios[i].bOK=true;
							break;
						}
						bdsPlanoGrupos.MoveNext();
					}
				}
				bdsPlanoGrupos.Filter=null;
				bdsPlanoGrupos.MoveFirst();
			}
			catch(Exception m)
			{
				setErro(m.Message,"resetGruposParaPlanos");
			}
			return result;
		}
		/// <summary>
		/// Advances one tick for the stage's active entries: green while iTVd lasts, then yellow,
		/// then red, then steady red. Example: iTVd 1, iTAm 3, iTVm 2 give green, three yellow
		/// ticks, two red ticks, then red with 0. Every green tick resets iErroCountInterno, so
		/// only errors without green in between accumulate toward bErro.
		/// </summary>
		private void runEstagioCor(int iNAnel,string sEstagio)
		{
			try
			{
				for(int i=0;i<myEstagios.Length;i++)
				{
					if(myEstagios[i].IDEstagio==sEstagio && myEstagios[i].bOK)
					{
						if(myEstagios[i].iTVd>0)
						{
							CorGrupoF[i].LED(GrupoFocal.UGFocal.StructLed.LedVerde,myEstagios[i].iTVd);
							myEstagios[i].iTVd--;
							if(myEstagios[i].iTVd==0 && !myEstagios[i].bGrupoV)
							{
								CorGrupoF[i].bAMPiscante=false;
								CorGrupoF[i].iVermApagado=6;
								CorGrupoF[i].iVermLigado=0;
							}
							if(myEstagios[i].iTVd==0 && myEstagios[i].bGrupoV)
							{
								CorGrupoF[i].bAMPiscante=false;
								CorGrupoF[i].iAmareloApagado=0;
								CorGrupoF[i].iAmareloLigado=0;
							}
							iErroCountInterno=0;
						}
						else
							if(myEstagios[i].iTAm>0)
						{
							CorGrupoF[i].LED(GrupoFocal.UGFocal.StructLed.LedAmarelo,myEstagios[i].iTAm);
							myEstagios[i].iTAm--;
							if(myEstagios[i].iTAm==0 && !myEstagios[i].bGrupoV)
							{
								CorGrupoF[i].bAMPiscante=false;
								CorGrupoF[i].iVermApagado=0;
								CorGrupoF[i].iVermLigado=0;
								CorGrupoF[i].LED(GrupoFocal.UGFocal.StructLed.LedVermelho,myEstagios[i].iTAm);
							}
							if(myEstagios[i].iTAm==0 && myEstagios[i].bGrupoV)
							{
								CorGrupoF[i].bAMPiscante=false;
								CorGrupoF[i].iAmareloApagado=0;
								CorGrupoF[i].iAmareloLigado=0;
								CorGrupoF[i].LED(GrupoFocal.UGFocal.StructLed.LedAmarelo,myEstagios[i].iTAm);
							}
						}
						else
							if(myEstagios[i].iTVm>0)
						{
							CorGrupoF[i].LED(GrupoFocal.UGFocal.StructLed.LedVermelho,myEstagios[i].iTVm);
							myEstagios[i].iTVm--;
						}
						else
							CorGrupoF[i].LED(GrupoFocal.UGFocal.StructLed.LedVermelho,myEstagios[i].iTVm);
					}
				}
			}
			catch(Exception m)
			{
				setErro(m.Message,"runEstagioCor");
			}
		}
		/// <summary>
		/// Safety green of the first active entry of the stage, or 0 when none is active.
		/// </summary>
		private int getVerdeSeg(int iNAnel,string sEstagio)
		{
			try
			{
				for(int i=0;i < myEstagios.Length;i++)
				{
					if(myEstagios[i].IDEstagio==sEstagio && myEstagios[i].bOK)
						return myEstagios[i].iTVS;
				}
			}
			catch(Exception m)
			{
				setErro(m.Message,"getVerdeSeg");
			}
			return 0;
		}
		private void setEstagioVermelho(int iNAnel,string sEstagio)
		{
			try
			{
				for(int i=0;i < myEstagios.Length;i++)
				{
					if(myEstagios[i].IDEstagio==sEstagio && myEstagios[i].bOK)
						CorGrupoF[i].LED(GrupoFocal.UGFocal.StructLed.LedVermelho,0);
				}
			}
			catch(Exception m)
			{
				setErro(m.Message,"runEstagioVermelho");
			}
		}
		/// <summary>
		/// Sets red on active entries of every other stage, except controls whose sStatus equals
		/// the compared string.
		/// </summary>
		private void runEstagioVermelho(int iNAnel,string sEstagio)
		{
			try
			{
				for(int i=0;i < myEstagios.Length;i++)
				{
					if(myEstagios[i].IDEstagio!=sEstagio && myEstagios[i].bOK && CorGrupoF[i].sStatus!="001")
						CorGrupoF[i].LED(GrupoFocal.UGFocal.StructLed.LedVermelho,0);
				}
			}
			catch(Exception m)
			{
				setErro(m.Message,"runEstagioVermelho");
			}
		}
		/// <summary>
		/// Steps forward from now in jumps of one cycle plus one second until the event governing
		/// the probe time belongs to another plan. It returns how far that probe overshoots the
		/// event's start, and sets sHoraDesconto to the previous probe time. Example: with a 89 s
		/// cycle each step is 90 s; a probe at 10:01:30 against an event at 10:01:00 returns 30. It
		/// returns 0 when no event is found.
		/// </summary>
		private int analisaProxPlano(int iNAnel,int iCicloTotal,string sIDPlano,ref string sHoraDesconto)
		{
			int result=0;
			DateTime dtProxima=DateTime.Now;
			DateTime dtAnterior=DateTime.Now;
			string sHoraEvento="";
			string sHoraProxima="";
			try
			{
				bool bAchou=false;
				while(!bAchou)
				{
					dtAnterior=dtProxima;
					dtProxima=dtProxima.AddSeconds(iCicloTotal+1);
					sHoraProxima=string.Format("{0:HH:mm:ss}",dtProxima);
					sHoraEvento=selHoraEventoProxPlano(sHoraProxima,iNAnel,sIDPlano);
					if(sHoraEvento=="")
						break;
					if(Convert.ToDateTime(sHoraProxima) > Convert.ToDateTime(sHoraEvento))
					{
						DateTime dtEvento=Convert.ToDateTime(sHoraEvento);
						dtProxima=Convert.ToDateTime(sHoraProxima);
						result=(int)dtProxima.Subtract(dtEvento).TotalSeconds;
						sHoraDesconto=string.Format("{0:HH:mm:ss}",dtAnterior);
						bAchou=true;
					}
				}
			}
			catch(Exception m)
			{
				setErro(m.Message,"analisaProxPlano");
			}
			return result;
		}
		/// <summary>
		/// Grants one more extension second to each active entry of the stage when plan green plus
		/// the new extension stays within the stage's largest TMPE, taken over all its entries with
		/// a minimum of 1. Example: green 20 and TMPE 25 allow five grants. The first call records
		/// the pool size in iTVTotalAcrescmo. Returns true if any entry grew.
		/// </summary>
		private bool setTempoVerdeIniCiclo(int iNAnel,string sIDEstagio,int iTempoVd,ref int iVerdeAcrescimo,int iVerdeAcrescimoOld)
		{
			bool result=false;
			try
			{
				int iNovoVerde=0;
				int iMaiorTMPE=1;
				for(int i=0;i < myEstagios.Length;i++)
				{
					if(sIDEstagio==myEstagios[i].IDEstagio && iMaiorTMPE<myEstagios[i].iTMPE)
						iMaiorTMPE=myEstagios[i].iTMPE;
				}
				result=false;
				for(int i=0;i < myEstagios.Length;i++)
				{
					if(myEstagios[i].IDEstagio==sIDEstagio && myEstagios[i].bOK)
					{
						if(myEstagios[i].iTVTotalAcrescmo==0)
							myEstagios[i].iTVTotalAcrescmo=iVerdeAcrescimo;
						iNovoVerde=iTempoVd+(myEstagios[i].ITVDAcre+1);
						if(iNovoVerde<=iMaiorTMPE)
						{
							myEstagios[i].ITVDAcre++;
							myEstagios[i].iTVDAcreMax++;
							result=true;
						}
					}
					if(iVerdeAcrescimo<1)
						break;
				}
			}
			catch(Exception m)
			{
				setErro(m.Message,"setTempoVerdeIniCiclo");
			}
			return result;
		}
		/// <summary>
		/// Spreads iVerdeAcrescimo seconds over the plan's stages one second per stage per pass
		/// until the seconds run out or no stage can grow. Example: 7 s over stages with room for 5
		/// and 1 grant 2 in the first pass, then 1 per pass to the first stage until it is full, so
		/// 6 are granted. Returns the count granted.
		/// </summary>
		private int setEstagioAcrescimoVD(int iNAnel,string sIDPlano,int iVerdeAcrescimo)
		{
			int result=0;
			try
			{
				int iVerdeAcrescimoOld=iVerdeAcrescimo;
				bdsPlanoEstagiosF.Filter="IDAnel = 'AN0"+iNAnel.ToString()+"' and IDPlano = '"+sIDPlano+"'";
				bool bAlterou=true;
				result=0;
				for(int i=0;i<myEstagios.Length;i++)
				{
					myEstagios[i].ITVDAcre=0;
					myEstagios[i].iTVDAcreMax=0;
				}
				while(bAlterou)
				{
					bAlterou=false;
					bdsPlanoEstagiosF.MoveFirst();
					for(int i=0;i < bdsPlanoEstagiosF.Count;i++)
					{
						int iTempoVd=getiValor(ref bdsPlanoEstagiosF,"TempoVD");
						string sIDEstagio=getsValor(ref bdsPlanoEstagiosF,"IDEstagio");
						if(iVerdeAcrescimo<=0)
							break;
						if(setTempoVerdeIniCiclo(iNAnel,sIDEstagio,iTempoVd,ref iVerdeAcrescimo,iVerdeAcrescimoOld))
						{
							iVerdeAcrescimo--;
							result++;
							bAlterou=true;
						}
						bdsPlanoEstagiosF.MoveNext();
					}
				}
				bdsPlanoEstagiosF.Filter=null;
			}
			catch(Exception m)
			{
				setErro(m.Message,"AjustaEstagioTempoAcres");
			}
			return result;
		}
		/// <summary>
		/// Applied when the stage's green starts: adds the entry's per-cycle extension to its green
		/// and takes it from the shared remaining pool. Every active entry then gets the new
		/// remainder, with its per-cycle step capped to it. Example: pool 10 and step 4 give 4, 4,
		/// then 2, and the pool reaches 0, which clears every step. Returns the stage's green.
		/// </summary>
		private int AjustaEstagioTempoAcres(int iNAnel,string sEstagio)
		{
			int result=0;
			try
			{
				int iRestante=0;
				for(int i=0;i < myEstagios.Length;i++)
				{
					if(myEstagios[i].IDEstagio==sEstagio && myEstagios[i].bOK)
					{
						if(myEstagios[i].ITVDAcre>0)
						{
							myEstagios[i].iTVd+=myEstagios[i].ITVDAcre;
							myEstagios[i].iTVTotalAcrescmo-=myEstagios[i].ITVDAcre;
							if(myEstagios[i].iTVTotalAcrescmo<=myEstagios[i].ITVDAcre)
							{
								myEstagios[i].ITVDAcre=myEstagios[i].iTVTotalAcrescmo;
								if(iRestante==0)
									iRestante=myEstagios[i].ITVDAcre;
							}
							else
								if(iRestante==0)
								iRestante=myEstagios[i].iTVTotalAcrescmo;
						}
						if(result==0)
							result=myEstagios[i].iTVd;
					}
				}
				for(int i=0;i<myEstagios.Length;i++)
				{
					if(myEstagios[i].bOK)
					{
						myEstagios[i].iTVTotalAcrescmo=iRestante;
						if(myEstagios[i].ITVDAcre>myEstagios[i].iTVTotalAcrescmo)
							myEstagios[i].ITVDAcre=myEstagios[i].iTVTotalAcrescmo;
						if(iRestante==0)
							myEstagios[i].ITVDAcre=0;
					}
				}
			}
			catch(Exception m)
			{
				setErro(m.Message,"AjustaEstagioTempoAcres");
			}
			return result;
		}
		/// <summary>
		/// True while any entry still has a per-cycle extension; iResto gets the first one found
		/// for logging.
		/// </summary>
		private bool checaTempoAcrescimo(int iNAnel,ref int iResto)
		{
			bool result=false;
			try
			{
				for(int i=0;i < myEstagios.Length;i++)
				{
					if(myEstagios[i].ITVDAcre>0)
					{
						result=true;
						iResto=myEstagios[i].ITVDAcre;
						break;
					}
				}
			}
			catch(Exception m)
			{
				setErro(m.Message,"checaTempoAcrescimo");
			}
			return result;
		}
		/// <summary>
		/// Mirror of setTempoVerdeIniCiclo for cutting: grants one more second of cut while plan
		/// green minus the new cut stays at or above the stage's largest safety green. Example:
		/// green 30 and TVS 12 allow 18 seconds of cut.
		/// </summary>
		private bool setTempoVerdeFimCiclo(int iNAnel,string sIDEstagio,int iTempoVd,ref int iVerdeDesconto,int iVerdeDescontoOld)
		{
			bool result=false;
			try
			{
				int iNovoVerde=0;
				int iMaiorTVS=1;
				for(int i=0;i < myEstagios.Length;i++)
				{
					if(sIDEstagio==myEstagios[i].IDEstagio && iMaiorTVS<myEstagios[i].iTVS)
						iMaiorTVS=myEstagios[i].iTVS;
				}
				result=false;
				for(int i=0;i < myEstagios.Length;i++)
				{
					if(myEstagios[i].IDEstagio==sIDEstagio && myEstagios[i].bOK)
					{
						if(myEstagios[i].iTVTotalDesconto==0)
							myEstagios[i].iTVTotalDesconto=iVerdeDescontoOld;
						iNovoVerde=iTempoVd-(myEstagios[i].iTVDesc+1);
						if(iNovoVerde>=iMaiorTVS)
						{
							myEstagios[i].iTVDesc++;
							myEstagios[i].iTVDescMax++;
							result=true;
						}
					}
					if(iVerdeDesconto<1)
						break;
				}
			}
			catch(Exception m)
			{
				setErro(m.Message,"setTempoVerdeFimCiclo");
			}
			return result;
		}
		/// <summary>
		/// Shortest possible cycle for the plan: the sum of each stage's largest safety green (at
		/// least 1) and the intergreen from the stage before it, with the last stage treated as
		/// coming before the first. Example: stages A and B with TVS 10 and 8, intergreens B to A 5
		/// and A to B 4, give 27.
		/// </summary>
		private int getTotalTVS(int iNAnel,string sIDPlano,int iTabela)
		{
			string sEstagio="";
			bdsPlanoEstagiosF.Filter="IDAnel = 'AN0"+iNAnel.ToString()+"' and IDPlano = '"+sIDPlano+"'";
			int iTotal=0;
			int iEntreVerde=0;
			bdsPlanoEstagiosF.MoveLast();
			string sEstagioAnterior=getsValor(ref bdsPlanoEstagiosF,"IDEstagio");
			bdsPlanoEstagiosF.MoveFirst();
			for(int i=0;i < bdsPlanoEstagiosF.Count;i++)
			{
				int iMaiorTVS=1;
				sEstagio=getsValor(ref bdsPlanoEstagiosF,"IDEstagio");
				for(int j=0;j < myEstagios.Length;j++)
				{
					if(sEstagio==myEstagios[j].IDEstagio && iMaiorTVS<myEstagios[j].iTVS)
						iMaiorTVS=myEstagios[j].iTVS;
				}
				iEntreVerde=getUlttEntreverdes(iNAnel,iTabela,sEstagioAnterior,sEstagio);
				sEstagioAnterior=sEstagio;
				iTotal+=iMaiorTVS;
				iTotal+=iEntreVerde;
				bdsPlanoEstagiosF.MoveNext();
			}
			bdsPlanoEstagiosF.Filter=null;
			return iTotal;
		}
		/// <summary>
		/// Reads the stage's TMPE and leaves bdsEstagios filtered to that stage.
		/// </summary>
		private int getSimplesTMPE(int iNAnel,string sEstagio)
		{
			bdsEstagios.Filter="IDAnel = 'AN0"+iNAnel.ToString()+"' and IDEstagio = '"+sEstagio+"'";
			return getiValor(ref bdsEstagios,"TMPE");
		}
		/// <summary>
		/// Sum of each stage's largest TMPE minus the intergreens, wrapping from the last stage to
		/// the first like getTotalTVS. Example: TMPE 40 and 30 with intergreens 5 and 4 give 61.
		/// </summary>
		private int getTotalTMPE(int iNAnel,string sIDPlano,int iTabela)
		{
			string sEstagio="";
			bdsPlanoEstagiosF.Filter="IDAnel = 'AN0"+iNAnel.ToString()+"' and IDPlano = '"+sIDPlano+"'";
			int iEntreVerde=0;
			bdsPlanoEstagiosF.MoveLast();
			string sEstagioAnterior=getsValor(ref bdsPlanoEstagiosF,"IDEstagio");
			int iTotal=0;
			bdsPlanoEstagiosF.MoveFirst();
			for(int i=0;i < bdsPlanoEstagiosF.Count;i++)
			{
				int iMaiorTMPE=1;
				sEstagio=getsValor(ref bdsPlanoEstagiosF,"IDEstagio");
				for(int j=0;j < myEstagios.Length;j++)
				{
					if(sEstagio==myEstagios[j].IDEstagio && iMaiorTMPE<myEstagios[j].iTMPE)
						iMaiorTMPE=myEstagios[j].iTMPE;
				}
				iEntreVerde=getUlttEntreverdes(iNAnel,iTabela,sEstagioAnterior,sEstagio);
				sEstagioAnterior=sEstagio;
				iTotal+=iMaiorTMPE;
				iTotal-=iEntreVerde;
				bdsPlanoEstagiosF.MoveNext();
			}
			bdsPlanoEstagiosF.Filter=null;
			return iTotal;
		}
		/// <summary>
		/// Spreads a green cut of iVerdeDesconto seconds across the plan's stages one second per
		/// stage per pass, within safety green. Returns how many seconds were actually placed,
		/// which can be less than requested when greens reach their floors.
		/// </summary>
		private int setEstagioDescontoVD(int iNAnel,string sIDPlano,int iVerdeDesconto)
		{
			int result=0;
			try
			{
				int iVerdeDescontoOld=iVerdeDesconto;
				bdsPlanoEstagiosF.Filter="IDAnel = 'AN0"+iNAnel.ToString()+"' and IDPlano = '"+sIDPlano+"'";
				bool bAlterou=true;
				for(int i=0;i<myEstagios.Length;i++)
				{
					myEstagios[i].iTVDesc=0;
					myEstagios[i].iTVDescMax=0;
				}
				while(bAlterou)
				{
					bAlterou=false;
					bdsPlanoEstagiosF.MoveFirst();
					for(int i=0;i < bdsPlanoEstagiosF.Count;i++)
					{
						int iTempoVd=getiValor(ref bdsPlanoEstagiosF,"TempoVD");
						string sIDEstagio=getsValor(ref bdsPlanoEstagiosF,"IDEstagio");
						if(iVerdeDesconto<=0)
						{
							bAlterou=false;
							break;
						}
						if(setTempoVerdeFimCiclo(iNAnel,sIDEstagio,iTempoVd,ref iVerdeDesconto,iVerdeDescontoOld))
						{
							iVerdeDesconto--;
							bAlterou=true;
						}
						bdsPlanoEstagiosF.MoveNext();
					}
				}
				result=iVerdeDescontoOld-iVerdeDesconto;
				bdsPlanoEstagiosF.Filter=null;
			}
			catch(Exception m)
			{
				setErro(m.Message,"setEstagioDescontoVD");
			}
			return result;
		}
		/// <summary>
		/// Applies the stage's per-cycle cut when its green starts, but only while green exceeds
		/// safety green; otherwise green is returned unchanged and the pool is carried as it is.
		/// Unlike the extension version, the new remainder is written only to entries of other
		/// stages. Example: green 25, TVS 12 and cut 5 give 20.
		/// </summary>
		private int AjustaEstagioTempoDesc(int iNAnel,string sEstagio)
		{
			int result=0;
			try
			{
				int iRestante=0;
				for(int i=0;i < myEstagios.Length;i++)
				{
					if(myEstagios[i].IDEstagio==sEstagio && myEstagios[i].bOK)
					{
						if(myEstagios[i].iTVd>myEstagios[i].iTVS)
						{
							if(myEstagios[i].iTVDesc>0)
							{
								myEstagios[i].iTVd-=myEstagios[i].iTVDesc;
								myEstagios[i].iTVTotalDesconto-=myEstagios[i].iTVDesc;
								if(myEstagios[i].iTVTotalDesconto<=myEstagios[i].iTVDesc)
								{
									myEstagios[i].iTVDesc=myEstagios[i].iTVTotalDesconto;
									if(iRestante==0)
										iRestante=myEstagios[i].iTVDesc;
								}
								else
									if(iRestante==0)
									iRestante=myEstagios[i].iTVTotalDesconto;
							}
							if(result==0)
								result=myEstagios[i].iTVd;
						}
						else
						{
							iRestante=myEstagios[i].iTVTotalDesconto;
							result=myEstagios[i].iTVd;
						}
					}
				}
				for(int i=0;i<myEstagios.Length;i++)
				{
					if(myEstagios[i].IDEstagio!=sEstagio && myEstagios[i].bOK)
					{
						myEstagios[i].iTVTotalDesconto=iRestante;
						if(myEstagios[i].iTVDesc>myEstagios[i].iTVTotalDesconto)
							myEstagios[i].iTVDesc=myEstagios[i].iTVTotalDesconto;
						if(iRestante==0)
							myEstagios[i].iTVDesc=0;
					}
				}
			}
			catch(Exception m)
			{
				setErro(m.Message,"AjustaEstagioTempo");
			}
			return result;
		}
		/// <summary>
		/// True while any entry still has a per-cycle cut; iResto gets the first one found.
		/// </summary>
		private bool checaTempoDesconto(int iNAnel,ref int iResto)
		{
			bool result=false;
			try
			{
				for(int i=0;i < myEstagios.Length;i++)
				{
					if(myEstagios[i].iTVDesc>0)
					{
						result=true;
						iResto=myEstagios[i].iTVDesc;
						break;
					}
				}
			}
			catch(Exception m)
			{
				setErro(m.Message,"checaTempoDesconto");
			}
			return result;
		}
		/// <summary>
		/// Seconds since the epoch in UTC, truncated to whole seconds.
		/// </summary>
		public static long GetCurrentUnixTimestampSeconds()
		{
			return (long)((DateTime.UtcNow-DataUnix).TotalSeconds);
		}
		public static DateTime DateTimeFromUnixTimestampSeconds(long seconds)
		{
			return DataUnix.AddSeconds(seconds);
		}
		/// <summary>
		/// The current UTC time rounded down to a whole second.
		/// </summary>
		private static DateTime DateTimeUnix()
		{
			return DataUnix.AddSeconds(GetCurrentUnixTimestampSeconds());
		}
		/// <summary>
		/// Subtracting ignores DateTimeKind, so a local time passed here is counted as if it were
		/// UTC; the cycle grid therefore follows local wall-clock seconds.
		/// </summary>
		public static long getUnixTtempo(DateTime dtPlano)
		{
			return (long)((dtPlano-DataUnix).TotalSeconds);
		}
		/// <summary>
		/// Finds where the current moment falls in the plan's cycle grid and returns the seconds to
		/// correct, with bSoma true to lengthen greens and false to shorten them. The plan start is
		/// found as in checaPlanoNovo, shifted onto the grid by the offset, and the elapsed or
		/// remaining time is tested against the room the plan has. Branches that do not set bSoma
		/// leave the caller's value. Example: 20 s into a 60 s cycle with total TVS 27 gives room
		/// 33, so it returns 20 with bSoma false.
		/// </summary>
		private int definePosicaoAtual(int iNAnel,ref bool bSoma,int iTempoUltEnt,bool b1oCicloSemETV,int iTabela)
		{
			int result=0;
			bool bDiaAnterior=false;
			try
			{
				int iTotalTVS=0;
				int iTotalTMPE=0;
				double dCiclo=0;
				DateTime dtAgora=DateTime.Now;
				string sHoraLocal=string.Format("{0:HH:mm:ss}",dtAgora);
				string sAnel="AN01";
				bdsEventos.Filter="IDANel = '"+sAnel+"'";
				int iDia=Convert.ToInt32(DateTime.Now.DayOfWeek)-1;
				if(iDia==-1)
					iDia=6;
				string sHora="";
				string sDias="";
				string sHoraPlano="";
				string sPlano="";
				int iCiclo=0;
				if(!bNaoTrocaPlano)
				{
					bdsEventos.MoveFirst();
					for(int i=0;i < bdsEventos.Count;i++)
					{
						sHora=getsValor(ref bdsEventos,"HorInicio");
						if(Convert.ToDateTime(sHora) <= Convert.ToDateTime(sHoraLocal))
						{
							sDias=getsValor(ref bdsEventos,"DiaSemana");
							if(sDias[iDia].ToString()!="_")
							{
								sPlano=getsValor(ref bdsEventos,"IDPLano");
								sHoraPlano=sHora;
							}
						}
						bdsEventos.MoveNext();
					}
					if(sHoraPlano=="")
					{
						AddLog("Não foi Localzado Horário no dia da Semana");
						bdsEventos.MoveFirst();
						if(iDia==0)
							iDia=6;
						else
							iDia--;
						for(int iTentativa=0;iTentativa < 8;iTentativa++)
						{
							bdsEventos.MoveFirst();
							for(int i=0;i < bdsEventos.Count;i++)
							{
								sHora=getsValor(ref bdsEventos,"HorInicio");
								if(Convert.ToDateTime(sHora) >= Convert.ToDateTime(sHoraLocal))
								{
									sDias=getsValor(ref bdsEventos,"DiaSemana");
									if(sDias[iDia].ToString()!="_")
									{
										if(sHoraPlano=="")
										{
											sPlano=getsValor(ref bdsEventos,"IDPLano");
											sHoraPlano=sHora;
										}
										else
											if(Convert.ToDateTime(sHora) > Convert.ToDateTime(sHoraPlano))
										{
											sPlano=getsValor(ref bdsEventos,"IDPLano");
											sHoraPlano=sHora;
										}
										bDiaAnterior=true;
									}
								}
								bdsEventos.MoveNext();
							}
							if(bDiaAnterior)
								break;
							if(iDia==0)
								iDia=6;
							else
								iDia--;
						}
					}
					bdsEventos.MoveFirst();
				}
				if(bNaoTrocaPlano)
				{
					sPlano=sIDPlanoF;
					bdsEventos.Filter="IDAnel = 'AN01' and IDPlano = '"+sIDPlanoF+"'";
					bdsEventos.MoveFirst();
					if(bdsEventos.Count>0)
						sHoraPlano=getsValor(ref bdsEventos,"HorInicio");
					else
						if(dIniForcaPlano<DateTime.Now)
						sHoraPlano=dIniForcaPlano.ToLongTimeString();
					else
						sHoraPlano=DateTime.Now.ToLongTimeString();
					bDiaAnterior=false;
					bdsEventos.Filter=null;
					sHoraPlanoAtual=sHoraPlano;
				}
				if(sHoraPlano!="")
				{
					double dDiferenca=0;
					bdsPlanoEstagiosF.Filter="IDAnel = 'AN0"+iNAnel.ToString()+"' and IDPlano = '"+sPlano+"'";
					// Cycle length from the plan's first stage row; with no row the read throws
					// and the result stays 0.
					iCiclo=getiValor(ref bdsPlanoEstagiosF,"NumCiclo");
					dCiclo=Convert.ToDouble(iCiclo);
					// A start found on an earlier day is pulled onto today's cycle grid. Example:
					// a 22:00 start yesterday, now 08:00 and a 70 s cycle give 36000 s elapsed,
					// 36000 % 70 = 20, so the plan time becomes 07:59:40.
					if(bDiaAnterior)
					{
						AddLog("O horário "+sHoraPlano+" corresponde ao dia da semana anterior ao dia atual");
						DateTime dtOntem=DateTime.Now;
						dtOntem=dtOntem.Subtract(new TimeSpan(1,0,0,0));
						DateTime dtPlanoOntem=Convert.ToDateTime(dtOntem.ToShortDateString()+" "+sHoraPlano);
						if(dtAgora<=dtPlanoOntem)
						{
							AddLog("O horário Local: "+sHoraLocal+" anterior/Igual Horário Plano: "+sHoraPlano);
							dDiferenca=dtPlanoOntem.Subtract(dtAgora).TotalSeconds;
							int iResto=(int)(dDiferenca%dCiclo);
							DateTime dtAjustada=dtAgora.AddSeconds(iResto);
							sHoraPlano=dtAjustada.ToLongTimeString();
						}
						else
						{
							AddLog("O horário Local: "+sHoraLocal+" posterior Horário Plano: "+sHoraPlano);
							dDiferenca=dtAgora.Subtract(dtPlanoOntem).TotalSeconds;
							int iResto=(int)(dDiferenca%dCiclo);
							DateTime dtAjustada=dtAgora.Subtract(new TimeSpan(0,0,iResto));
							sHoraPlano=dtAjustada.ToLongTimeString();
						}
					}
					iTotalTVS=getTotalTVS(iNAnel,sPlano,iTabela);
					iTotalTMPE=getTotalTMPE(iNAnel,sPlano,iTabela);
					int iDefasagem=0;
					bdsPlanoEstagiosF.Filter="IDAnel = 'AN0"+iNAnel.ToString()+"' and IDPlano = '"+sPlano+"'";
					// A forced plan uses sDefasagem unless it is "X"; Convert.ToInt16 throws on
					// any other non-numeric text.
					if(!bNaoTrocaPlano)
						iDefasagem=getiValor(ref bdsPlanoEstagiosF,"NumDefasagem");
					else
						if(sDefasagem!="X")
						iDefasagem=Convert.ToInt16(sDefasagem);
					else
						iDefasagem=getiValor(ref bdsPlanoEstagiosF,"NumDefasagem");
					iCiclo=getiValor(ref bdsPlanoEstagiosF,"NumCiclo");
					dCiclo=Convert.ToDouble(iCiclo);
					DateTime dtPlano=Convert.ToDateTime(DateTime.Now.ToShortDateString()+" "+sHoraPlano);
					double dUnix=getUnixTtempo(dtPlano);
					// The offset ties the plan start to absolute time, so every controller sharing
					// a cycle length lands on the same cycle grid no matter when it booted. For a
					// cycle of 90 s and a start at Unix second 1000, 1000 % 90 = 10; with a
					// configured offset of 5 the start moves 5 s earlier, to Unix second 995.
					int iDesloc=(int)(dUnix%dCiclo);
					iDesloc=iDefasagem-iDesloc;
					dtPlano=dtPlano.AddSeconds(iDesloc);
					if(b1oCicloSemETV)
						AddLog("Inicio de Plano Start Inicial");
					else
						AddLog("Inicio de Plano Normal");
					int iRestoTVS=0;
					int iRestoTMPE=0;
					int iSobraCiclo=0;
					if(dtPlano<=dtAgora)
					{
						if(bLogFull)
							AddLog("Horário Plano anterior/Igual Horário Local");
						dDiferenca=dtAgora.Subtract(dtPlano).TotalSeconds;
						if(bLogFull)
							AddLog("Hora para Plano: "+dtPlano.ToLongTimeString()+" <= Local: "+dtAgora.ToLongTimeString()+" / Tempo: "+dDiferenca.ToString()+" / Ciclo: "+dCiclo.ToString());
						if(iTempoUltEnt>0)
						{
							if(bLogFull)
								AddLog("Hora com EntVeD: "+dtPlano.AddSeconds(iTempoUltEnt).ToLongTimeString()+" <= Local: "+dtAgora.ToLongTimeString()+" / Tempo: "+dDiferenca.ToString()+" / Ciclo: "+dCiclo.ToString());
						}
						// Seconds already run in the current cycle. Example: 110 s since the
						// aligned start in a 90 s cycle gives 20.
						result=(int)(dDiferenca%dCiclo);
						if(bLogFull)
							AddLog("Resto 1(abcd): "+result.ToString()+" seg");
						// At start-up the intergreen into the first stage has not run yet, so it
						// is taken from the elapsed time, or, if the cycle is still within it,
						// what remains of it is reported.
						if(b1oCicloSemETV)
						{
							if(result>=iTempoUltEnt)
							{
								result-=iTempoUltEnt;
								if(bLogFull)
								{
									AddLog("Resto 2a: "+result.ToString()+" seg / Descontado EntVerde: "+iTempoUltEnt.ToString());
									AddLog("Tempo decorrido do Clico: "+result.ToString());
								}
								iRestoTVS=iCiclo-iTotalTVS;
								if(result<=iRestoTVS)
								{
									if(bLogFull)
										AddLog("Cabe em TVS 2b: "+iTotalTVS.ToString()+" / Resto TVS: "+iRestoTVS.ToString()+" /  Resto: "+result.ToString());
									bSoma=false;
								}
								else
								{
									// If what is left of the cycle fits within the TMPE surplus,
									// it is cheaper to stretch to the next cycle start, so the
									// result becomes the cycle remainder and bSoma turns true.
									iRestoTMPE=iTotalTMPE-iCiclo;
									iSobraCiclo=iCiclo-result;
									if(iSobraCiclo<=iRestoTMPE)
									{
										result=(int)dCiclo-result;
										if(bLogFull)
											AddLog("Cabe em TMPE 2c: "+iTotalTMPE.ToString()+" / Resto TMPE: "+iSobraCiclo.ToString()+" /  Resto: "+result.ToString());
										bSoma=true;
									}
									else
										if(iRestoTMPE>iRestoTVS)
									{
										result=(int)dCiclo-result;
										if(bLogFull)
											AddLog("Inverte Resto TMPE 2d: "+iTotalTMPE.ToString()+" > Resto TVS: "+iRestoTVS.ToString()+" /  Resto: "+result.ToString());
										bSoma=true;
									}
								}
							}
							else
							{
								result=iTempoUltEnt-result;
								if(bLogFull)
								{
									AddLog("Resto 2(bcd): "+result.ToString()+" seg / Completando EntVerde: "+iTempoUltEnt.ToString());
									AddLog("Tempo até Inicio do Plano: "+result.ToString());
								}
								iRestoTMPE=iTotalTMPE-iCiclo;
								if(result<=iRestoTMPE)
								{
									if(bLogFull)
										AddLog("Cabe em TMPE 2b: "+iTotalTMPE.ToString()+" / Resto TMPE: "+iRestoTMPE.ToString()+" /  Resto: "+result.ToString());
									bSoma=true;
								}
								else
								{
									iRestoTVS=iCiclo-iTotalTVS;
									if(result<=iRestoTVS)
									{
										result=(int)dCiclo-result;
										if(bLogFull)
											AddLog("Cabe em TVS 2c: "+iTotalTVS.ToString()+" / Resto TVS: "+iRestoTVS.ToString()+" /  Resto: "+result.ToString());
										bSoma=false;
									}
									else
										if(iRestoTVS>iRestoTMPE)
									{
										result=(int)dCiclo-result;
										if(bLogFull)
											AddLog("Inverte Resto TVS 2d: "+iRestoTVS.ToString()+" > Resto TMPE: "+iTotalTMPE.ToString()+" /  Resto: "+result.ToString());
										bSoma=false;
									}
								}
							}
						}
						else
						{
							if(bLogFull)
							{
								AddLog("Resto 2(cde): "+result.ToString()+" seg / Mantem EntVerde: "+iTempoUltEnt.ToString());
								AddLog("Tempo decorrido do Clico: "+result.ToString());
							}
							iRestoTVS=iCiclo-iTotalTVS;
							if(result<=iRestoTVS)
							{
								if(bLogFull)
									AddLog("Cabe em TVS 2c: "+iTotalTVS.ToString()+" / Resto TVS: "+iRestoTVS.ToString()+" /  Resto: "+result.ToString());
								bSoma=false;
							}
							else
							{
								iRestoTMPE=iTotalTMPE-iCiclo;
								iSobraCiclo=iCiclo-result;
								if(iSobraCiclo<=iRestoTMPE)
								{
									result=(int)dCiclo-result+iTempoUltEnt;
									if(bLogFull)
										AddLog("Cabe em TMPE 2d: "+iTotalTMPE.ToString()+" / Resto TMPE: "+iRestoTMPE.ToString()+" /  Resto: "+result.ToString());
									bSoma=true;
								}
								else
									if(iRestoTMPE>iRestoTVS)
								{
									result=(int)dCiclo-result+iTempoUltEnt;
									if(bLogFull)
										AddLog("Inverte Resto TMPE 2e: "+iTotalTMPE.ToString()+" > Resto TVS: "+iRestoTVS.ToString()+" /  Resto: "+result.ToString());
									bSoma=true;
								}
							}
						}
						AddLog("Tempo desde o Inicio do Plano: "+result.ToString());
					}
					else
					{
						if(bLogFull)
							AddLog("Horário Plano posterior ao Horário Local");
						// The aligned start lies ahead: seconds until it, plus the pending
						// intergreen, with one whole cycle removed when that exceeds the cycle
						// length.
						result=(int)dtPlano.Subtract(dtAgora).TotalSeconds;
						if(bLogFull)
							AddLog("Resto 1(cdef): "+result.ToString()+" seg");
						result+=iTempoUltEnt;
						if(bLogFull)
						{
							AddLog("Resto 2c: "+result.ToString()+" seg / Somado EntVerde: "+iTempoUltEnt.ToString());
							AddLog("Hora para Plano: "+dtPlano.ToLongTimeString()+" > Local: "+dtAgora.ToLongTimeString()+" / Tempo: "+result.ToString()+" / Ciclo: "+dCiclo.ToString());
						}
						if(result>=dCiclo)
						{
							result-=(int)dCiclo;
							if(bLogFull)
								AddLog("Resto 3c: "+result.ToString()+" seg / Descontado Ciclo: "+dCiclo.ToString());
							if(result>=iTempoUltEnt)
							{
								result-=iTempoUltEnt;
								if(bLogFull)
									AddLog("Resto 3d: "+result.ToString()+" seg / Descontado EntVerde: "+iTempoUltEnt.ToString());
								iRestoTVS=iCiclo-iTotalTVS;
								if(result<=iRestoTVS)
								{
									if(bLogFull)
										AddLog("Cabe em TVS 3d: "+iTotalTVS.ToString()+" / Resto TVS: "+iRestoTVS.ToString()+" /  Resto: "+result.ToString());
									bSoma=false;
								}
								else
								{
									iRestoTMPE=iTotalTMPE-iCiclo;
									iSobraCiclo=iCiclo-result;
									if(iSobraCiclo<=iRestoTMPE)
									{
										result=(int)dCiclo-result+iTempoUltEnt;
										if(iCiclo>=result)
											result=iCiclo-result;
										if(bLogFull)
											AddLog("Cabe em TMPE 3e: "+iTotalTMPE.ToString()+" / Resto TMPE: "+iRestoTMPE.ToString()+" /  Resto: "+result.ToString());
										bSoma=true;
									}
									else
										if(iRestoTMPE>iRestoTVS)
									{
										result=(int)dCiclo-result+iTempoUltEnt;
										if(iCiclo>=result)
											result=iCiclo-result;
										if(bLogFull)
											AddLog("Inverte Resto TMPE 3f: "+iTotalTMPE.ToString()+" > Resto TVS: "+iRestoTVS.ToString()+" /  Resto: "+result.ToString());
										bSoma=true;
									}
								}
							}
							else
							{
								iTempoUltEnt-=result;
								result=iTempoUltEnt;
								if(bLogFull)
									AddLog(string.Format("{0:HH:mm:ss}",DateTime.Now)+" : Resto 4c: "+result.ToString()+" seg / Dimunuido do EntVerde: "+iTempoUltEnt.ToString());
								iRestoTMPE=iTotalTMPE-iCiclo;
								if(result<=iRestoTMPE)
								{
									if(bLogFull)
										AddLog("Cabe em TMPE 1c: "+iTotalTMPE.ToString()+" / Resto TMPE: "+iRestoTMPE.ToString()+" /  Resto: "+result.ToString());
									bSoma=true;
								}
								else
								{
									iRestoTVS=iCiclo-iTotalTVS;
									if(result<=iRestoTVS)
									{
										result=(int)dCiclo-result;
										if(bLogFull)
											AddLog("Cabe em TVS 1d: "+iTotalTVS.ToString()+" / Resto TVS: "+iRestoTVS.ToString()+" /  Resto: "+result.ToString());
										bSoma=false;
									}
									else
										if(iRestoTVS>iRestoTMPE)
									{
										result=(int)dCiclo-result+iTempoUltEnt;
										if(iCiclo>=result)
											result=iCiclo-result;
										if(bLogFull)
											AddLog("Inverte Resto TVS 1e: "+iRestoTVS.ToString()+" > Resto TMPE: "+iTotalTMPE.ToString()+" /  Resto: "+result.ToString());
										bSoma=false;
									}
								}
							}
						}
						else
						{
							iRestoTMPE=iTotalTMPE-iCiclo;
							if(result<=iRestoTMPE)
							{
								if(bLogFull)
									AddLog("Cabe em TMPE 4c: "+iTotalTMPE.ToString()+" / Resto TMPE: "+iRestoTMPE.ToString()+" /  Resto: "+result.ToString());
								bSoma=true;
							}
							else
							{
								iRestoTVS=iCiclo-iTotalTVS;
								if(result<=iRestoTVS)
								{
									result=(int)dCiclo-result;
									if(bLogFull)
										AddLog("Cabe em TVS 4d: "+iTotalTVS.ToString()+" / Resto TVS: "+iRestoTVS.ToString()+" /  Resto: "+result.ToString());
									bSoma=false;
								}
								else
									if(iRestoTVS>iRestoTMPE)
								{
									result=(int)dCiclo-result;
									if(bLogFull)
										AddLog("Inverte Resto TVS 4e: "+iRestoTVS.ToString()+" > Resto TMPE: "+iTotalTMPE.ToString()+" /  Resto: "+result.ToString());
									bSoma=false;
								}
							}
						}
						AddLog("Tempo até Inicio do Plano: "+result.ToString());
					}
				}
				// Reports the plan as "plan/cycle", for example "PN02/90".
				if(OnPlano!=null)
					OnPlano(sPlano+"/"+dCiclo.ToString(),iNAnel);
				sCicloP=dCiclo.ToString();
			}
			catch(Exception m)
			{
				setErro(m.Message,"definePosicaoAtual");
			}
			return result;
		}
		private bool checaPosicaoAtual(int iNAnel,int iTabela)
		{
			return true;
		}
		/// <summary>
		/// Looks for exactly one alternative row for the change from sEstagioOrg to sEstagioDes in
		/// this Anel; zero or several rows return sEstagioDes unchanged. When one is found, the
		/// running plan's cursor is moved to the alternative and iLoop gets its position, so the
		/// stage walk continues from there. If the alternative is not in the plan, or the lookup
		/// throws, an InvalidOperationException leaves the method.
		/// </summary>
		private string checaTransicoesProibidas(string sEstagioOrg,string sEstagioDes,ref int iLoop,string sAnel)
		{
			string sAlternativo=sEstagioDes;
			string sEstagioPlano="";
			try
			{
				bdsEstaAlternativo.Filter="IDAnel = 'AN0"+sAnel+"' and IDEstagioO = '"+sEstagioOrg+"' and IDEstagioD = '"+sEstagioDes+"'";
				if(bdsEstaAlternativo.Count==1)
				{
					sAlternativo=getsValor(ref bdsEstaAlternativo,"IDEstagioA");
					AddLog("Transição Pribida entre: "+sEstagioOrg+" para "+sEstagioDes);
					AddLog("Estágio Alternativo: "+sAlternativo);
					bdsPlanoEstagios.MoveFirst();
					iLoop=0;
					for(int i=0;i < bdsPlanoEstagios.Count;i++)
					{
						sEstagioPlano=getsValor(ref bdsPlanoEstagios,"IDEstagio");
						if(sEstagioPlano==sAlternativo)
							break;
						bdsPlanoEstagios.MoveNext();
						iLoop++;
					}
				}
				else
					return sEstagioDes;
			}
			catch(Exception m)
			{
				setErro(m.Message,"checaTransicoesProibidas");
			}
			if(sEstagioPlano!=sAlternativo)
				throw new InvalidOperationException("Erro: Falta estágio Alternativo ("+sEstagioOrg+" -> "+sEstagioDes+")");
			return sAlternativo;
		}
		/// <summary>
		/// Time left for the current green when the next stage is skipped: cycle length minus
		/// seconds already run, minus the greens and intergreens of the stages after the origin,
		/// skipping the dispensable destination. Example: cycle 90, 40 s run and 20 s of greens
		/// plus 8 s of intergreens after the origin give 22. The cycle length is read from the row
		/// where the cursor stops.
		/// </summary>
		private int getTotalVerdesAposDispensavel(int iNAnel,string sIDPlano,string sEstagioOrg,string sDestinoDispensavel,int iTempoPassou,string sDomModoPlano)
		{
			string sEstagio="";
			bdsPlanoEstagiosF.Filter="IDAnel = 'AN0"+iNAnel.ToString()+"' and IDPlano = '"+sIDPlano+"'";
			int iTotalEntreVerdes=0;
			int iTotalVerdes=0;
			string sEstagioAnterior="";
			bdsPlanoEstagiosF.MoveFirst();
			for(int i=0;i < bdsPlanoEstagiosF.Count;i++)
			{
				sEstagio=getsValor(ref bdsPlanoEstagiosF,"IDEstagio");
				if(sEstagioAnterior=="" && sEstagioOrg==sEstagio)
					sEstagioAnterior=sEstagio;
				else
					if(sEstagioAnterior==sEstagioOrg && sDestinoDispensavel!=sEstagio)
				{
					string sOrigem=sEstagioAnterior;
					string sIDEstagio=sEstagio;
					int iTbEntreVerdes=getiValor(ref bdsPlanoEstagiosF,"TbEntreVerdes");
					// In actuated mode the minimum green is read from the row being summed.
					if(sDomModoPlano!="ATUA")
						iTotalVerdes+=getiValor(ref bdsPlanoEstagiosF,"TempoVD");
					else
						iTotalVerdes+=getiValor(ref bdsPlanoEstagiosF,"TempoMinVD");
					iTotalEntreVerdes+=setEntreverdes(iNAnel,0,iTbEntreVerdes,sOrigem,sIDEstagio,true);
				}
				else
					if(sEstagioAnterior!="" && sEstagioAnterior!=sEstagioOrg && sDestinoDispensavel!=sEstagio)
				{
					string sOrigem=sEstagioAnterior;
					string sIDEstagio=sEstagio;
					int iTbEntreVerdes=getiValor(ref bdsPlanoEstagiosF,"TbEntreVerdes");
					iTotalVerdes+=getiValor(ref bdsPlanoEstagiosF,"TempoVD");
					iTotalEntreVerdes+=setEntreverdes(iNAnel,0,iTbEntreVerdes,sOrigem,sIDEstagio,true);
				}
				if(sEstagioAnterior!="" && sDestinoDispensavel!=sEstagio)
					sEstagioAnterior=sEstagio;
				bdsPlanoEstagiosF.MoveNext();
			}
			int iCiclo=getiValor(ref bdsPlanoEstagiosF,"NumCiclo");
			int iTotal=iTotalVerdes+iTotalEntreVerdes;
			int result=iCiclo-iTempoPassou;
			result-=iTotal;
			bdsPlanoEstagiosF.Filter=null;
			return result;
		}
		/// <summary>
		/// Same maximum clearance as getUlttEntreverdes but without the equal-stage check, so equal
		/// origin and destination can still return a value.
		/// </summary>
		private int getTempoEntreverdeDispensavel(int iNAnel,int iTabela,string sOrigem,string sDestino)
		{
			int result=0;
			try
			{
				int iMaior=0;
				int iSoma=0;
				int iAmarelo=0;
				int iVermelho=0;
				string sDomTipo="";
				string sIDComponente="";
				if(iTabela==1)
				{
					bdsEstagiosGrupos.Filter="IDAnel = 'AN0"+iNAnel.ToString()+"' and IDEstagio = '"+sOrigem+"'";
					bdsEstagiosGrupos.MoveFirst();
					for(int i=0;i < bdsEstagiosGrupos.Count;i++)
					{
						sIDComponente=getsValor(ref bdsEstagiosGrupos,"IDComponente");
						sDomTipo=getsValor(ref bdsEstagiosGrupos,"DomTipo");
						string sFiltro="IDANEL = 'AN0"+iNAnel.ToString()+"' and IDEstagioO = '"+sOrigem+"' and IDEstagioD = '"+sDestino+"' and IDComponente = '"+sIDComponente+"'";
						if(sDomTipo=="GV")
						{
							bdsEntreVerdesVT1.Filter=sFiltro;
							if(bdsEntreVerdesVT1.Count>0)
							{
								bdsEntreVerdesVT1.MoveFirst();
								for(int j=0;j < bdsEntreVerdesVT1.Count;j++)
								{
									iAmarelo=getiValor(ref bdsEntreVerdesVT1,"TAmarelo");
									iVermelho=getiValor(ref bdsEntreVerdesVT1,"TVermelhoL");
									iSoma=iAmarelo+iVermelho;
									if(iMaior<iSoma)
										iMaior=iSoma;
									bdsEntreVerdesVT1.MoveNext();
								}
								bdsEntreVerdesVT1.Filter=null;
								bdsEntreVerdesVT1.MoveFirst();
							}
						}
						if(sDomTipo=="GP")
						{
							bdsEntreVerdesPT1.Filter=sFiltro;
							if(bdsEntreVerdesPT1.Count>0)
							{
								bdsEntreVerdesPT1.MoveFirst();
								for(int j=0;j < bdsEntreVerdesPT1.Count;j++)
								{
									iAmarelo=getiValor(ref bdsEntreVerdesPT1,"TAmarelo");
									iVermelho=getiValor(ref bdsEntreVerdesPT1,"TVermelhoL");
									iSoma=iAmarelo+iVermelho;
									if(iMaior<iSoma)
										iMaior=iSoma;
									bdsEntreVerdesPT1.MoveNext();
								}
								bdsEntreVerdesPT1.Filter=null;
								bdsEntreVerdesPT1.MoveFirst();
							}
						}
						bdsEstagiosGrupos.MoveNext();
					}
				}
				else
					if(iTabela==2)
				{
					bdsEstagiosGrupos.Filter="IDAnel = 'AN0"+iNAnel.ToString()+"' and IDEstagio = '"+sOrigem+"'";
					bdsEstagiosGrupos.MoveFirst();
					for(int i=0;i < bdsEstagiosGrupos.Count;i++)
					{
						sIDComponente=getsValor(ref bdsEstagiosGrupos,"IDComponente");
						sDomTipo=getsValor(ref bdsEstagiosGrupos,"DomTipo");
						string sFiltro="IDANEL = 'AN0"+iNAnel.ToString()+"' and IDEstagioO = '"+sOrigem+"' and IDEstagioD = '"+sDestino+"' and IDComponente = '"+sIDComponente+"'";
						if(sDomTipo=="GV")
						{
							bdsEntreVerdesVT2.Filter=sFiltro;
							if(bdsEntreVerdesVT2.Count>0)
							{
								bdsEntreVerdesVT2.MoveFirst();
								for(int j=0;j < bdsEntreVerdesVT2.Count;j++)
								{
									iAmarelo=getiValor(ref bdsEntreVerdesVT2,"TAmarelo");
									iVermelho=getiValor(ref bdsEntreVerdesVT2,"TVermelhoL");
									iSoma=iAmarelo+iVermelho;
									if(iMaior<iSoma)
										iMaior=iSoma;
									bdsEntreVerdesVT2.MoveNext();
								}
								bdsEntreVerdesVT2.Filter=null;
								bdsEntreVerdesVT2.MoveFirst();
							}
						}
						bdsEntreVerdesPT2.Filter=sFiltro;
						if(sDomTipo=="GP")
						{
							if(bdsEntreVerdesPT2.Count>0)
							{
								bdsEntreVerdesPT2.MoveFirst();
								for(int j=0;j < bdsEntreVerdesPT2.Count;j++)
								{
									iAmarelo=getiValor(ref bdsEntreVerdesPT2,"TAmarelo");
									iVermelho=getiValor(ref bdsEntreVerdesPT2,"TVermelhoL");
									iSoma=iAmarelo+iVermelho;
									if(iMaior<iSoma)
										iMaior=iSoma;
									bdsEntreVerdesPT2.MoveNext();
								}
								bdsEntreVerdesPT2.Filter=null;
								bdsEntreVerdesPT2.MoveFirst();
							}
						}
						bdsEstagiosGrupos.MoveNext();
					}
				}
				result=iMaior;
			}
			catch(Exception m)
			{
				setErro(m.Message,"getTempoEntreverde");
			}
			return result;
		}
		/// <summary>
		/// Worker loop for one Anel. Each outer pass runs one plan until it changes, restarts or
		/// fails. Each inner pass handles one stage: choose green and destination, count the
		/// intergreen on the origin, then count the green on the destination, applying demand,
		/// safety green and maximum-stay rules. Timed modes (TFCO, TFIS, ATUA) walk
		/// bdsPlanoEstagios; other modes tick in flashing or dark. A fault leaves through setFalha.
		/// </summary>
		private void RunPrincipal(int oNAnel)
		{
			// Base tick in milliseconds, divided by iDiv wherever a counted second is slept.
			int iPeriodo=1000;
			string sPlanoAnterior="PN00";
			sDomModoPlano="";
			sIDPlano="PN00";
			sEstagioOrg="";
			sEstagioDes="";
			int iTabela=0;
			int iPosEstagio=0;
			int iQtdEstagios=1;
			string sEstagioAnterior="";
			bool bDispensavel=false;
			string sDomDispensavel="";
			string sEstagioAlter="";
			string sEstagioAtual="";
			string sEstagioSeguinte="";
			int iTempoAjuste=0;
			bool bPrimeiraVez=true;
			int iSegundo=0;
			int iSegundoAnt=0;
			iCicloP=0;
			bool bLimpaDemanda=false;
			bool bAposStart=false;
			bool b1oCiclo=true;
			bool bTudoVermelho=false;
			bool bSemVermelho=false;
			bErro=false;
			bFalhouTVS=false;
			bFalhouMPE=false;
			try
			{
				while(!bSair)
				{
					checaLog();
					// While bStart is set, the pass only logs, pauses 100 ms and loops.
					if(!bStart)
					{
						bPronto=true;
						// A failed reload ends the run as a fault rather than running on
						// half-replaced tables.
						if(bCarregaBDS)
						{
							if(!carregaBDS2())
							{
								AddLog("Erro atualização programação");
								bErro=true;
								break;
							}
							AddLog("Atualizada Base de Programação");
							bCarregaBDS=false;
						}
						else
						{
							AddLog("Atualizada Base Liberada...");
						}
						// Only on the first pass: wait for the caller to release the thread, show
						// yellow, align to the next wall-clock second, then run flashing yellow
						// followed by all red.
						if(bPrimeiraVez)
						{
							while(!bLiberado)
							{
								Thread.Sleep(10);
							}
							IniAmarelo();
							iSegundo=DateTime.Now.Second;
							iSegundoAnt=iSegundo;
							while(iSegundo == iSegundoAnt)
							{
								Thread.Sleep(10);
								iSegundo=DateTime.Now.Second;
							}
							bPrimeiraVez=false;
							// bStartAm is set just before being tested, so the start sequence runs
							// on every first pass.
							bStartAm=true;
							if(bStartAm)
							{
								AddLog("Executando Start: 5s Amarelo Piscante");
								setStart(false);
								AddLog("Executando Start: 3s Vermelho Limpeza");
								setStart(true);
								bAposStart=true;
								resetAmareloGrupos();
								bStartAm=false;
							}
						}
						iCicloP=0;
						// Copying the plan ID makes the inner loop's condition true on entry.
						sPlanoAnterior=sIDPlano;
						int iTempoVerde=0;
						int iTempoVerdeAnterior=0;
						int iTempoIncVD=0;
						int iTempoMaxVD=0;
						int iTempoCiclo=0;
						bool bNovoPlano=true;
						iTempoAjuste=0;
						int iAjustePorCiclo=0;
						int iUltEntreVerdes=0;
						bool bDesconto=false;
						bool bAcrescimo=false;
						bool bAcrescimoAplicado=false;
						bool bDescontoAplicado=false;
						bool bReiniciaPlano=false;
						iSegundo=0;
						iSegundoAnt=0;
						if(OnCiclo!=null)
							OnCiclo(999,oNAnel,DateTime.Now.ToLongTimeString());
						iOnCiclo=999;
						bQuebraLoop=false;
						bool bPiscaAtivo=false;
						dIniCiclo=DateTime.Now;
						if(bLimpaDemanda)
						{
							bDemandaG1=false;
							bDemandaG2=false;
							bDemandaG3=false;
							bDemandaG4=false;
							bLimpaDemanda=false;
						}
						// The forced window is checked again at each plan run, so a window that
						// opens or closes takes effect at the next run.
						bNaoTrocaPlano=(dIniForcaPlano<DateTime.Now && dFimForcaPlano>DateTime.Now);
						if(bNaoTrocaPlano)
							sPlanoForcado="ON";
						else
							sPlanoForcado="OFF";
						int iTempoPassou=0;
						bool bSomaEntreVerde=false;
						string sEstagio2="";
						int iEntreVerde2=0;
						// Ends when bQuebraLoop is set or a plan check changes sIDPlano; setting
						// sIDPlano to "" is the restart signal used below.
						while(!bQuebraLoop && sPlanoAnterior==sIDPlano)
						{
							if(iPosEstagio==0)
								dIniCiclo=DateTime.Now;
							// Plan start: clear GL demands, resolve the plan, mark the groups it
							// uses, point the stage cursor at the first row and, in TFCO, work out
							// the alignment correction.
							if(bNovoPlano)
							{
								bTudoVermelho=true;
								bDemandaGL1=false;
								bDemandaGL2=false;
								bDemandaGL3=false;
								bDemandaGL4=false;
								if(!(bNaoTrocaPlano && sIDPlanoF!=null))
									sIDPlano=checaPlanoNovo(oNAnel,ref sDomModoPlano);
								else
								{
									bdsPlanosPG.Filter="IDAnel = 'AN0"+oNAnel+"' and IDPlano = '"+sIDPlanoF+"'";
									sDomModoPlano=getsValor(ref bdsPlanosPG,"DomModo");
									AddLog("Plano Forçado Ativo: "+sIDPlanoF);
									sIDPlano=sIDPlanoF;
									bdsEventos.Filter="IDAnel = 'AN01' and IDPlano = '"+sIDPlanoF+"'";
									bdsEventos.MoveFirst();
									if(bdsEventos.Count>0)
										sHoraPlanoAtual=getsValor(ref bdsEventos,"HorInicio");
									bdsEventos.Filter=null;
								}
								// An empty plan ID is only logged and reported; the empty filters
								// that follow make the stage count 0, and in timed modes that ends
								// the run as a fault.
								if(sIDPlano=="")
								{
									sErro="Falha Localização Plano...";
									AddLog("Falha Localização Plano...");
									if(OnErro!=null)
										OnErro(sErro,iIDAnel);
								}
								AddLog("Plano para Execução: "+sIDPlano+"/"+sDomModoPlano);
								sPlanoAnterior=sIDPlano;
								iTabela=resetGruposParaPlanos(oNAnel,sIDPlano);
								bdsPlanoEstagios.Filter="IDAnel = 'AN0"+oNAnel+"' and IDPlano = '"+sIDPlano+"'";
								bdsPlanoEstagios.MoveFirst();
								// For a two-stage plan, the intergreen from the second stage back
								// to the first is kept. If the second stage is later skipped with
								// alternative "A", that time is added to the first stage's green
								// in the next cycle.
								if(bdsPlanoEstagios.Count==2)
								{
									string sEstagio1=getsValor(ref bdsPlanoEstagios,"IDEstagio");
									bdsPlanoEstagios.MoveNext();
									sEstagio2=getsValor(ref bdsPlanoEstagios,"IDEstagio");
									bdsPlanoEstagios.MoveFirst();
									iEntreVerde2=getUlttEntreverdes(oNAnel,iTabela,sEstagio2,sEstagio1);
								}
								if(sDomModoPlano=="TFCO")
								{
									iQtdEstagios=bdsPlanoEstagios.Count;
									if(bdsPlanoEstagios.Count==0)
									{
										AddLog("Programação Inexistente: "+sIDPlano);
										bErro=true;
										break;
									}
									iCicloP=getiValor(ref bdsPlanoEstagios,"NumCiclo");
									// After the start sequence no stage has been green, so the
									// intergreen is measured as if the cycle wrapped from the last
									// stage to the first; otherwise it runs from the stage still
									// showing to the new plan's first.
									if(bAposStart)
									{
										bdsPlanoEstagios.MoveLast();
										sEstagioOrg=getsValor(ref bdsPlanoEstagios,"IDEstagio");
										bdsPlanoEstagios.MoveFirst();
										sEstagioDes=getsValor(ref bdsPlanoEstagios,"IDEstagio");
										iUltEntreVerdes=getUlttEntreverdes(oNAnel,iTabela,sEstagioOrg,sEstagioDes);
									}
									else
									{
										string sOrigemAnt=sEstagioDes;
										string sDestinoAnt=getsValor(ref bdsPlanoEstagios,"IDEstagio");
										iUltEntreVerdes=getUlttEntreverdes(oNAnel,iTabela,sOrigemAnt,sDestinoAnt);
									}
									if(bLogFull)
										AddLog("Verificando Posição Atual: ");
									bool bSoma=false;
									DateTime dtAntesPosicao=DateTime.Now;
									iTempoAjuste=0;
									iTempoAjuste=definePosicaoAtual(oNAnel,ref bSoma,iUltEntreVerdes,b1oCiclo,iTabela);
									b1oCiclo=false;
									// Shortening: seconds spent computing are added, because that
									// time has already passed. Example: a 12 s correction computed
									// in 1 s is spread as a 13 s cut over the coming cycles.
									if(!bSoma && iTempoAjuste>0)
									{
										iTempoAjuste+=(int)DateTime.Now.Subtract(dtAntesPosicao).TotalSeconds;
										AddLog("Inicio Plano: "+sIDPlano+", tempo de retardo necessário: "+iTempoAjuste.ToString()+" seg");
										AddLog("EntreVerde: "+iUltEntreVerdes.ToString());
										iAjustePorCiclo=setEstagioDescontoVD(oNAnel,sIDPlano,iTempoAjuste);
										bDesconto=true;
										bDescontoAplicado=true;
										AddLog("Descontros por Ciclo: "+iAjustePorCiclo.ToString());
									}
									else
										if(bSoma && iTempoAjuste>0)
									{
										// Lengthening: seconds spent computing are removed, and
										// outside start-up the intergreen that will run anyway is
										// removed too.
										iTempoAjuste-=(int)DateTime.Now.Subtract(dtAntesPosicao).TotalSeconds;
										if(!bAposStart)
										{
											if(iTempoAjuste>=iUltEntreVerdes)
												iTempoAjuste-=iUltEntreVerdes;
										}
										AddLog("Inicio Plano : "+sIDPlano+", tempo de acrescimo necessário: "+iTempoAjuste.ToString()+" seg");
										AddLog("EntreVerde: "+iUltEntreVerdes.ToString());
										iAjustePorCiclo=setEstagioAcrescimoVD(oNAnel,sIDPlano,iTempoAjuste);
										Thread.Sleep(10);
										bAcrescimo=true;
										bAcrescimoAplicado=true;
										AddLog("Acrescimo por Ciclo: "+iAjustePorCiclo.ToString());
									}
									else
									{
										bDesconto=false;
										bDescontoAplicado=false;
										bAcrescimo=false;
										bAcrescimoAplicado=false;
										AddLog("Inicio Plano Normal: "+sIDPlano+iAjustePorCiclo.ToString());
									}
								}
								bNovoPlano=false;
							}
							if(sDomModoPlano=="TFCO" || sDomModoPlano=="TFIS" || sDomModoPlano=="ATUA")
							{
								sAmareloPisc="OFF";
								bTudoVermelho=false;
								iQtdEstagios=bdsPlanoEstagios.Count;
								if(bdsPlanoEstagios.Count==0)
								{
									AddLog("Programação Inexistente: "+sIDPlano);
									bErro=true;
									break;
								}
								iCicloP=getiValor(ref bdsPlanoEstagios,"NumCiclo");
								if(sDomModoPlano=="ATUA")
								{
									if(OnPlano!=null)
										OnPlano(sIDPlano+"/ATUA",oNAnel);
									sCicloP=iCicloP.ToString();
								}
								if(sDomModoPlano=="TFIS")
								{
									if(OnPlano!=null)
										OnPlano(sIDPlano+"/TFIS",oNAnel);
									sCicloP=iCicloP.ToString();
								}
								if(sDomModoPlano!="ATUA")
								{
									// Fixed modes use TempoVD. The saved two-stage intergreen is
									// added only at a cycle's first stage, and only once.
									iTempoVerde=getiValor(ref bdsPlanoEstagios,"TempoVD");
									if(iPosEstagio==0 && bSomaEntreVerde && bdsPlanoEstagios.Count==2)
									{
										bSomaEntreVerde=false;
										iTempoVerde+=iEntreVerde2;
										if(bLogFull)
											AddLog("Adiciona verde: "+iEntreVerde2.ToString()+" ao primeiro estagio do ciclo, estagio anterior sem ultimo entreverde");
									}
								}
								else
								{
									// In ATUA, any GL failure flag switches the green from minimum
									// to full TempoVD, so the stage runs as if detection were
									// absent.
									if(bDemandaGLFalha1 || bDemandaGLFalha2 || bDemandaGLFalha3 || bDemandaGLFalha4)
										iTempoVerde=getiValor(ref bdsPlanoEstagios,"TempoVD");
									else
										iTempoVerde=getiValor(ref bdsPlanoEstagios,"TempoMinVD");
									iTempoIncVD=getiValor(ref bdsPlanoEstagios,"TempoIncVD");
									iTempoMaxVD=getiValor(ref bdsPlanoEstagios,"TempoMaxVD");
								}
								string sEstagioPlano=getsValor(ref bdsPlanoEstagios,"IDEstagio");
								sDomDispensavel=getsValor(ref bdsPlanoEstagios,"DomDispensavel");
								// A stage configured as dispensable is still served when any
								// pending demand targets it. While a cut or extension is pending,
								// no stage is skipped, because the else branch always yields
								// false.
								bDispensavel=sDomDispensavel.Trim().ToLower()!="false";
								bool bDispensavelCfg=sDomDispensavel.Trim().ToLower()!="false";
								if(!(bDesconto || bAcrescimo))
								{
									if(bDispensavel)
										bDispensavel=!(bDemandaG1 && (sEstagioPrioB1=="" || sEstagioPrioB1.Contains(sEstagioPlano)));
									if(bDispensavel)
										bDispensavel=!(bDemandaG2 && (sEstagioPrioB2=="" || sEstagioPrioB2.Contains(sEstagioPlano)));
									if(bDispensavel)
										bDispensavel=!(bDemandaG3 && (sEstagioPrioB3=="" || sEstagioPrioB3.Contains(sEstagioPlano)));
									if(bDispensavel)
										bDispensavel=!(bDemandaG4 && (sEstagioPrioB4=="" || sEstagioPrioB4.Contains(sEstagioPlano)));
									if(bDispensavel)
										bDispensavel=!(bDemandaGL1 && (sEstagioPrioL1.Contains(sEstagioPlano) || sEstagioPrioL1==""));
									if(bDispensavel)
										bDispensavel=!(bDemandaGL2 && (sEstagioPrioL2.Contains(sEstagioPlano) || sEstagioPrioL2==""));
									if(bDispensavel)
										bDispensavel=!(bDemandaGL3 && (sEstagioPrioL3.Contains(sEstagioPlano) || sEstagioPrioL3==""));
									if(bDispensavel)
										bDispensavel=!(bDemandaGL4 && (sEstagioPrioL4.Contains(sEstagioPlano) || sEstagioPrioL4==""));
								}
								else
									bDispensavel=(!bDesconto && !bAcrescimo);
								bAposStart=false;
								// A skipped stage has its matching demands cleared after the skip
								// is prepared. A served stage configured as dispensable has them
								// cleared now, because serving it answers them.
								if(bDispensavel)
									bLimpaDemanda=true;
								else
								{
									if(bDispensavelCfg)
									{
										if(bDemandaG1 && (sEstagioPrioB1=="" || sEstagioPrioB1.Contains(sEstagioPlano)))
											bDemandaG1=false;
										if(bDemandaG2 && (sEstagioPrioB2=="" || sEstagioPrioB2.Contains(sEstagioPlano)))
											bDemandaG2=false;
										if(bDemandaG3 && (sEstagioPrioB3=="" || sEstagioPrioB3.Contains(sEstagioPlano)))
											bDemandaG3=false;
										if(bDemandaG4 && (sEstagioPrioB4=="" || sEstagioPrioB4.Contains(sEstagioPlano)))
											bDemandaG4=false;
										if(bDemandaGL1 && (sEstagioPrioL1.Contains(sEstagioPlano) || sEstagioPrioL1==""))
											bDemandaGL1=false;
										if(bDemandaGL2 && (sEstagioPrioL2.Contains(sEstagioPlano) || sEstagioPrioL2==""))
											bDemandaGL2=false;
										if(bDemandaGL3 && (sEstagioPrioL3.Contains(sEstagioPlano) || sEstagioPrioL3==""))
											bDemandaGL3=false;
										if(bDemandaGL4 && (sEstagioPrioL4.Contains(sEstagioPlano) || sEstagioPrioL4==""))
											bDemandaGL4=false;
									}
								}
								// Normal case: the previous destination becomes the origin. The
								// very first stage has none, so origin and destination are the
								// same, and every other stage is set red.
								if(sEstagioDes!="")
								{
									sEstagioOrg=sEstagioDes;
									sEstagioDes=getsValor(ref bdsPlanoEstagios,"IDEstagio");
								}
								else
								{
									sEstagioOrg=getsValor(ref bdsPlanoEstagios,"IDEstagio");
									sEstagioDes=sEstagioOrg;
									runEstagioVermelho(oNAnel,sEstagioOrg);
								}
								int iTempoTotal=0;
								if(bDispensavel)
								{
									sEstagioAlter=getsValor(ref bdsPlanoEstagios,"DomEstagioAlter");
									if(bLogFull)
										AddLog("Estágio dispenspável: ("+sEstagioAlter+")"+sEstagioDes+" / Alternativo: "+sEstagioAlter);
									// Alternative "A": the origin keeps green instead of changing.
									// Its green becomes the time left in the cycle, destination
									// equals origin so no intergreen runs, and bSemVermelho stops
									// the red that would follow.
									if(sEstagioAlter=="A")
									{
										iTempoVerde=getTotalVerdesAposDispensavel(oNAnel,sIDPlano,sEstagioOrg,sEstagioDes,iTempoPassou,sDomModoPlano);
										bSomaEntreVerde=(bdsPlanoEstagios.Count==2 && sEstagio2==sEstagioDes);
										sEstagioDes=sEstagioOrg;
										iTempoTotal=setEntreverdes(oNAnel,iTempoVerde,iTabela,sEstagioOrg,sEstagioDes,true);
										bSemVermelho=true;
									}
									else
									{
										// Otherwise the stage after the skipped one takes its
										// place. At the last row MoveNext does not advance, so
										// equal IDs mean the end was reached and the cursor wraps
										// to the first stage.
										iTempoVerde=getTotalVerdesAposDispensavel(oNAnel,sIDPlano,sEstagioOrg,sEstagioDes,iTempoPassou,sDomModoPlano);
										sEstagioAtual=getsValor(ref bdsPlanoEstagios,"IDEstagio");
										bdsPlanoEstagios.MoveNext();
										sEstagioSeguinte=getsValor(ref bdsPlanoEstagios,"IDEstagio");
										if(sEstagioAtual!=sEstagioSeguinte)
										{
											iPosEstagio++;
											sEstagioDes=sEstagioSeguinte;
										}
										else
										{
											bdsPlanoEstagios.MoveFirst();
											iPosEstagio=0;
											sPlanoAnterior=sIDPlano;
										}
										sEstagioDes=getsValor(ref bdsPlanoEstagios,"IDEstagio");
										if(sDomModoPlano=="ATUA")
										{
											iTempoIncVD=getiValor(ref bdsPlanoEstagios,"TempoIncVD");
											iTempoMaxVD=getiValor(ref bdsPlanoEstagios,"TempoMaxVD");
										}
										string sEstagioAlternativo=checaTransicoesProibidas(sEstagioOrg,sEstagioDes,ref iPosEstagio,oNAnel.ToString());
										if(sEstagioAlternativo!=sEstagioDes)
										{
											sEstagioDes=sEstagioAlternativo;
											bdsPlanoEstagiosF.Filter="IDAnel = 'AN0"+oNAnel.ToString()+"' and IDPlano = '"+sIDPlano+"' and IDEstagio = '"+sEstagioAlternativo+"'";
											iTempoVerde=getiValor(ref bdsPlanoEstagiosF,"TempoVD");
											bdsPlanoEstagiosF.Filter=null;
											iTempoTotal=setEntreverdes(oNAnel,iTempoVerde,iTabela,sEstagioOrg,sEstagioDes,true);
											if(sDomModoPlano=="ATUA")
											{
												iTempoIncVD=getiValor(ref bdsPlanoEstagios,"TempoIncVD");
												iTempoMaxVD=getiValor(ref bdsPlanoEstagios,"TempoMaxVD");
											}
											if(bLogFull)
												AddLog("Estágio Alternativo: "+sEstagioDes+" Tempo Verde: "+iTempoVerde.ToString()+" seg");
											bReiniciaPlano=true;
										}
										else
										{
											if(bLogFull)
												AddLog("Estágio Alternativo: "+sEstagioDes+" Tempo Verde Calculado: "+iTempoVerde.ToString()+" seg");
											// The cursor is set back to the skipped stage's row.
											// After the increment below, the next pass serves the
											// same following stage again with origin equal to
											// destination, so it gets its own green with no
											// intergreen in between.
											bdsPlanoEstagios.MoveFirst();
											iPosEstagio=0;
											while(sEstagioAtual!=getsValor(ref bdsPlanoEstagios,"IDEstagio"))
											{
												iPosEstagio++;
												bdsPlanoEstagios.MoveNext();
											}
											iTempoTotal=setEntreverdes(oNAnel,iTempoVerde,iTabela,sEstagioOrg,sEstagioDes,false);
										}
									}
								}
								else
								{
									// A forbidden change is replaced by the alternative stage with
									// its own TempoVD. bReiniciaPlano makes the plan restart at
									// the cycle end, because the stage order was broken.
									string sEstagioAlternativo=checaTransicoesProibidas(sEstagioOrg,sEstagioDes,ref iPosEstagio,oNAnel.ToString());
									if(sEstagioAlternativo!=sEstagioDes)
									{
										AddLog("Transição Proibida: "+sEstagioDes+" / Estágio Alternativo: "+sEstagioAlternativo);
										sEstagioDes=sEstagioAlternativo;
										bdsPlanoEstagiosF.Filter="IDAnel = 'AN0"+oNAnel.ToString()+"' and IDPlano = '"+sIDPlano+"' and IDEstagio = '"+sEstagioAlternativo+"'";
										iTempoVerde=getiValor(ref bdsPlanoEstagiosF,"TempoVD");
										bdsPlanoEstagiosF.Filter=null;
										sEstagioDes=sEstagioAlternativo;
										iTempoTotal=setEntreverdes(oNAnel,iTempoVerde,iTabela,sEstagioOrg,sEstagioDes,true);
										bReiniciaPlano=true;
									}
									else
										iTempoTotal=setEntreverdes(oNAnel,iTempoVerde,iTabela,sEstagioOrg,sEstagioDes,false);
								}
								if(bLimpaDemanda)
								{
									if(bDemandaG1 && (sEstagioPrioB1=="" || sEstagioPrioB1.Contains(sEstagioPlano)))
										bDemandaG1=false;
									if(bDemandaG2 && (sEstagioPrioB2=="" || sEstagioPrioB2.Contains(sEstagioPlano)))
										bDemandaG2=false;
									if(bDemandaG3 && (sEstagioPrioB3=="" || sEstagioPrioB3.Contains(sEstagioPlano)))
										bDemandaG3=false;
									if(bDemandaG4 && (sEstagioPrioB4=="" || sEstagioPrioB4.Contains(sEstagioPlano)))
										bDemandaG4=false;
									if(bDemandaGL1 && (sEstagioPrioL1.Contains(sEstagioPlano) || sEstagioPrioL1==""))
										bDemandaGL1=false;
									if(bDemandaGL2 && (sEstagioPrioL2.Contains(sEstagioPlano) || sEstagioPrioL2==""))
										bDemandaGL2=false;
									if(bDemandaGL3 && (sEstagioPrioL3.Contains(sEstagioPlano) || sEstagioPrioL3==""))
										bDemandaGL3=false;
									if(bDemandaGL4 && (sEstagioPrioL4.Contains(sEstagioPlano) || sEstagioPrioL4==""))
										bDemandaGL4=false;
									bLimpaDemanda=false;
								}
								bool bDemanda=bDemandaG1 || bDemandaG2 || bDemandaG3 || bDemandaG4;
								bool bDemandaL=bDemandaGL1 || bDemandaGL2 || bDemandaGL3 || bDemandaGL4;
								if(OnEstagio!=null)
									OnEstagio(sEstagioDes,iTempoTotal,oNAnel,bDemanda,bDemandaL);
								// The intergreen length: the part of the total that is not the
								// destination's green.
								int iTempoETV=iTempoTotal-iTempoVerde;
								if(bLogFull)
								{
									if(iTempoETV>0)
										AddLog("Executando ETVD : "+sEstagioOrg+"->"+sEstagioDes+" /  Tempo: "+iTempoETV.ToString());
									else
										AddLog("Liberando  ETVD : "+sEstagioOrg+"->"+sEstagioDes);
								}
								if(bErro)
									break;
								DateTime dtInicioEstagio=DateTime.Now;
								// Intergreen countdown: each tick advances the origin groups'
								// green, yellow and red countdowns and reports the seconds left
								// through OnETV.
								for(int iSeg=0;iSeg<iTempoETV;iSeg++)
								{
									if(bErro)
										break;
									iTempoCiclo++;
									runEstagioCor(oNAnel,sEstagioOrg);
									if(OnETV!=null)
										OnETV(iTempoETV-iSeg,oNAnel);
									if(iDiv==1)
									{
										iSegundo=DateTime.Now.Second;
										iSegundoAnt=iSegundo;
										while(iSegundo==iSegundoAnt)
										{
											Thread.Sleep(50);
											iSegundo=DateTime.Now.Second;
										}
									}
									else
										Thread.Sleep(iPeriodo/iDiv);
									iTempoPassou++;
								}
								// The origin is forced red once the intergreen ends, except after
								// alternative "A", where it stays green.
								if(!bSemVermelho)
									setEstagioVermelho(oNAnel,sEstagioOrg);
								bSemVermelho=false;
								if(OnETV!=null)
									OnETV(0,oNAnel);
								if(bErro)
									break;
								if(iTempoVerde>0)
								{
									// Pending alignment is applied here, at the start of each
									// green, through the stage's per-cycle cut or extension.
									if(bDesconto)
									{
										AddLog("Desconto tempo de Verde");
										int iDiferenca=iTempoVerde;
										AddLog("Tempo de Verde Atual: "+sEstagioDes+" /  Tempo:"+iTempoVerde.ToString());
										iTempoVerde=AjustaEstagioTempoDesc(oNAnel,sEstagioDes);
										iDiferenca-=iTempoVerde;
										AddLog("Ajustado tempo de Verde: "+sEstagioDes+" /  Tempo:"+iTempoVerde.ToString()+" / Descartado: "+iDiferenca.ToString());
										bDescontoAplicado=true;
									}
									if(bAcrescimo)
									{
										AddLog("Acrescimo tempo de Verde");
										int iDiferenca=iTempoVerde;
										AddLog("Tempo de Verde Atual: "+sEstagioDes+" /  Tempo:"+iTempoVerde.ToString());
										iTempoVerde=AjustaEstagioTempoAcres(oNAnel,sEstagioDes);
										iDiferenca=iTempoVerde-iDiferenca;
										AddLog("Ajustado tempo de Verde: "+sEstagioDes+" /  Tempo:"+iTempoVerde.ToString()+" / Acrescentado: "+iDiferenca.ToString());
										bAcrescimoAplicado=true;
									}
									if(bLogFull)
										AddLog("Executando Verde: "+sEstagioDes+"       /  Tempo: "+iTempoVerde.ToString());
									if(bErro)
										break;
									// Safety-green check. A green shorter than the stage's TVS is
									// raised to it. The first time is only flagged, and a second
									// time in a row is a fault. When a dispensable stage repeats,
									// the previous green counts toward the minimum. A green that
									// meets TVS clears the flag.
									int iVerdeSeg=getVerdeSeg(oNAnel,sEstagioDes);
									if(iTempoVerde>=iVerdeSeg && bFalhouTVS)
										bFalhouTVS=false;
									if(iTempoVerde<iVerdeSeg)
									{
										if(bLogFull)
											AddLog("Tempo de Verde menor: "+iTempoVerde.ToString()+" / TVS: "+iVerdeSeg);
										if(bDispensavel && sEstagioDes==sEstagioAnterior)
										{
											if(bLogFull)
												AddLog("Mesmo Estágio: "+sEstagioDes+" / Anterior: "+sEstagioAnterior);
											if(iTempoVerdeAnterior+iTempoVerde<iVerdeSeg)
											{
												AddLog("Tempo Verde Anterior: "+iTempoVerdeAnterior.ToString()+" = TVS: "+iVerdeSeg);
												AddLog("Tempo Susbstituido: "+iTempoVerde.ToString()+" = TVS: "+iVerdeSeg);
												iTempoVerde=iVerdeSeg;
												setIncrementoVd(sEstagioDes,iTempoVerde);
												if(!bFalhouTVS)
												{
													bFalhouTVS=true;
													AddLog("Falha em atender TVS 1a Vez:"+iTempoVerde.ToString()+" = TVS: "+iVerdeSeg);
												}
												else
												{
													AddLog("Falha em atender TVS 2a Vez: "+iTempoVerde.ToString()+" = TVS: "+iVerdeSeg);
													setErro("Falha em atender TVS 2a Vez Anel: "+oNAnel.ToString()+" / "+iTempoVerde.ToString()+" = TVS: "+iVerdeSeg,"TempoVerde");
													bErro=true;
												}
											}
											else
											{
												if(bLogFull)
													AddLog("Sem Correção Verde Anterior: "+iTempoVerdeAnterior.ToString()+" = TVS: "+iVerdeSeg);
												bFalhouTVS=false;
											}
										}
										else
										{
											if(bLogFull)
												AddLog("Tempo Susbstituido: "+iTempoVerde.ToString()+" = TVS: "+iVerdeSeg);
											iTempoVerde=iVerdeSeg;
											setIncrementoVd(sEstagioDes,iTempoVerde);
											if(!bFalhouTVS)
											{
												bFalhouTVS=true;
												AddLog("Falha em atender TVS 1a Vez:"+iTempoVerde.ToString()+" = TVS: "+iVerdeSeg);
											}
											else
											{
												AddLog("Falha em atender TVS 2a Vez:"+iTempoVerde.ToString()+" = TVS: "+iVerdeSeg);
												setErro("Falha em atender TVS 2a Vez Anel: "+oNAnel.ToString()+" / "+iTempoVerde.ToString()+" = TVS: "+iVerdeSeg,"TempoVerde");
												bErro=true;
											}
										}
									}
									if(bErro)
										break;
									int iTMPE=0;
									// With the manual key on, a TMPE at or above safety green
									// replaces the maximum green in ATUA, or the green itself in
									// other modes. Errors in this lookup are ignored so the key
									// never stops the stage.
									if(this.bChavedeManual)
									{
										try
										{
											iTMPE=getSimplesTMPE(oNAnel,sEstagioDes);
											if(iTMPE>0)
											{
												if(iTMPE>=iVerdeSeg)
												{
													if(sDomModoPlano=="ATUA")
													{
														if(bLogFull)
															AddLog("Plug Manual Inserido, muda Tempo Max Verde: "+iTempoMaxVD);
														if(bLogFull)
															AddLog("TMPE -> Tempo Max Verde: "+iTMPE.ToString());
														iTempoMaxVD=iTMPE;
													}
													else
													{
														if(bLogFull)
															AddLog("Plug Manual Inserido, muda Tempo de Verde: "+iTempoVerde);
														if(bLogFull)
															AddLog("TMPE -> Tempo de Verde: "+iTMPE.ToString());
														iTempoVerde=iTMPE;
														setIncrementoVd(sEstagioDes,iTempoVerde);
													}
												}
											}
										}
										catch
										{
										}
									}
									else
										iTMPE=getSimplesTMPE(oNAnel,sEstagioDes);
									iTempoVerdeAnterior=iTempoVerde;
									sEstagioAnterior=sEstagioDes;
									// Green countdown. Each tick advances the destination's
									// countdowns, reports the seconds left through OnVerde and
									// checks the maximum-stay time, manual advance and ATUA
									// extensions.
									for(int iSeg=0;iSeg<iTempoVerde;iSeg++)
									{
										if(bErro)
											break;
										iTempoCiclo++;
										runEstagioCor(oNAnel,sEstagioDes);
										if(OnVerde!=null)
											OnVerde(iTempoVerde-iSeg,oNAnel);
										if(iDiv==1)
										{
											iSegundo=DateTime.Now.Second;
											iSegundoAnt=iSegundo;
											while(iSegundo==iSegundoAnt)
											{
												Thread.Sleep(10);
												iSegundo=DateTime.Now.Second;
											}
										}
										else
											Thread.Sleep(iPeriodo/iDiv);
										// Measured from the start of the intergreen, so TMPE
										// covers intergreen and green together. An empty TMPE
										// reads as 0 and ends the green after its first tick. The
										// first overrun only cuts the green short; any later
										// overrun while this thread runs is a fault.
										double dTempoEstagio=DateTime.Now.Subtract(dtInicioEstagio).TotalSeconds;
										if(dTempoEstagio>iTMPE)
										{
											AddLog("Tempo Máximo Permanência no Estágio ultrapassado: "+dTempoEstagio);
											if(!this.bFalhouMPE)
											{
												AddLog("Abortando Verde 1a Vez: "+sEstagioDes);
												bFalhouMPE=true;
												break;
											}
											bErro=true;
											AddLog("Abortando Verde 2a Vez: "+sEstagioDes);
											setErro("Abortando Verde 2a Vez: "+sEstagioDes,"TempoVerde");
											break;
										}
										if(bErro)
											break;
										// Manual advance takes effect only once iVerdeSeg, counted
										// down each tick, reaches 0, so safety green is always
										// served first.
										if(bAceitaAcionamentoManu && this.bChavedeManual && bAcionamentoManu)
										{
											if(iVerdeSeg<=0)
											{
												bAcionamentoManu=false;
												break;
											}
										}
										// ATUA extension: on the last green second, a GL1 demand
										// that targets both the plan stage and the destination
										// adds TempoIncVD, capped at TempoMaxVD. The loop limit
										// grows, so counting continues. Example: green 10, step 3
										// and max 20 give 13; green 18 with the same step is
										// capped at 20, 2 more seconds.
										if(sDomModoPlano=="ATUA" && bDemandaGL1 && (sEstagioPrioL1=="" || sEstagioPrioL1.Contains(sEstagioPlano)))
										{
											if(sEstagioPrioL1=="" || sEstagioPrioL1.Contains(sEstagioDes))
											{
												if(iSeg==iTempoVerde-1)
												{
													int iVerdeOld=iTempoVerde;
													iTempoVerde+=iTempoIncVD;
													if(iTempoVerde>iTempoMaxVD)
													{
														iTempoVerde=iTempoMaxVD;
														setIncrementoVd(sEstagioDes,iTempoMaxVD-iVerdeOld);
													}
													else
														setIncrementoVd(sEstagioDes,iTempoIncVD);
													bDemandaGL1=false;
													bDemanda=(bDemandaG1 || bDemandaG2 || bDemandaG3 || bDemandaG4);
													if(OnEstagio!=null)
														OnEstagio(sEstagioDes,iTempoVerde+iTempoETV,oNAnel,bDemanda,bDemandaGL1);
												}
											}
										}
										if(sDomModoPlano=="ATUA" && bDemandaGL2 && (sEstagioPrioL2=="" || sEstagioPrioL2.Contains(sEstagioPlano)))
										{
											if(sEstagioPrioL2=="" || sEstagioPrioL2.Contains(sEstagioDes))
											{
												if(iSeg==iTempoVerde-1)
												{
													int iVerdeOld=iTempoVerde;
													iTempoVerde+=iTempoIncVD;
													if(iTempoVerde>iTempoMaxVD)
													{
														iTempoVerde=iTempoMaxVD;
														setIncrementoVd(sEstagioDes,iTempoMaxVD-iVerdeOld);
													}
													else
														setIncrementoVd(sEstagioDes,iTempoIncVD);
													bDemandaGL2=false;
													bDemanda=(bDemandaG1 || bDemandaG2 || bDemandaG3 || bDemandaG4);
													if(OnEstagio!=null)
														OnEstagio(sEstagioDes,iTempoVerde+iTempoETV,oNAnel,bDemanda,bDemandaGL2);
												}
											}
										}
										if(sDomModoPlano=="ATUA" && bDemandaGL3 && (sEstagioPrioL3=="" || sEstagioPrioL3.Contains(sEstagioPlano)))
										{
											if(sEstagioPrioL3=="" || sEstagioPrioL3.Contains(sEstagioDes))
											{
												if(iSeg==iTempoVerde-1)
												{
													int iVerdeOld=iTempoVerde;
													iTempoVerde+=iTempoIncVD;
													if(iTempoVerde>iTempoMaxVD)
													{
														iTempoVerde=iTempoMaxVD;
														setIncrementoVd(sEstagioDes,iTempoMaxVD-iVerdeOld);
													}
													else
														setIncrementoVd(sEstagioDes,iTempoIncVD);
													bDemandaGL3=false;
													bDemanda=(bDemandaG1 || bDemandaG2 || bDemandaG3 || bDemandaG4);
													if(OnEstagio!=null)
														OnEstagio(sEstagioDes,iTempoVerde+iTempoETV,oNAnel,bDemanda,bDemandaGL3);
												}
											}
										}
										if(sDomModoPlano=="ATUA" && bDemandaGL4 && (sEstagioPrioL4=="" || sEstagioPrioL4.Contains(sEstagioPlano)))
										{
											if(sEstagioPrioL4=="" || sEstagioPrioL4.Contains(sEstagioDes))
											{
												if(iSeg==iTempoVerde-1)
												{
													int iVerdeOld=iTempoVerde;
													iTempoVerde+=iTempoIncVD;
													if(iTempoVerde>iTempoMaxVD)
													{
														iTempoVerde=iTempoMaxVD;
														setIncrementoVd(sEstagioDes,iTempoMaxVD-iVerdeOld);
													}
													else
														setIncrementoVd(sEstagioDes,iTempoIncVD);
													bDemandaGL4=false;
													bDemanda=(bDemandaG1 || bDemandaG2 || bDemandaG3 || bDemandaG4);
													if(OnEstagio!=null)
														OnEstagio(sEstagioDes,iTempoVerde+iTempoETV,oNAnel,bDemanda,bDemandaGL4);
												}
											}
										}
										iVerdeSeg--;
										iTempoPassou++;
									}
									// After an ATUA green, the demand state is reported again so
									// displays see which GL demands were used.
									if(sDomModoPlano=="ATUA" && bDemandaL)
									{
										bDemanda=(bDemandaG1 || bDemandaG2 || bDemandaG3 || bDemandaG4);
										bDemandaL=(bDemandaGL1 || bDemandaGL2 || bDemandaGL3 || bDemandaGL4);
										if(OnEstagio!=null)
											OnEstagio(sEstagioDes,iTempoVerde+iTempoETV,oNAnel,bDemanda,bDemandaL);
									}
									if(bErro)
										break;
									if(OnVerde!=null)
										OnVerde(0,oNAnel);
								}
								bAcionamentoManu=false;
								if(bErro)
									break;
								// Moves to the next stage; reaching the stage count ends the cycle
								// and wraps to the first.
								bdsPlanoEstagios.MoveNext();
								iPosEstagio++;
								if(iPosEstagio>=iQtdEstagios)
								{
									iTempoPassou=0;
									bdsPlanoEstagios.MoveFirst();
									iPosEstagio=0;
									if(OnCiclo!=null)
										OnCiclo(iTempoCiclo,oNAnel,DateTime.Now.ToLongTimeString());
									iOnCiclo=iTempoCiclo;
									if(bLogFull)
										AddLog("Executando Anel0"+oNAnel+"/Plano: "+sIDPlano+"/  CiClo: "+iTempoCiclo);
									iTempoCiclo=0;
									bool bAjusteFim=false;
									// At cycle end, a cut or extension whose pool is used up
									// switches both off; until then the plan keeps running, and
									// its end is logged.
									if(bDesconto)
									{
										int iResto=0;
										bDesconto=checaTempoDesconto(oNAnel,ref iResto);
										if(!bDesconto)
										{
											bAcrescimo=false;
											iTempoAjuste=0;
											AddLog("Desconto de tempo ajuste Plano Desativado");
											bAjusteFim=true;
										}
										else
											AddLog("tempo para desconto ajuste Plano: "+iResto);
									}
									if(bAcrescimo)
									{
										int iResto=0;
										bAcrescimo=checaTempoAcrescimo(oNAnel,ref iResto);
										if(!bAcrescimo)
										{
											bDesconto=false;
											AddLog("Acrecimo de tempo ajuste Plano Desativado");
											bAjusteFim=true;
										}
										else
											AddLog("tempo para acrescimo ajuste Plano: "+iResto);
									}
									// Drift and restart checks run only when no alignment is
									// pending, because a pending correction changes cycle length
									// on purpose.
									if(!(bDesconto || bAcrescimo))
									{
										if(bReiniciaPlano)
										{
											bNovoPlano=true;
											bReiniciaPlano=false;
										}
										// A TFCO cycle that took longer on the wall clock than
										// iCicloP, with no extension this cycle, drops the plan;
										// setting sIDPlano to "" ends the inner loop so the next
										// run realigns.
										if(sDomModoPlano=="TFCO" && !bChavedeManual && DateTime.Now>dIniCiclo)
										{
											double dTempoCiclo=DateTime.Now.Subtract(dIniCiclo).TotalSeconds;
											if(dTempoCiclo!=iCicloP && !bAcrescimoAplicado && dTempoCiclo>iCicloP)
											{
												bQuebraLoop=true;
												bReiniciaPlano=false;
												sIDPlano="";
												AddLog("Tempo de Ciclo acima do anormal: "+dTempoCiclo.ToString()+"/ Correto: "+iCicloP.ToString());
												AddLog("Reiniciando Plano: "+sPlanoAnterior);
												bSomaEntreVerde=false;
												break;
											}
										}
										// A cycle start later than now means the clock moved
										// backwards; without a cut this cycle, the plan is dropped
										// and realigned.
										if(sDomModoPlano=="TFCO" && !bChavedeManual && dIniCiclo>DateTime.Now)
										{
											double dTempoCiclo=dIniCiclo.Subtract(DateTime.Now).TotalSeconds;
											if(dTempoCiclo!=iCicloP && !bDescontoAplicado && dTempoCiclo<iCicloP)
											{
												bQuebraLoop=true;
												bReiniciaPlano=false;
												sIDPlano="";
												AddLog("Tempo de Ciclo abaixo do anormal: "+dTempoCiclo.ToString()+"/ Correto: "+iCicloP.ToString());
												AddLog("Reiniciando Plano: "+sPlanoAnterior);
												bSomaEntreVerde=false;
												break;
											}
										}
										if(bAlteracaoRelogio)
										{
											bAlteracaoRelogio=false;
											bQuebraLoop=true;
											bReiniciaPlano=false;
											sIDPlano="";
											AddLog("Relógio Alterado desde o início do Ciclo");
											AddLog("Reiniciando Plano: "+sPlanoAnterior);
											bSomaEntreVerde=false;
											break;
										}
										bDescontoAplicado=false;
										bAcrescimoAplicado=false;
									}
									bNaoTrocaPlano=(dIniForcaPlano<DateTime.Now && dFimForcaPlano>DateTime.Now);
									if(bNaoTrocaPlano)
										sPlanoForcado="ON";
									else
										sPlanoForcado="OFF";
									// Plan changes are checked only at cycle ends, so a new event
									// takes effect after the current cycle ends.
									if(!bQuebraLoop && !bNaoTrocaPlano)
									{
										sPlanoAnterior=sIDPlano;
										sIDPlano=checaPlanoNovo(oNAnel,ref sDomModoPlano);
										if(sPlanoAnterior!=sIDPlano)
										{
											AddLog("Novo Plano Detectado: "+sIDPlano);
											bSomaEntreVerde=false;
										}
									}
									// During the forced window a running plan other than sIDPlanoF
									// ends the run so the forced plan can start.
									if(bNaoTrocaPlano)
									{
										if(sIDPlano!=sIDPlanoF)
										{
											AddLog("Forçando Novo Plano: "+sIDPlanoF);
											bQuebraLoop=true;
											bSomaEntreVerde=false;
										}
									}
									bTudoVermelho=false;
									if(!bAjusteFim && sDomModoPlano=="TFCO" && !bDesconto && !bAcrescimo)
									{
										if(!checaPosicaoAtual(oNAnel,iTabela))
										{
											AddLog("Correção Plano Detectado: "+sIDPlano);
											bSomaEntreVerde=false;
											bQuebraLoop=true;
										}
									}
								}
								if(bErro)
									break;
							}
							else
							{
								// Non-timed modes: each tick reports mode and zero cycle. The
								// flashing or dark pattern is set once on entry, and the plan is
								// checked each tick so a change applies within one tick.
								if(sDomModoPlano=="PISC")
									sAmareloPisc="ON";
								else
									sAmareloPisc="OFF";
								if(!bPiscaAtivo)
									setAPAG_PISC(sDomModoPlano=="PISC",false);
								bPiscaAtivo=true;
								if(OnCiclo!=null)
									OnCiclo(0,oNAnel,DateTime.Now.ToLongTimeString());
								iOnCiclo=0;
								if(OnEstagio!=null)
								{
									bool bDemanda=bDemandaG1 || bDemandaG2 || bDemandaG3 || bDemandaG4;
									bool bDemandaL=bDemandaGL1 || bDemandaGL2 || bDemandaGL3 || bDemandaGL4;
									OnEstagio(sDomModoPlano,0,oNAnel,bDemanda,bDemandaL);
								}
								if(iDiv==1)
								{
									iSegundo=DateTime.Now.Second;
									iSegundoAnt=iSegundo;
									while(iSegundo==iSegundoAnt)
									{
										Thread.Sleep(50);
										iSegundo=DateTime.Now.Second;
									}
								}
								else
									Thread.Sleep(iPeriodo/iDiv);
								// A reload in this mode ignores the result, unlike the one at the
								// start of a run.
								if(bCarregaBDS)
								{
									carregaBDS2();
									bCarregaBDS=false;
								}
								bNaoTrocaPlano=(dIniForcaPlano<DateTime.Now && dFimForcaPlano>DateTime.Now);
								if(bNaoTrocaPlano)
									sPlanoForcado="ON";
								else
									sPlanoForcado="OFF";
								if(!bNaoTrocaPlano)
								{
									// On a plan change, flashing timing is cleared and everything
									// goes red before the inner loop exits.
									sIDPlano=checaPlanoNovo(oNAnel,ref sDomModoPlano);
									if(sIDPlano!=sPlanoAnterior)
									{
										resetAmareloGrupos();
										setAPAG_PISC(false,true);
										AddLog("Novo Plano Detectado: "+sIDPlano);
										setTudoVermelho();
										bTudoVermelho=true;
									}
								}
								if(bNaoTrocaPlano)
								{
									if(sIDPlano!=sIDPlanoF)
									{
										AddLog("Forçando Novo Plano: "+sIDPlanoF);
										bQuebraLoop=true;
									}
								}
							}
							if(bErro)
								break;
						}
						// A plan without stage rows leaves the lamps flashing, dark or red
						// according to the last mode.
						if(bdsPlanoEstagios.Count==0)
						{
							if(!bTudoVermelho)
								setAPAG_PISC(sDomModoPlano=="PISC",false);
							else
								setTudoVermelho();
						}
						bNaoTrocaPlano=(dIniForcaPlano<DateTime.Now && dFimForcaPlano>DateTime.Now);
						if(bNaoTrocaPlano)
							sPlanoForcado="ON";
						else
							sPlanoForcado="OFF";
						if(bNaoTrocaPlano)
						{
							if(sIDPlano!=sIDPlanoF)
							{
								AddLog("Forçando Novo Plano: "+sIDPlanoF);
								bQuebraLoop=true;
							}
						}
					}
					// A short pause between plan runs; if bStart stays set, this is all each pass
					// does.
					Thread.Sleep(100);
					if(bErro)
						break;
				}
			}
			catch(Exception m)
			{
				if(!m.Message.Contains("ThreadAbortException"))
				{
					setErro(m.Message,"RunPrincipal");
				}
			}
			// A fault sets flashing through setFalha, whose Abort ends this thread there.
			if(bErro)
			{
				this.setFalha(oNAnel);
			}
			// Without a fault, the thread aborts itself to end; the catch keeps a null field from
			// raising further.
			try
			{
				if(oNAnel==1)
					threadPrincipal1.Abort();
				if(oNAnel==2)
					threadPrincipal2.Abort();
				if(oNAnel==3)
					threadPrincipal3.Abort();
				if(oNAnel==4)
					threadPrincipal4.Abort();
			}
			catch
			{
			}
		}
	}
}
