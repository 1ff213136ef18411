/*
 * Loads one signal ring's configuration from XML files into BindingSources, binds the rows to the
 * ring's UGFocal group controls, and drives their lamps for the amber, all-red and inactive
 * states. carregaBDS2 has to fill the sources before setObjetos runs, and setObjetos calls
 * setGrupoTipo before setEstagioGrupos because the second reads the safety values the first copies
 * onto each control. Errors from every step go through setErro, which logs them to a daily file
 * per ring, raises OnErro and, after more than three, calls setFalha for each thread that exists.
 * The log writer is shared by checaLog, AddLog and Dispose.
 */
using System;
using System.Collections;
using System.Threading; 
using System.Windows.Forms; 
using System.Text; 
using System.IO; 
using System.Data; 
using System.Xml; 
using System.Runtime.InteropServices; 
using GrupoFocal; 

namespace ClassRotinaSema 
{ 
	public partial class ClsRotinaSemaV02 : IDisposable 
	{ 

		#region Variaveis

		/// <summary>
		/// Names the per-controller XML folder on desktop hosts; on the device path it is not part
		/// of the folder.
		/// </summary>
		public string sNomeControlador = "000000"; 
		public DateTime dIniCiclo; 
		public string sTempoEstagioAtual = "0"; 
		public string sEstagioAtual = "EST00"; 
		public bool bStartAm = false; 
		public string sDomModoPlano = ""; 
		public string sIDPlano = "PN00"; 
		public string sIDPlanoEstPrioritario = "PN00"; 
		public DateTime dHAnel; 
		public DateTime dFimForcaPlano; 
		public DateTime dIniForcaPlano; 
		public string sEstagioOrg = ""; 
		public string sEstagioDes = ""; 
		public int iOnCiclo = 0; 
		public string sCicloP = ""; 
		public int iCicloP = 0; 
		/// <summary>
		/// Opened by checaLog, written by AddLog and closed by Dispose; null until the first
		/// checaLog succeeds.
		/// </summary>
		protected StreamWriter swLog;
		public string sAmareloPisc = "OFF"; 
		public string sPlanoForcado = "OFF"; 
		public string sProximoPlano = ""; 
		public string sHoraPlanoAtual = ""; 
		public bool bcarregaNovoTempoVerde = false;
		public Panel myAnel;
		public DateTime dDemandaGL1;
		public DateTime dDemandaGL2;
		public DateTime dDemandaGL3;
		public DateTime dDemandaGL4;
		public DateTime dDemandaGL5;
		public DateTime dDemandaGL6;
		public DateTime dDemandaGL7;
		public DateTime dDemandaGL8;
		public int iStartAm = 5; 
		public int iStartVm = 3; 
		public bool bTrocaAbrupt = true; 
		/// <summary>
		/// Held by the single-file updatBds while it swaps and fills a source, so readers that lock
		/// the same object never see it half built.
		/// </summary>
		public object LockXml = new Object(); 
		public string sIDPlanoF = ""; 
		public string sDefasagem = ""; 
		public bool bNaoTrocaPlano = false; 
		public bool bCarregaBDS = false; 
		public bool bAlteracaoRelogio = false; 
		/// <summary>
		/// Dispose aborts all four, and setErro calls setFalha with the number of each one that is
		/// not null.
		/// </summary>
		public Thread threadPrincipal1; 
		public Thread threadPrincipal2; 
		public Thread threadPrincipal3; 
		public Thread threadPrincipal4; 
		public BindingSource bdsDetetores; 
		public BindingSource bdsGrupos; 
		public BindingSource bdsEstagios; 
		public BindingSource bdsEstagiosGrupos; 
		public BindingSource bdsEventos; 
		public BindingSource bdsPlanosPG; 
		public BindingSource bdsPlanoGrupos; 
		public BindingSource bdsPlanoEstagios; 
		public BindingSource bdsPlanoEstagiosF; 
		public BindingSource bdsEntreVerdesVT1; 
		public BindingSource bdsEntreVerdesVT2; 
		public BindingSource bdsEntreVerdesPT1; 
		public BindingSource bdsEntreVerdesPT2; 
		public BindingSource bdsConflitoVerde; 
		public BindingSource bdsEstaAlternativo; 
		public BindingSource bdsAtrasoGrupos; 
		/// <summary>
		/// Counted only by setErro; bErro turns true on the fourth counted error and stays true
		/// while the count grows.
		/// </summary>
		public int iErroCountInterno = 0; 
		public int iErroCountExterno = 0; 
		public bool bErro = false; 
		public string sErro = null; 
		/// <summary>
		/// Last log file name opened, so checaLog reopens the writer only when the ring number or
		/// the day changes.
		/// </summary>
		private string sLogOld = ""; 
		/// <summary>
		/// When this is 1, setErro also raises OnGpIO with this value when it stops the ring.
		/// </summary>
		public int iAneis = 0; 
		public int iGrupos = 0; 
		public string sModo = ""; 
		public bool bStart = false; 
		public bool bModoTeste = false; 
		/// <summary>
		/// Used in the log file name and passed as the ring number with every OnErro call.
		/// </summary>
		public int iIDAnel = 0; 
		public bool bLiberado = false; 
		public bool bPronto = false; 
		public bool bExibeGrupo = false; 
		public bool bLogFull = false; 
		/// <summary>
		/// Holds UGFocal controls, matched to configuration rows by Name ("ugG" plus two digits) or
		/// by sIDGrupo.
		/// </summary>
		public ArrayList myGrupos = new ArrayList(); 
		/// <summary>
		/// Starts at 24 entries; setEstagioGrupos resizes it to the number of stage-group rows of
		/// the ring, with CorGrupoF kept parallel.
		/// </summary>
		protected EstagioGruposF[] myEstagios = new EstagioGruposF[24]; 
		public bool bSair = false; 
		public int iDiv = 4; 
		public bool bDemandaG1 = false; 
		public bool bDemandaG2 = false; 
		public bool bDemandaG3 = false; 
		public bool bDemandaG4 = false; 
		public bool bDemandaGL1 = false; 
		public bool bDemandaGL2 = false; 
		public bool bDemandaGL3 = false; 
		public bool bDemandaGL4 = false; 
		public bool bDemandaGL5 = false; 
		public bool bDemandaGL6 = false; 
		public bool bDemandaGL7 = false; 
		public bool bDemandaGL8 = false; 
		public bool bDemandaGLFalha1 = false; 
		public bool bDemandaGLFalha2 = false; 
		public bool bDemandaGLFalha3 = false; 
		public bool bDemandaGLFalha4 = false; 
		public bool bDemandaGLFalha5 = false; 
		public bool bDemandaGLFalha6 = false; 
		public bool bDemandaGLFalha7 = false; 
		public bool bDemandaGLFalha8 = false; 
		public bool bDemandaPrioritariaLigado = false; 
		public bool bDispensouPrioritariaLigado = false; 
		public string sEstagioPrioL1 = ""; 
		public string sEstagioPrioB1 = ""; 
		public string sEstagioPrioL2 = ""; 
		public string sEstagioPrioB2 = ""; 
		public string sEstagioPrioL3 = ""; 
		public string sEstagioPrioB3 = ""; 
		public string sEstagioPrioL4 = ""; 
		public string sEstagioPrioB4 = ""; 
		public string sEstagioPrioL5 = ""; 
		public string sEstagioPrioL6 = ""; 
		public string sEstagioPrioL7 = ""; 
		public string sEstagioPrioL8 = ""; 
		public bool bDescontandoTempo = false; 
		public bool bAcrescentandoTempo = false; 
		public bool bPlanoAtmc = false; 
		public string sEstDemandaATMC = ""; 
		public bool bATMCVariavel = false; 
		public bool bUltimoSegundo = false; 
		public bool bPludManual = false; 
		public bool bAceitaAcionamentoManu = false; 
		public bool bAcionamentoManu = false; 
		public bool bChavedeManual = false; 
		public bool bQuebraLoop = false; 
		protected GrupoFocal.UGFocal[] CorGrupoF = new GrupoFocal.UGFocal[24]; 
		private bool bGPIO = true; 
		private bool bCicloEstavel = false; 
		public double dHoraAjuste = 0; 
		public int iVermApagado = 0; 
		public int iVermLigado = 6; 
		public int iAmareloApagado = 0; 
		public int iAmareloLigado = 6; 
		public bool bHoraUnix = true; 
		private DateTime fl1 = DateTime.Now; 
		private DateTime fl2 = DateTime.Now; 
		private DateTime fl3 = DateTime.Now; 
		private bool bAtualizou = false; 
		public bool bSDN = false; 
		private bool disposed = false; 
		/// <summary>
		/// True when no C:\Windows folder exists; then log and XML paths switch to the device
		/// folders.
		/// </summary>
		private bool bWCE = true; 
		 
		public event EstagioHandler OnEstagio; 
		public event FimEstagioAtmc OnFimEstagioAtmc; 
		public event EstagioAtmcHandler OnLacoAtmc; 
		public event CicloHandler OnCiclo; 
		public event VerdeHandler OnVerde; 
		public event ETVHandler OnETV; 
		public event PlanoHandler OnPlano; 
		public event DemandaHandler OnDemanda; 
		public event ErroHandler OnErro; 
		public event GpIOHandler OnGpIO; 
		#endregion

		#region "Init and Dispose"

		 public ClsRotinaSemaV02(int iNAnel) 
		 { 
				// Must be set before anything builds a path, so it comes ahead of the remaining
				// setup.
				bWCE = !Directory.Exists("C:\\Windows");
				 
				iniRotinas(iNAnel); 
				 
				dDemandaGL1 = System.DateTime.Now;
				dDemandaGL2 = System.DateTime.Now;
				dDemandaGL3 = System.DateTime.Now;
				dDemandaGL4 = System.DateTime.Now;
			
		 } 
		 
		 /// <summary>
		 /// Passes false, so the finalizer only sets the disposed flag and never touches threads or
		 /// the log.
		 /// </summary>
		 ~ClsRotinaSemaV02() 
		 { 
			// Do not re-create Dispose clean-up code here. 
			// Calling Dispose(false) is optimal in terms of 
			// readability and maintainability. 
			Dispose(false); 
		 } 

		 public void Dispose() 
		 { 
			Dispose(true); 
			// Prevent finalizer from running on an object that has been Disposed. 
			GC.SuppressFinalize(this); 
		 } 
		 
		 /// <summary>
		 /// Managed cleanup runs once and only when called from Dispose(); later calls find
		 /// disposed true and do nothing.
		 /// </summary>
		 protected virtual void Dispose(bool disposing) 
		 { 
				if ( !this.disposed ) 
				{ 
						if ( disposing ) 
						{ 
							// Each abort has its own empty catch, so a null or finished thread
							// does not keep the others or the log from being handled.
							try 
							{ 
								 threadPrincipal1.Abort(); 
							} 
							catch 
							{ 
							}; 
							try 
							{ 
								 threadPrincipal2.Abort(); 
							} 
							catch 
							{ 
							}; 
							try 
							{ 
								 threadPrincipal3.Abort(); 
							} 
							catch 
							{ 
							}; 
							try 
							{ 
								 threadPrincipal4.Abort(); 
							} 
							catch 
							{ 
							}; 
							// The log is closed too, so a new engine of the same ring can open it.
							if (swLog != null) swLog.Close(); 
						} 
				} 
			 this.disposed = true; 
		 } 
		 #endregion 

		 //Procedimento ----------------------------------------------------------------------- 
		 void checaLog() 
		 { 
			// Any failure, such as an unwritable folder, is reported through sErro and OnErro, and
			// swLog keeps whatever value it had.
			try 
			{ 
			String sPerfilLog = ".\\Log"; 
			// On the device the hard-disk folder is preferred, then the flash folder, then a Log
			// folder under the working directory.
			if (bWCE)
			{
				if (Directory.Exists("\\Hard Disk\\RenraRex2017"))
					sPerfilLog = "\\Hard Disk\\RenraRex2017\\Log\\";
				else
				{
					if (Directory.Exists("\\FlashDisk\\RenraRex2017"))
						sPerfilLog = "\\FlashDisk\\RenraRex2017\\Log\\";
					else
						sPerfilLog = ".\\Log";
				}
			}
			else
			{
				sPerfilLog = ".\\Log";
			}
			
			if (!Directory.Exists(sPerfilLog)) Directory.CreateDirectory(sPerfilLog); 
			// For ring 2 the name is "Anel2_" followed by the yyyyMMdd stamp of today and ".Log",
			// so each ring gets a new file each day.
			String sNameFile = sPerfilLog + "\\" + "Anel" + iIDAnel.ToString() + "_" + string.Format("{0:yyyyMMdd}", DateTime.Now) + ".Log"; 
			// AddLog calls this only while swLog is null, so a new day's file is opened when
			// checaLog runs again, as setObjetos does.
			if (sLogOld != sNameFile) 
			{ 
			  if (swLog != null) swLog.Close(); 
			  // An existing file of the same day is appended to instead of overwritten.
			  if (File.Exists(sNameFile)) 
				 swLog = new System.IO.StreamWriter(sNameFile, true, Encoding.Default); 
			  else 
				 swLog = new System.IO.StreamWriter(sNameFile, false, Encoding.Default); 
			   // Each line is flushed at once, so the log is complete up to the last call even if
			   // the process stops.
			   swLog.AutoFlush = true; 
			} 
			sLogOld = sNameFile; 
			} 
			catch (Exception ex) 
			{ 
			   sErro = "Erro (checaLog): " + ex.Message; 
			   if (OnErro != null) OnErro(sErro, this.iIDAnel); 
			} 
		 } 
		 
		 /// <summary>
		 /// Prefixes the line with HH:mm:ss; empty lines and lines starting with "#" are not
		 /// written.
		 /// </summary>
		 public void AddLog(string Line) 
		 { 
			if (swLog == null) checaLog(); 
			try 
			{ 
			   string LineAux = String.Format("{0:HH:mm:ss}", DateTime.Now) + " : " + Line; 
			   if ((Line != "") && (Line.Substring(0, 1) != "#")) 
			   swLog.WriteLine(LineAux); 
			} 
			catch (Exception ex) 
			{ 
				 // Once sErro mentions a thread, further write failures are not reported again.
				 if (sErro == null || sErro.ToLower().IndexOf("thread") == -1)
				 {
					sErro = "Erro ( AddLog): " + ex.Message; 
					if (OnErro != null) OnErro(sErro, this.iIDAnel); 
				 }
			} 
		 } 
		 
		 /// <summary>
		 /// Messages containing "thread" in any case are dropped: they are not counted, logged or
		 /// raised.
		 /// </summary>
		 public void setErro(String sErro, String sSource) 
		 { 
				if (sErro.ToLower().IndexOf("thread") ==-1)
				{
					 this.iErroCountInterno++; 
					 sErro = "Erro (" + sSource + "): " + sErro;
					 // Example: the first three counted errors leave bErro false; the fourth sets
					 // it and runs the stop path, as does every error after it.
					 bErro = this.iErroCountInterno > 3; 
					 this.AddLog(sErro); 
					 if (OnErro != null) OnErro(sErro, this.iIDAnel); 
					 try 
					 { 
						if (bErro) 
						{ 
							 OnErro("Parando Anel", this.iIDAnel); 
							 // Only a single-ring setup raises OnGpIO here.
							 if ((iAneis == 1) && (OnGpIO != null)) OnGpIO(this.iAneis, true);
							 if (threadPrincipal1 != null) setFalha(1); 
							 if (threadPrincipal2 != null) setFalha(2); 
							 if (threadPrincipal3 != null) setFalha(3); 
							 if (threadPrincipal4 != null) setFalha(4); 
						} 
					 } 
					 catch  
					 { 
					 } 
				}
		 } 
		 
		 // Carrega o BindingSource 
		 public bool updatBds(ref BindingSource binds, String sXML) 
		 { 
			// Returns false without reporting when the file is missing; read errors go through
			// setErro and also return false.
			try { 
			   if (File.Exists(sXML)) 
			   { 
					lock(LockXml) 
					{ 
						 DataSet dset = new DataSet(); 
						 // The old source is disposed before reading, so a failed read leaves the
						 // ref on a new, empty BindingSource.
						 if (binds != null) binds.Dispose(); 
						 binds = new BindingSource(); 
						 dset.ReadXml(sXML); 
						 binds.DataSource = dset; 
						 // The source is bound to the first table of the file; a file with no
						 // table throws and returns false.
						 binds.DataMember = dset.Tables[0].TableName; 
					} 
				  return true; 
			  } 
			  else 
			  return false; 
			} 
			catch (Exception ex) 
			{ 
			  setErro(ex.Message, "updatBds"); 
			  return false; 
			} 
		 } 
		 
		 //Procedimento ----------------------------------------------------------------------- 
		 bool updatBds(ref BindingSource binds1, ref BindingSource binds2, ref BindingSource binds3, ref BindingSource binds4, String sXML) 
		 { 
				// Reads the file four times so each engine gets its own DataSet; sorting or
				// filtering one source leaves the others as they are.
				try { 
					 if (File.Exists(sXML)) 
					 { 
						DataSet dset1 = new DataSet(); 
						DataSet dset2 = new DataSet(); 
						DataSet dset3 = new DataSet(); 
						DataSet dset4 = new DataSet();
						dset1.ReadXml(sXML); 
						dset2.ReadXml(sXML); 
						dset3.ReadXml(sXML); 
						dset4.ReadXml(sXML); 
						// Old sources are disposed only after all four reads, then replaced through
						// ref, so a failed read leaves the caller's fields on live sources.
						if (binds1 != null) binds1.Dispose(); 
						if (binds2 != null) binds2.Dispose(); 
						if (binds3 != null) binds3.Dispose(); 
						if (binds4 != null) binds4.Dispose(); 
						binds1 = new BindingSource(); 
						binds2 = new BindingSource(); 
						binds3 = new BindingSource(); 
						binds4 = new BindingSource(); 
						binds1.DataSource = dset1; 
						binds1.DataMember = dset1.Tables[0].TableName; 
						binds2.DataSource = dset2; 
						binds2.DataMember = dset2.Tables[0].TableName; 
						binds3.DataSource = dset3; 
						binds3.DataMember = dset3.Tables[0].TableName; 
						binds4.DataSource = dset4; 
						binds4.DataMember = dset4.Tables[0].TableName; 
						return true; 
					 } 
					 else 
						return false; 
			  } 
			  catch (Exception ex) 
			  { 
					 setErro(ex.Message, "updatBds"); 
					 return false; 
			  } 
		 } 

		 /// <summary>
		 /// Rewinds the stream so it can be read even after earlier use, and closes it once the
		 /// read succeeds.
		 /// </summary>
		 bool updatBds(ref BindingSource binds, ref FileStream stm) 
		 { 
				try { 
					 if (stm != null) 
					 { 
						//sets the stream possition to 0 
						stm.Position = 0; 
						DataSet dset = new DataSet(); 
						if (binds != null) binds.Dispose(); 
						binds = new BindingSource(); 
						dset.ReadXml(stm); 
						binds.DataSource = dset; 
						binds.DataMember = dset.Tables[0].TableName;
						stm.Close(); 
						return true; 
					 } 
					 else 
						 return false; 
				} 
				catch (Exception ex) 
				{ 
					 setErro(ex.Message, "updatBds"); 
					 return false; 
				} 
		 } 
		 
		/// <summary>
		/// Fills the same sixteen sources on this engine and up to three others, stopping at the
		/// first file that fails; sources loaded before that point keep their new contents.
		/// </summary>
		public bool carregaBDS2(ref ClsRotinaSemaV02 cmd2, ref ClsRotinaSemaV02 cmd3, ref ClsRotinaSemaV02 cmd4) 
		{ 
			   bool bRetorno = false; 
			   sErro = null; 
			   bool t2 = false; 
			   bool t3 = false; 
			   bool t4 = false; 
			   try
			   { 
					// On the device the hard-disk XML folder is used only if it exists, else the
					// per-controller relative folder.
					string sPerfilXml = ".\\Xml\\" + sNomeControlador + "\\";
					if (bWCE)
					{
						if (Directory.Exists("\\Hard Disk\\RenraRex2017\\Xml")) 
							sPerfilXml = "\\Hard Disk\\RenraRex2017\\Xml\\"; 
					}

					 
				   // A null engine is replaced by this one; all four refs then point at this
				   // engine's field, and the last assigned source, built from the fourth DataSet,
				   // is the one kept.
				   if (cmd2 == null) { cmd2 = this; t2 = true;} 
				   if (cmd3 == null) { cmd3 = this; t3 = true;} 
				   if (cmd4 == null) { cmd4 = this; t4 = true;} 
				   
				   // Groups are loaded first because iGrupos is counted from them once every file
				   // has been read.
				   if (updatBds(ref bdsGrupos, ref cmd2.bdsGrupos, ref cmd3.bdsGrupos, ref cmd4.bdsGrupos, sPerfilXml + "PPSelGruposPG.xml")) 
				   { 
					if (updatBds(ref bdsEstagios, ref cmd2.bdsEstagios, ref cmd3.bdsEstagios, ref cmd4.bdsEstagios, sPerfilXml + "PPSelEstagiosPG.xml")) 
					{ 
					if (updatBds(ref bdsEstagiosGrupos, ref cmd2.bdsEstagiosGrupos, ref cmd3.bdsEstagiosGrupos, 
						ref cmd4.bdsEstagiosGrupos,sPerfilXml + "PPSelEstagioGruposPG.xml")) 
					{ 
						if (updatBds(ref bdsEventos, ref cmd2.bdsEventos, ref cmd3.bdsEventos, ref cmd4.bdsEventos , sPerfilXml + "PPSelEventosPG.xml")) 
						{ 
							// Events are ordered by start time, then by code.
							bdsEventos.Sort = "HorInicio, CodEvento"; 
							if (updatBds(ref bdsPlanosPG, ref cmd2.bdsPlanosPG, ref cmd3.bdsPlanosPG, ref cmd4.bdsPlanosPG, sPerfilXml +  "PPSelPlanosPG.xml")) 
							{ 
							if (updatBds(ref bdsPlanoGrupos, ref cmd2.bdsPlanoGrupos, ref cmd3.bdsPlanoGrupos, ref cmd4.bdsPlanoGrupos, 
								 sPerfilXml + "PPSelPlanoGruposPG.xml")) 
							{ 
								if (updatBds(ref bdsPlanoEstagios, ref cmd2.bdsPlanoEstagios, ref cmd3.bdsPlanoEstagios, ref cmd4.bdsPlanoEstagios, sPerfilXml + "PPSelPlanoEstagioPG.xml")) 
								{ 
									// Both plan-stage sources read the same file; each gets its
									// own sort by ring, plan and sequence number.
									bdsPlanoEstagios.Sort = "IDAnel, IDPlano, NumSeq"; 
									if (updatBds(ref bdsPlanoEstagiosF, ref cmd2.bdsPlanoEstagiosF, ref cmd3.bdsPlanoEstagiosF, ref cmd4.bdsPlanoEstagiosF, sPerfilXml + "PPSelPlanoEstagioPG.xml")) 
									{ 
										bdsPlanoEstagiosF.Sort = "IDAnel, IDPlano, NumSeq"; 
										if (updatBds(ref bdsEntreVerdesVT1, ref cmd2.bdsEntreVerdesVT1, ref cmd3.bdsEntreVerdesVT1, ref cmd4.bdsEntreVerdesVT1, 
											 sPerfilXml + "PPSelEntreVerdesVT1PG.xml")) 
										{ 
										if (updatBds(ref bdsEntreVerdesVT2, ref cmd2.bdsEntreVerdesVT2, ref cmd3.bdsEntreVerdesVT2, 
											ref cmd4.bdsEntreVerdesVT2, sPerfilXml + "PPSelEntreVerdesVT2PG.xml")) 
										{ 
											if (updatBds(ref bdsEntreVerdesPT1, ref cmd2.bdsEntreVerdesPT1, ref cmd3.bdsEntreVerdesPT1, ref cmd4.bdsEntreVerdesPT1, 
												 sPerfilXml + "PPSelEntreVerdesPT1PG.xml")) 
											{ 
												if (updatBds(ref bdsEntreVerdesPT2, 
													 ref cmd2.bdsEntreVerdesPT2, ref cmd3.bdsEntreVerdesPT2, ref cmd4.bdsEntreVerdesPT2, 
													 sPerfilXml + "PPSelEntreVerdesPT2PG.xml")) 
												{ 
												if (updatBds(ref bdsConflitoVerde,  
													 ref cmd2.bdsConflitoVerde, ref cmd3.bdsConflitoVerde, ref cmd4.bdsConflitoVerde, sPerfilXml + "PPSelConflitoVerdePG.xml" )) 
												{ 
													if (updatBds(ref bdsEstaAlternativo, ref cmd2.bdsEstaAlternativo, ref cmd3.bdsEstaAlternativo, ref cmd4.bdsEstaAlternativo, sPerfilXml + "PPSelEstaAlternativoPG.xml")) 
													{ 
													if (updatBds(ref bdsDetetores, ref cmd2.bdsDetetores, ref cmd3.bdsDetetores, ref cmd4.bdsDetetores, sPerfilXml + "PPSelDetetoresPG.xml")) 
													{ 
														if (updatBds(ref bdsAtrasoGrupos, ref cmd2.bdsAtrasoGrupos, ref cmd3.bdsAtrasoGrupos, ref cmd4.bdsAtrasoGrupos, sPerfilXml + "PPSelAtrasoGruposPG.xml")) 
														{ 
															// Counts every group row of the file, not only those
															// of this ring, since no filter is set yet.
															iGrupos = this.bdsGrupos.Count; 
															cmd2.iGrupos = cmd2.bdsGrupos.Count; 
															cmd3.iGrupos = cmd3.bdsGrupos.Count; 
															cmd4.iGrupos = cmd4.bdsGrupos.Count; 
															bRetorno = true; 
														} 
													} 
													} 
												} 
												} 
											} 
										} 
										} 
									} 
								} 
							} 
							} 
						} 
					} 
					} 
				} 
			   } 
			  catch (Exception ex) 
			  { 
					 setErro(ex.Message, "carregaBDS2"); 
			  } 
			   
			  // Restores the caller's null arguments so they do not keep pointing at this engine.
			  if (t2) cmd2 = null; 
			  if (t3) cmd3 = null; 
			  if (t4) cmd4 = null; 
			  
			  return bRetorno; 
		} 

		/// <summary>
		/// Loads the sources of this engine only, in the same order and with the same
		/// stop-at-first-failure rule as the four-engine overload.
		/// </summary>
		public bool carregaBDS2() 
		{ 
			   bool bRetorno = false; 
			   sErro = null; 
			  
			   try 
			   { 

					String sPerfilXml = ".\\Xml\\" + sNomeControlador + "\\"; 
					// Unlike the four-engine overload, the device path is taken without checking
					// that the folder exists.
					if (bWCE) sPerfilXml = "\\Hard Disk\\RenraRex2017\\Xml\\"; 

			   if (updatBds(ref bdsGrupos, sPerfilXml + "PPSelGruposPG.xml")) 
				{ 
				 if (updatBds(ref bdsEstagios, sPerfilXml + "PPSelEstagiosPG.xml")) 
				 { 
				  if (updatBds(ref bdsEstagiosGrupos, 
						  sPerfilXml + "PPSelEstagioGruposPG.xml")) 
				  { 
				   if (updatBds(ref bdsEventos, sPerfilXml + "PPSelEventosPG.xml")) 
				   { 
					bdsEventos.Sort = "HorInicio, CodEvento"; 
					if (updatBds(ref bdsPlanosPG, sPerfilXml + "PPSelPlanosPG.xml")) 
					{ 
					 if (updatBds(ref bdsPlanoGrupos, 
						   sPerfilXml + "PPSelPlanoGruposPG.xml")) 
					 { 
					  if (updatBds(ref bdsPlanoEstagios, sPerfilXml + "PPSelPlanoEstagioPG.xml")) 
					  { 
					   bdsPlanoEstagios.Sort = "IDAnel, IDPlano, NumSeq"; 
					   if (updatBds(ref bdsPlanoEstagiosF, sPerfilXml + "PPSelPlanoEstagioPG.xml")) 
					   { 
						bdsPlanoEstagiosF.Sort = "IDAnel, IDPlano, NumSeq"; 
						if (updatBds(ref bdsEntreVerdesVT1, 
							 sPerfilXml + "PPSelEntreVerdesVT1PG.xml")) 
						{ 
						 if (updatBds(ref bdsEntreVerdesVT2, 
							 sPerfilXml + "PPSelEntreVerdesVT2PG.xml")) 
						 { 
						  if (updatBds(ref bdsEntreVerdesPT1, 
							  sPerfilXml + "PPSelEntreVerdesPT1PG.xml")) 
						  { 
						   if (updatBds(ref bdsEntreVerdesPT2, 
							   sPerfilXml + "PPSelEntreVerdesPT2PG.xml")) 
						   { 
						    if (updatBds(ref bdsConflitoVerde, 
								sPerfilXml + "PPSelConflitoVerdePG.xml" )) 
						    { 
							 if (updatBds(ref bdsEstaAlternativo, 
								sPerfilXml + "PPSelEstaAlternativoPG.xml")) 
							 { 
							  if (updatBds(ref bdsDetetores, sPerfilXml + "PPSelDetetoresPG.xml")) 
							  { 
							   if (updatBds(ref bdsAtrasoGrupos, sPerfilXml + "PPSelAtrasoGruposPG.xml")) 
							   { 
								iGrupos = this.bdsGrupos.Count; 
								bRetorno = true; 
							   } 
							  } 
							 } 
							} 
						   } 
						  } 
						 } 
						} 
					   } 
					  } 
					 } 
					} 
				   } 
				  } 
				 } 
				} 
			   } 
			  catch (Exception ex) 
			  { 
				 setErro(ex.Message, "carregaBDS2"); 
			  } 
			   return bRetorno; 
		} 

		private string getsValor(ref BindingSource bds, String sCampo) 
		{ 
			String sRetorno; 
			// Reads the current row; a source with no current row leaves a null view and the next
			// line throws to the caller's catch.
			DataRowView myDRV = (DataRowView)bds.Current; 
			sRetorno = myDRV[sCampo].ToString(); 
			myDRV = null; 
			return sRetorno; 
		} 
		/// <summary>
		/// An empty value becomes 0, e.g. "" gives 0 and "12" gives 12; text outside the Int16
		/// range or not numeric throws to the caller.
		/// </summary>
		private int getiValor(ref BindingSource bds, String sCampo) 
		{ 
			int iRetorno = 0; 
			String sValor = ""; 
			DataRowView myDRV = (DataRowView)bds.Current; 
			sValor = myDRV[sCampo].ToString(); 
			if (sValor == "") sValor = "0"; 
			myDRV = null; 
			iRetorno = Convert.ToInt16(sValor); 
			return iRetorno; 
		} 
		//Procedimento ------------------------------------------------------------------------ 
		private void limpaSDN() 
		{ 
		  // Resets iSegundoVM, iTempoVM and iTempoVMOld to -1 on every group control.
		  UGFocal myGF; 
		  for (int x = 0; x < myGrupos.Count; x++) 
		  { 
			 myGF = ((UGFocal)myGrupos[x]); 
			 myGF.iSegundoVM = -1; 
			 myGF.iTempoVM = -1; 
			 myGF.iTempoVMOld = -1; 
		  } 
		} 
		//Procedimento ------------------------------------------------------------------------ 
		private void setGrupoTipo(int iNAnel) 
		{ 
			// Copies type, blinking flag and TVS from each group row of the ring onto the control
			// with the matching name, and marks it active.
			try 
			{ 
				string sGrupo = ""; 
				string sControle = ""; 
				string sDomTipo = ""; 
				int iTVS = 1; 
				bdsGrupos.MoveFirst(); 
				UGFocal myGF; 
				string bPiscante = "false"; 
				// For ring 1 the filter is "IDAnel = 'AN01'"; only ring numbers 1 to 9 give this
				// two-digit form.
				bdsGrupos.Filter = "IDAnel = 'AN0" + iNAnel.ToString() + "'"; 
				for (int i = 0; i < bdsGrupos.Count; i++) 
				{ 
					sGrupo = getsValor(ref bdsGrupos, "IDComponente"); 
					// An IDComponente whose characters at index 2 and 3 are "05" maps to the
					// control named "ugG05".
					sGrupo = "ugG" + sGrupo.Substring(2, 2); 
					sDomTipo = getsValor(ref bdsGrupos, "DomTipo"); 
					bPiscante = getsValor(ref bdsGrupos, "DomPiscante");
					iTVS = getiValor(ref bdsGrupos, "TVS"); 
					for (int x = 0; x < this.myGrupos.Count; x++) 
					{ 
						myGF = ((UGFocal)myGrupos[x]);
						sControle = myGF.Name;
						if (sControle == sGrupo) 
						{ 
							// Any type containing "GV" sets bGrupoF; setEstagioGrupos later
							// compares the type for an exact "GV".
							myGF.bGrupoF = sDomTipo.Contains("GV"); 
							// Every value other than "false", in any case and including empty,
							// turns blinking on.
							myGF.bDomPiscante = bPiscante.ToLower() != "false";
							myGF.iVDSeguranca = iTVS; 
							myGF.bAtivo = true;
							myGrupos[x] = myGF;
						} 
					} 
					bdsGrupos.MoveNext(); 
				} 
			} 
			catch (Exception ex) 
			{ 
				setErro(ex.Message, "setGrupoTipo"); 
			} 
			// Runs after the catch too, so the source is left on its first row even when a row
			// failed.
			bdsGrupos.MoveFirst(); 
		} 

		/// <summary>
		/// Returns the control whose Name is "ugG" plus the ID from index 2 on, and its safety
		/// value through iTVS; on no match it returns null and leaves iTVS unchanged.
		/// </summary>
		private UGFocal getEstGrupo(string sIDGrupo, ref int iTVS) 
		{ 
		  UGFocal myGrupoF = null; 
		  string sCompara; 
		  sIDGrupo = "ugG" + sIDGrupo.Substring(2); 
		  try 
		  { 
			  for (int x = 0; x < myGrupos.Count; x++) 
			  { 
				  sCompara = ((UGFocal)myGrupos[x]).Name; 
				  if (sCompara == sIDGrupo) 
				  { 
					  iTVS = ((UGFocal)myGrupos[x]).iVDSeguranca; 
					  myGrupoF = (UGFocal)myGrupos[x]; 
					  break; 
				  } 
			  } 
		  } 
		  catch (Exception ex) 
		  { 
				setErro(ex.Message, "getEstGrupo"); 
		  } 
		  return myGrupoF; 
		} 

			//Procedimento ------------------------------------------------------------------------ 
			private void setEstagioGrupos(int iNAnel) 
			{ 
				// Builds one EstagioGruposF entry per stage-group row of the ring, and stores the
				// matching control at the same index in CorGrupoF.
				try 
				{ 
					EstagioGruposF myEst = new EstagioGruposF(); 
					bdsEstagios.MoveFirst(); 

					string sEstagio = ""; 
					int iTMPE = 0; 
					int iAnel = 0; 
					string sAnel = ""; 
					int iTVS = 0; 
					string sGrupo = ""; 

					bdsEstagiosGrupos.Filter = "IDAnel = 'AN0" + iNAnel.ToString() + "'"; 
					// Both arrays are sized to the filtered row count so index i matches row i.
					Array.Resize(ref myEstagios, bdsEstagiosGrupos.Count); 
					Array.Resize(ref CorGrupoF, bdsEstagiosGrupos.Count); 

					for (int i = 0; i < bdsEstagiosGrupos.Count; i++) 
					{ 
						sEstagio = getsValor(ref bdsEstagiosGrupos, "IDEstagio"); 
						sGrupo = getsValor(ref bdsEstagiosGrupos, "IDComponente"); 
						sAnel = getsValor(ref bdsEstagiosGrupos, "IDAnel");
						// Characters 2 and 3 of the ring ID give its number, e.g. "AN01" gives 1.
						iAnel = Convert.ToInt16(sAnel.Substring(2,2)); 
						iTMPE = getiValor(ref bdsEstagiosGrupos, "TMPE"); 
						myEst.bGrupoV = (getsValor(ref bdsEstagiosGrupos, "DomTipo") == "GV"); 
						myEst.Anel = iAnel; 
						myEst.IDGrupo = sGrupo; 
						myEst.IDEstagio = sEstagio; 
						myEst.iTMPE = iTMPE; 
						// Needs setGrupoTipo to have run, since iVDSeguranca is read from the
						// control; a row with no matching control throws on the next line and ends
						// the loop in the catch.
						CorGrupoF[i] = getEstGrupo(sGrupo, ref iTVS); 
						CorGrupoF[i].bGrupoF = myEst.bGrupoV; 
						myEst.iTVS = iTVS; 
						myEst.iTVDesc = 0; 
						myEst.iTVDescMax = 0; 
						myEst.iTVTotalDesconto = 0; 
						// Entries start not OK; setGrupoDesativado lights amber on groups whose
						// entry is still not OK.
						myEst.bOK = false; 
						this.myEstagios[i] = myEst; 

						bdsEstagiosGrupos.MoveNext(); 
					} 
				} 
				catch (Exception ex) 
				{ 
					setErro(ex.Message, "setEstagioGrupos"); 
				} 
			} 

		//Procedimento ------------------------------------------------------------------------ 
		public void setObjetos(int iNAnel) 
		{ 
			// The log is checked and the ring panel shown first; groups are typed before stages so
			// the stage entries pick up each group's safety value.
			try 
			{ 
				checaLog(); 
				// myAnel must be assigned before this call, or the catch reports the error and
				// skips both setup steps.
				this.myAnel.Visible = true; 
				for (int i = 0; i < myGrupos.Count; i++) 
				{ 
					((Control)myGrupos[i]).Visible = bExibeGrupo;
				} 
				setGrupoTipo(iNAnel); 
				setEstagioGrupos(iNAnel); 
			} 
			catch (Exception ex) 
			{ 
				setErro(ex.Message, "setObjetos"); 
			} 
		} 
		#region Sobrecarga 

		//Procedimento ------------------------------------------------------------------------ 
		private void IniAmarelo() 
		{ 
			// Clears blinking-failure mode, lights flashing-type groups with AmareloTracejado2 and
			// the rest with solid amber, then calls setTempoVDLigado with an empty ID and zero.
			for (int i = 0; i < myGrupos.Count; i++) 
			{ 
				((UGFocal)myGrupos[i]).bModoPiscanteFalha = false; 
				if (((UGFocal)myGrupos[i]).bGrupoF) 
							((UGFocal)myGrupos[i]).LED(UGFocal.StructLed.AmareloTracejado2, 0); 
					else 
							((UGFocal)myGrupos[i]).LED(UGFocal.StructLed.AmareloSolido, 0); 
			} 
			setTempoVDLigado("", 0); 
		} 

		//Procedimento ------------------------------------------------------------------------ 
		private void setTudoVermelho() 
		{ 
			// Besides solid red, clears amber blinking and zeroes the four on/off counts of every
			// group.
			for (int i = 0; i < myGrupos.Count; i++) 
			{ 
				((UGFocal)myGrupos[i]).bModoPiscanteFalha = false; 
				((UGFocal)myGrupos[i]).LED(UGFocal.StructLed.VermelhoSolido, 0); 
				((UGFocal)myGrupos[i]).bAMPiscante = false; 
				((UGFocal)myGrupos[i]).iAmareloApagado = 0; 
				((UGFocal)myGrupos[i]).iVermApagado = 0; 
				((UGFocal)myGrupos[i]).iAmareloLigado = 0; 
				((UGFocal)myGrupos[i]).iVermLigado = 0; 
			} 
			setTempoVDLigado("", 0); 
		} 


		//Procedimento ------------------------------------------------------------------------ 
		private void setGrupoDesativado(string sPlanoL) 
		{ 
			// For each stage-group entry, groups sharing its sIDGrupo go solid amber when the
			// entry is not OK; otherwise those with status "000" go red, or amber under plans PN99
			// and PN98.
			try 
			{ 
				int iCG = 0; 
				for (int x = 0; x < myEstagios.Length; x++) 
				{ 
					string sThis = myEstagios[x].IDGrupo; 
					// The group ID must be numeric from index 2 on; a non-numeric one throws and
					// ends the pass in the catch.
					int iIndex = Convert.ToInt16(sThis.Substring(2)); 
					iCG = iIndex -1; 
					if (!myEstagios[x].bOK) 
					{ 
						for (int y = 0; y < myGrupos.Count; y++) 
						{ 
							if (((UGFocal)myGrupos[y]).sIDGrupo == sThis) 
								((UGFocal)myGrupos[y]).LED(UGFocal.StructLed.AmareloSolido, 0); 
						} 
					} 
					else 
					{ 
						for (int y = 0; y < myGrupos.Count; y++) 
						{ 
							if (((UGFocal)myGrupos[y]).sIDGrupo == sThis) 
							{ 
								if (((UGFocal)myGrupos[y]).sStatus == "000")  
								{ 
									if ((sPlanoL != "PN99") && (sPlanoL != "PN98")) 
										((UGFocal)myGrupos[y]).LED(UGFocal.StructLed.VermelhoSolido, 0); 
									else 
										((UGFocal)myGrupos[y]).LED(UGFocal.StructLed.AmareloSolido, 0); 
								} 
							}
						} 
					} 
				} 
			} 
			catch (Exception ex) 
			{ 
				setErro(ex.Message, "setGrupoDesativado"); 
			} 
		} 
		#endregion 
	} 
} 
