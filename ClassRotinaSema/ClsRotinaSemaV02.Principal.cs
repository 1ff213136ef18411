/*
 * RunPrincipal drives one ring's timing loop until bSair is set or bErro stops it. It waits for
 * bLiberado and runs a start sequence, then loads a plan from checaPlanoNovo or from the forced
 * plan sIDPlanoF. It walks the plan's rows in bdsPlanoEstagios one stage per pass. For each stage
 * it takes the timed seconds from the row according to the mode in sDomModoPlano, resolves
 * skippable stages and forbidden transitions, and runs the transition ticks and then the stage
 * ticks, raising OnEstagio, OnETV, OnVerde and OnCiclo as it goes. Demand flags, priority strings,
 * offset-adjustment flags, bNaoTrocaPlano and bQuebraLoop are class fields that other members also
 * touch. They are read and cleared here on every stage and tick. At each cycle end it checks the
 * measured cycle length, the forced-plan window and the position against iCicloP and leaves the
 * stage loop to reload whenever one of them disagrees.
 */
using System;
using System.Linq;
using GrupoFocal.Class;
using System.Windows.Forms;
using System.Threading;

namespace ClassRotinaSema
{
    public partial class ClsRotinaSemaV02
    {
        
    #region Principal
        /// <summary>
        /// oNAnel selects the ring this loop drives and is copied into oAnel. Every row filter is
        /// built as 'AN0' followed by that number, so ring 2 reads rows whose IDAnel is 'AN02'. The
        /// closing block maps only the values 1 to 4 onto thread fields.
        /// </summary>
        private void RunPrincipal(int oNAnel)
        {
            // Tick length in milliseconds. When iDiv is 1 each tick instead waits for the
            // wall-clock second to roll over. For any other iDiv a tick sleeps iPeriodo / iDiv, so
            // iDiv 2 gives 500 ms ticks and iDiv 4 gives 250 ms.
            const int iPeriodo = 1000;  //milisec
            // sPlano and sIDPlano both start at PN00, so the stage loop's condition that they are
            // equal holds on first entry. The first plan load replaces sIDPlano with the plan that
            // will actually run.
            string sPlano = "PN00";
            sDomModoPlano = "";
            sIDPlano = "PN00";
            // Empty origin and destination stages mean no stage has been shown yet. When
            // sEstagioDes is still empty at the origin/destination step, that stage is both origin
            // and destination and runEstagioVermelho is called for it first.
            sEstagioOrg = "";
            sEstagioDes = "";

            // These counters are declared at method scope, so they survive from one plan load to
            // the next. iIndiceEstagio is the row the bdsPlanoEstagios cursor is expected to be
            // on. It is compared with iQtdEstagios to detect the end of a cycle and is reset at
            // the cycle wrap, in the skip path's wrap-around, and through the ref argument of
            // checaTransicoesProibidas.
            int iTabela = 0, iIndiceEstagio = 0, iQtdEstagios = 1;
            // Remembers the stage whose timed part ran last. The TVS check uses it to tell that a
            // skippable stage is the same stage as the one just run, and then weighs the previous
            // time together with the current one.
            string sEstAnterior = "";
            int oAnel = oNAnel; 
            bool bDispensavel = false;
            bool bVerifica = false, bSaltouEstagio = false;
            string sValorChk = "", sEstagioAlter = "", sVariavelEstagio = "", sProxEstagio = "";
            string sHoraPlano = System.DateTime.Now.ToLongTimeString();
            int iTotalSeg = 0;
            // True on entry, so the first outer pass runs the start sequence. The non-timed branch
            // sets it again when it sees a new plan, which makes the next outer pass repeat the
            // start sequence before loading that plan.
            bool bTrocaPlano = true;
            // sec1 and sec2 are shared by every wait-for-next-second loop in this method. Each
            // such loop stores the current second in both, then sleeps until the two differ.
            int sec1 = 0;
            int sec2 = 0;
            // iCicloP is the plan's cycle length in seconds, read from the NumCiclo column. Zero
            // means no timed plan has been loaded yet.
            iCicloP = 0;
            // Set when a stage is skipped because no demand listed it. The next plan load then
            // clears demand flags G1 to G4 and GL1 to GL4, unless a priority demand has just been
            // served.
            bool bAlteradoPrioridade = false;
            // Set only after a priority demand is served under plan PN97. It stops the flag
            // clearing at the top of the next plan load once and is then cleared.
            bool bprioA = false;
            // True after the start sequence. While set, the next coordinated plan load computes
            // its first transition from the plan's last row to its first row instead of from the
            // stage actually shown. It is cleared once the first stage is handled.
            bool bEV = false;
            long iContaTempoCiclo = 0;
            // True only for the first coordinated plan load of this method. It is passed to
            // definePosicaoAtual and cleared right after that call.
            bool bprimeiroCicloPlano = true;
            // True while a plan is being loaded and false once a timed mode starts its stages.
            // After the stage loop ends it decides whether a plan without rows gets all-red or
            // blink/off.
            bool bExecutandoEntreverde = false;
            // Set by the skip path that keeps the origin stage running. It suppresses
            // setEstagioZero for that origin after the transition ticks and is cleared right
            // after.
            bool bSaltarEV = false;
            // bErro is a class field. Clearing it here means a new run of this method starts
            // without a fault; any break taken with bErro set ends in setFalha.
            bErro = false;
            bool bSemCorrecao = false;
            // Counts stages whose timed seconds had to be raised to their TVS. It is not reset
            // within this method, so the count spans plan loads. A third shortfall calls setErro
            // with the category TempoTVS.
            int iErroTVS = 0;
            // First TMPE overrun only cuts the green short and sets this flag. A second overrun
            // while it is set raises bErro and calls setFalha. Plan changes and reloads clear it.
            bool bAbortouVerde = false;
            // Stages passed over in the current cycle. They are handed to
            // getTotalVerdesAposDispensavel, and the list is cleared when the cycle wraps.
            System.Collections.ArrayList aProxEstagio = new System.Collections.ArrayList();
            // Ticks spent so far in the current cycle across TVS correction, transition and green
            // loops. It is reset when the cycle wraps and feeds the cycle-closing arithmetic.
            int iSegCiclo = 0;
            // Set when the skip loop passes a following skippable stage while bBuscaEV is on. With
            // any demand pending and the TVS met, the green loop then ends early.
            bool bSaltouDispensavel = false;
            // True only for two-row plans in TFIS or ATUA mode. False for every other plan shape
            // and mode.
            bool bBuscaEV = false;
            // Seconds an ATCO or ATMC cycle is estimated to fall short before its last stage. This
            // amount is added to the last stage's time and then zeroed.
            int iTempoFaltaCiclo = 0;
            bool bAjusteUltimoEstagio;
            // iContaMargem counts the ticks actually run by fixed ATMC stages, meaning not
            // skippable, with an empty DomEstagioAlter and no adjustment running.
            int iContaMargem = 0;
            string sAlterATMC = "";
            string sSeqAtual = "";
            // iMargemAtuado sums the configured TempoVD of those same fixed ATMC stages. A stage
            // marked V receives TempoVD + iMargemAtuado - iContaMargem, and then both counters
            // reset.
            int iMargemAtuado = 0;
            try
            {
                #region Trava Principal
                // One pass of this loop is one plan load, including the stage loop it contains.
                // bSair is tested only here, so a running stage loop finishes before the thread
                // notices it.
                while (!bSair)
                {
                    dHAnel = System.DateTime.Now;
                    checaLog();
                    // All work happens only while bStart is false. Otherwise the pass just sleeps
                    // 100 ms.
                    if (!bStart)
                    {
                        bPronto = true;
                        
                        // A pending reload of the programming base is done before the plan starts.
                        // If carregaBDS2 fails, the code logs, sets bErro and breaks, which ends
                        // this method through setFalha.
                        if (bCarregaBDS)
                        {
                            if (!carregaBDS2())
                            {
                                AddLog("Erro atualização programação");
                                bErro = true;
                                break;
                            }
                            AddLog("Atualizada Base de Programação");
                            bCarregaBDS = false;
                        }
                        else
                            AddLog("Atualizada Base Liberada...");
                        
                        #region Start
                        // Start sequence, run once on entry and again after a non-timed plan hands
                        // over to a new plan.
                        if (bTrocaPlano)
                        {
                            // Polls every 10 ms and only ends when bLiberado becomes true.
                            while (!bLiberado)
                            {
                                Thread.Sleep(10);
                            }
                            // IniAmarelo is called before the second-boundary wait, so the start
                            // sequence's first step begins on a fresh second.
                            IniAmarelo();
                            // Waits for the clock's second to change. Entering at 12:00:05.300
                            // returns at about 12:00:06.000.
                            sec1 = System.DateTime.Now.Second;
                            sec2 = sec1;

                            while (sec2 == sec1)
                            {
                                Thread.Sleep(10);
                                sec2 = System.DateTime.Now.Second;
                            }
                            // bTrocaPlano is cleared so later passes skip the start sequence.
                            // bGPIO is raised for the start.
                            bTrocaPlano = false;
                            bStartAm = true;
                            bGPIO = true;

                            // The GPIO event is raised only for ring 1.
                            if ((oAnel == 1) && OnGpIO != null)
                                OnGpIO(oAnel, bGPIO);
                            
                            // bStartAm was set just above, so this block runs whenever the start
                            // sequence runs.
                            if (bStartAm)
                            {
                                if (OnErro != null)
                                    OnErro("Sequência de Start: " + oAnel.ToString(), oAnel);
                                AddLog("Executando Start: 5s Amarelo Piscante");
                                // The first setStart call uses iStartAm and the second uses
                                // iStartVm. The log texts name 5 s and 3 s, but the actual
                                // durations are whatever those fields hold.
                                setStart(false, iStartAm);
                                dHAnel = System.DateTime.Now;
                                AddLog("Executando Start: 3s Vermelho Limpeza");
                                setStart(true, iStartVm);
                                // Marks that the next coordinated plan load should take its first
                                // transition from the plan's last row to its first row.
                                bEV = true;
                                resetAmareloGrupos();
                                bStartAm = false;
                            }
                            // dHAnel is restamped after the start sequence, since setStart can
                            // block for seconds.
                            dHAnel = System.DateTime.Now;
                        }
                        #endregion

                        // Locals for one plan load. iTempo is the timed seconds of the current
                        // stage. iTotalTempoVD keeps the previous stage's seconds. iIncrementoVD
                        // and iTempoMaxVD are the step and ceiling for demand extensions.
                        iCicloP = 0;
                        sPlano = sIDPlano;
                        int iTempo = 0, iTotalTempoVD = 0, iIncrementoVD = 0, iTempoMaxVD = 0;
                        // Counts every tick of the current cycle. It is reported through OnCiclo
                        // and iOnCiclo when the cycle wraps, then reset.
                        int iTotalSegAux = 0;

                        sPlano = sIDPlano;
                        // True forces the plan and row setup at the top of the stage loop. Timed
                        // modes clear it after setup. A forbidden transition sets it again at the
                        // cycle end so the cycle is re-aligned.
                        bool bCarregaPlano = true;
                        iTotalSeg = 0;

                        // iAjustePorCiclo is what the discount or increase setup returns per
                        // cycle. iTempoEV is the transition from the stage actually shown to the
                        // plan's first stage. iTempoEV1 is the planned transition from the last
                        // row to the first.
                        int iAjustePorCiclo = 0, iTempoEV = 0, iTempoEV1 = 0;

                        // bAcionamentoSalto gates the per-cycle re-check of discount and increase.
                        // bCalculaAjusteProximo and bCalculaAjusteOrigem record that an increase
                        // or discount was applied, which lets a cycle of the wrong length pass
                        // without a restart.
                        bool bAcionamentoSalto = false;
                        bool bCalculaAjusteProximo = false, bCalculaAjusteOrigem = false;
                        bool bTransicaoProibida = false;
                        sec1 = 0;
                        sec2 = 0;
                        // A plan load reports the value 999 through OnCiclo and iOnCiclo.
                        // Completed cycles report their tick count, and non-timed modes report 0.
                        if (OnCiclo != null)
                            OnCiclo(999, oAnel, System.DateTime.Now.ToLongTimeString());
                        iTempoFaltaCiclo = 0;
                        iOnCiclo = 999;
                        // Reset per load. Anything that sets bQuebraLoop ends the stage loop after
                        // the current stage, so the outer loop reloads a plan.
                        bQuebraLoop = false;
                        // Makes setAPAG_PISC run only once per load in the non-timed branch.
                        bool bPiscaAtivo = false;
                        // Start time of the cycle, used for the cycle-length checks. It is
                        // restamped whenever the row index is back at 0.
                        dIniCiclo = System.DateTime.Now;
                        #region Ajuste no Primeiro Ciclo do Plano Novo ou Preso
                        // When the previous load skipped a stage for lack of demand and no
                        // priority demand was just served, all G1 to G4 and GL1 to GL4 demands are
                        // dropped so a new plan starts without stale requests.
                        if (bAlteradoPrioridade && !bprioA)
                        {
                            bDemandaG1 = false;
                            bDemandaG2 = false;
                            bDemandaG3 = false;
                            bDemandaG4 = false;
                            bDemandaGL1 = false;
                            bDemandaGL2 = false;
                            bDemandaGL3 = false;
                            bDemandaGL4 = false;
                            bAlteradoPrioridade = false;
                        }
                        // bprioA protects the reset above only once.
                        if (bprioA)
                            bprioA = false;
                        
                        _ = dFimForcaPlano;
                        _ = dIniForcaPlano;
                        // The forced window is open only when now lies strictly between
                        // dIniForcaPlano and dFimForcaPlano. sPlanoForcado mirrors this as ON or
                        // OFF for other code.
                        bNaoTrocaPlano = (dIniForcaPlano < DateTime.Now && dFimForcaPlano > DateTime.Now);

                        if (bNaoTrocaPlano)
                            sPlanoForcado = "ON";
                        else
                            sPlanoForcado = "OFF";
                        #endregion
                        // A new load starts a new cycle count and an empty list of passed stages.
                        iSegCiclo = 0;
                        aProxEstagio.Clear();
                        aProxEstagio.Clear();
                        #region Declarando Função
                        // bAlteraTVD is set when a two-row plan skips its second stage. The first
                        // stage of the next cycle then gets iEvReservado extra seconds.
                        bool bAlteraTVD = false;
                        bool bDvazio = false;
                        // sUltimoEstagio is the second stage of a two-row plan.
                        // sUltimoEstagioCiclo is the last stage of longer plans and stays empty
                        // for two-row plans, so cycle closing never matches them.
                        string sUltimoEstagio = "";
                        string sUltimoEstagioCiclo = "";
                        int iEvReservado = 0;
                        // Filled by setEntreverdes through its ref argument. When true, the
                        // transition ticks pass the destination stage to runEstagioCor.
                        bool bimpEntreverde = false;
                        #endregion

                        // GPIO goes high and the cycle is marked unstable at every load. Only a
                        // cycle of exactly iCicloP seconds lowers it again on ring 1.
                        bGPIO = true;
                        bCicloEstavel = false;
                        bGPIO = true;
                        bCicloEstavel = false;
                        if ((oAnel == 1) && OnGpIO != null)
                            OnGpIO(oAnel, bGPIO);

                        // Counts TVS corrections of the origin stage in this load. More than two
                        // stop the ring with setErro.
                        int iContaFaltaTVS = 0;
                        iTempoFaltaCiclo = 0;
                        bAjusteUltimoEstagio = false;
                        // For ATCO and ATMC: the transition and timed seconds run since the last
                        // skip. getTotalVerdesAposDispensavel uses them as elapsed time when a
                        // stage is skipped.
                        int iSomaEntreverde = 0;
                        int iSomaVerde = 0;

                        #region Loop Principal
                        // One pass runs one stage: setup if needed, transition ticks, timed ticks,
                        // then moving the cursor. It continues while nothing has set bQuebraLoop
                        // and sPlano still equals sIDPlano, so changing sIDPlano also ends it.
                        while (!bQuebraLoop && (sPlano == sIDPlano))
                        {
                            dHAnel = System.DateTime.Now;
                            #region Controle do Estágio
                            // Being at row 0 means a cycle begins, so the cycle clock and the
                            // ATCO/ATMC elapsed sums restart.
                            if (iIndiceEstagio == 0)
                            {
                                dIniCiclo = System.DateTime.Now;
                                iSomaEntreverde = 0;
                                iSomaVerde = 0;
                            }
                            #endregion

                            #region Pegar informações para execução do Loop principal
                            // Plan setup: choose the plan and mode, prepare the groups, and for
                            // timed modes position the plan against the clock.
                            if (bCarregaPlano)
                            {
                                // limpaSDN is called whenever bSDN is set at a plan load or after
                                // a slow tick.
                                if (bSDN)
                                    limpaSDN();
                                bGPIO = true;
                                bCicloEstavel = false;
                                bExecutandoEntreverde = true;
                                // GL1 to GL4 demands are cleared at every plan setup unless a
                                // priority was just served. Because bprioA is already cleared at
                                // the top of the load, this normally clears them.
                                if (!bprioA)
                                {
                                    bDemandaGL1 = false;
                                    bDemandaGL2 = false;
                                    bDemandaGL3 = false;
                                    bDemandaGL4 = false;
                                }
                                if (bprioA)
                                    bprioA = false;
                                // The normal path asks checaPlanoNovo for the plan. The forced
                                // path runs only while the forced window is open and sIDPlanoF is
                                // not null.
                                if (!bNaoTrocaPlano || sIDPlanoF == null)
                                {
                                    // Keeps the plan being left. When a priority demand is active,
                                    // alternative stage times are read from this plan.
                                    sIDPlanoEstPrioritario = sIDPlano;
                                    // checaPlanoNovo returns the plan id and writes the mode into
                                    // sDomModoPlano through ref. An empty id or mode stops the
                                    // ring below.
                                    sIDPlano = checaPlanoNovo(oAnel, ref sDomModoPlano, false);
                                    // bPlanoAtmc is true exactly when the mode string is ATMC.
                                    bPlanoAtmc = sDomModoPlano == "ATMC";
                                    if (OnPlano != null)
                                        OnPlano(sIDPlano + "/" + iOnCiclo.ToString(), oAnel);
                                }
                                else
                                {
                                    // The forced plan's mode is read from bdsPlanosPG. For ring 2
                                    // and an sIDPlanoF of PN12 the filter reads IDAnel = 'AN02'
                                    // and IDPlano = 'PN12'.
                                    bdsPlanosPG.Filter = "IDAnel = 'AN0" + oAnel.ToString() + "' and IDPlano = '" + sIDPlanoF + "'";
                                    sDomModoPlano = getsValor(ref bdsPlanosPG, "DomModo");
                                    bPlanoAtmc = sDomModoPlano == "ATMC";

                                    AddLog("Plano Forçado Ativo: " + sIDPlanoF);
                                    sIDPlanoEstPrioritario = sIDPlano;
                                    sIDPlano = sIDPlanoF;
                                    try
                                    {
                                        // The event lookup filters on IDAnel 'AN01' whatever oAnel
                                        // is. Rows with a non-null DatEvento are preferred. If
                                        // there are none, or the filter throws, every event of the
                                        // forced plan is used.
                                        bdsEventos.Filter = "IDAnel = 'AN01' and IDPlano = '" + sIDPlanoF + "' and DatEvento not is null";
                                        if (bdsEventos.Count == 0)
                                            bdsEventos.Filter = "IDAnel = 'AN01' and IDPlano = '" + sIDPlanoF + "'";
                                    }
                                    catch
                                    {
                                        bdsEventos.Filter = "IDAnel = 'AN01' and IDPlano = '" + sIDPlanoF + "'";
                                    }
                                    // The first matching event's HorInicio becomes
                                    // sHoraPlanoAtual. The filter is then removed so other readers
                                    // see the whole table.
                                    bdsEventos.MoveFirst();
                                    if (bdsEventos.Count > 0)
                                        sHoraPlanoAtual = getsValor(ref bdsEventos, "HorInicio");
                                    bdsEventos.Filter = null;
                                }

                                // Without a plan id or mode the ring cannot run. Both messages are
                                // combined when both are missing, then the code sets bErro and
                                // breaks, ending in setFalha.
                                if ((sIDPlano == "") || (sDomModoPlano == ""))
                                {
                                    sErro = "";
                                    if (sIDPlano == "")
                                        sErro = "Erro Localização Plano...";
                                    if (sDomModoPlano == "")
                                        sErro += "Erro Localização Modo Plano...";

                                    AddLog(sErro);
                                    if (OnErro != null)
                                        OnErro(sErro, iIDAnel);
                                    bErro = true;
                                    break;
                                }
                                AddLog("Plano para Execução: " + sIDPlano + "/" + sDomModoPlano);
                                sPlano = sIDPlano;

                                // iTabela identifies the group table prepared for this plan and is
                                // passed to every transition lookup below.
                                iTabela = resetGruposParaPlanos(oAnel, sIDPlano);

                                setGrupoDesativado(sIDPlano);

                                // Only these five timed modes read stage rows. Other modes, such
                                // as PISC, fall through to the non-timed branch.
                                if ((sDomModoPlano == "TFCO") || (sDomModoPlano == "TFIS") || (sDomModoPlano == "ATUA") || (sDomModoPlano == "ATCO") || (sDomModoPlano == "ATMC"))
                                {
                                    // Leaves bdsPlanoEstagios filtered to this ring and plan.
                                    // Every later row read in this loop depends on that filter and
                                    // on the cursor position.
                                    bdsPlanoEstagios.Filter = "IDAnel = 'AN0" + oAnel.ToString() + "' and IDPlano = '" + sIDPlano + "'";

                                    bdsPlanoEstagios.MoveFirst();
                                    sUltimoEstagioCiclo = "";
                                    // Two-row plans get special handling. The transition from the
                                    // second stage back to the first is reserved in iEvReservado,
                                    // so it can be added to the first stage when the second is
                                    // skipped.
                                    if (bdsPlanoEstagios.Count == 2)
                                    {
                                        string ultimoEstagioAnt = getsValor(ref bdsPlanoEstagios, "IDEstagio");
                                        bdsPlanoEstagios.MoveNext();
                                        sUltimoEstagio = getsValor(ref bdsPlanoEstagios, "IDEstagio");
                                        bdsPlanoEstagios.MoveFirst();
                                        // The argument order is origin then destination, so this
                                        // is the second row's stage going to the first row's
                                        // stage.
                                        iEvReservado = getUlttEntreverdes(oAnel, iTabela, sUltimoEstagio, ultimoEstagioAnt);
                                        // bBuscaEV is true only for two-row plans in TFIS or ATUA
                                        // mode.
                                        bBuscaEV = sDomModoPlano != "TFCO" && sDomModoPlano != "ATCO" && sDomModoPlano != "ATMC";
                                    }
                                    else
                                    {
                                        // Longer plans record their last stage for cycle closing.
                                        // Reading it needs a MoveLast, and the cursor is put back
                                        // on the first row afterwards.
                                        bdsPlanoEstagios.MoveLast();
                                        sUltimoEstagioCiclo = getsValor(ref bdsPlanoEstagios, "IDEstagio");
                                        bdsPlanoEstagios.MoveFirst();
                                        bBuscaEV = false;
                                    }

                                    #region Inserir EV antes de estagios prioritários
                                    // If the plan's first stage differs from the stage shown last,
                                    // the change goes through checaTransicoesProibidas.
                                    bDispensouPrioritariaLigado = false;
                                    string sEstAux = getsValor(ref bdsPlanoEstagios, "IDEstagio");
                                    if (sEstAux != sEstagioDes)
                                    {
                                        // An empty result means no permitted path exists, which
                                        // stops the ring. A different stage returned while a
                                        // priority demand is on marks the priority as dispensed.
                                        string sRetorno = checaTransicoesProibidas(sEstagioDes, sEstAux, ref iIndiceEstagio, oAnel.ToString(), bDemandaPrioritariaLigado);

                                        if (sRetorno != "")
                                            bDispensouPrioritariaLigado = sRetorno != sEstAux && bDemandaPrioritariaLigado;
                                        else
                                        {
                                            AddLog("Erro: Estagio Alternativo!");
                                            bErro = true;
                                            break;
                                        }
                                    }
                                    #endregion

                                    // Coordinated modes align their cycle to the clock here. The
                                    // other timed modes start without positioning.
                                    if ((sDomModoPlano == "TFCO") || (sDomModoPlano == "ATCO") || (sDomModoPlano == "ATMC"))
                                    {
                                        iQtdEstagios = bdsPlanoEstagios.Count;
                                        if (bdsPlanoEstagios.Count == 0)
                                        {
                                            AddLog("Programação Inexistente: " + sIDPlano);
                                            bErro = true;
                                            break;
                                        }
                                        // NumCiclo is read from the first row and treated as the
                                        // cycle length for the whole plan.
                                        iCicloP = getiValor(ref bdsPlanoEstagios, "NumCiclo");
                                        // Right after start, the transition assumed is the plan's
                                        // own last-to-first transition.
                                        if (bEV)
                                        {
                                            bAcionamentoSalto = false;

                                            bdsPlanoEstagios.MoveLast();
                                            sEstagioOrg = getsValor(ref bdsPlanoEstagios, "IDEstagio");
                                            bdsPlanoEstagios.MoveFirst();
                                            sEstagioDes = getsValor(ref bdsPlanoEstagios, "IDEstagio");
                                            sSeqAtual = getsValor(ref bdsPlanoEstagios, "NumSeq");
                                            iTempoEV = getUlttEntreverdes(oAnel, iTabela, sEstagioOrg, sEstagioDes);
                                        }
                                        else
                                        {
                                            bAcionamentoSalto = false;
                                            // Otherwise iTempoEV1 is the planned last-to-first
                                            // transition and iTempoEV is the transition from the
                                            // stage actually showing to the first stage. The two
                                            // are equal when that stage is the last row.
                                            string sEstagioAnt = sEstagioDes;
                                            bdsPlanoEstagios.MoveLast();
                                            string inicio = getsValor(ref bdsPlanoEstagios, "IDEstagio");
                                            bdsPlanoEstagios.MoveFirst();
                                            string fim = getsValor(ref bdsPlanoEstagios, "IDEstagio");
                                            iTempoEV1 = getUlttEntreverdes(oAnel, iTabela, inicio, fim);
                                            if (sEstagioAnt != fim)
                                                iTempoEV = getUlttEntreverdes(oAnel, iTabela, sEstagioAnt, fim);
                                            else
                                                iTempoEV = iTempoEV1;

                                            //Se estagio destino for igual ao estagio inicial do ciclo, nao add mais um EV no inicio do ciclo
                                            bAcionamentoSalto = iTempoEV != iTempoEV1;
                                        }

                                        // bLogFull gates the detailed log lines throughout this
                                        // method.
                                        if (bLogFull)
                                            AddLog("Verificando Posição Atual: ");
                                        bool bSoma = false;
                                        // Stamps the time before positioning. The seconds
                                        // definePosicaoAtual itself takes are then folded into the
                                        // correction.
                                        DateTime DataPosicao = DateTime.Now;
                                        iTotalSeg = 0;
                                        // definePosicaoAtual returns the seconds of misalignment,
                                        // and bSoma chooses the direction. When bSoma is false
                                        // the cycle is shortened (discount); when it is true it is
                                        // lengthened (increase). Zero seconds means the plan
                                        // starts in step.
                                        iTotalSeg = definePosicaoAtual(oAnel, ref bSoma, iTempoEV, bprimeiroCicloPlano, iTabela, iTempoEV1, (sDomModoPlano == "TFCO") || (sDomModoPlano == "ATCO") || (sDomModoPlano == "ATMC"));
                                        
                                        // Recomputed after positioning: true only when the planned
                                        // transition is positive and differs from the one actually
                                        // needed. A planned 5 s against an actual 4 s gives true.
                                        // A planned 0 gives false.
                                        bAcionamentoSalto = iTempoEV1 != iTempoEV && iTempoEV1 > 0;

                                        // Later loads of coordinated plans pass false to
                                        // definePosicaoAtual.
                                        bprimeiroCicloPlano = false;
                                        // Discount path. The seconds spent positioning are added,
                                        // so 12 s of misalignment and a 1.4 s call become 13.
                                        // setEstagioDescontoVD then spreads that over cycles and
                                        // returns the per-cycle amount.
                                        if (!bSoma && iTotalSeg > 0)
                                        {
                                            iTempoFaltaCiclo = 0;
                                            iTotalSeg = iTotalSeg + (int)DateTime.Now.Subtract(DataPosicao).TotalSeconds;

                                            AddLog("Inicio Plano: " + sIDPlano + ", tempo de retardo necessário: " + iTotalSeg.ToString() + " seg");
                                            AddLog("EntreVerde: " + iTempoEV.ToString());
                                            iAjustePorCiclo = setEstagioDescontoVD(oAnel, sIDPlano, iTotalSeg);

                                            // bDescontandoTempo makes later stages use the
                                            // adjusted time functions. It also suspends
                                            // demand-driven skipping, cycle closing and the
                                            // cycle-length restarts until checaTempoDesconto
                                            // reports it finished.
                                            bDescontandoTempo = true;
                                            bCalculaAjusteOrigem = true;
                                            AddLog("Descontros por Ciclo: " + iAjustePorCiclo.ToString());
                                        }
                                        else
                                            if (bSoma && iTotalSeg > 0)
                                            {
                                                // Increase path. Elapsed seconds are subtracted and
                                                // a negative result is made positive, so 1 s needed
                                                // with 2 s elapsed gives 1.
                                                iTempoFaltaCiclo = 0;
                                                iTotalSeg = iTotalSeg - (int)DateTime.Now.Subtract(DataPosicao).TotalSeconds;
                                                if (iTotalSeg < 0)
                                                    iTotalSeg = iTotalSeg * -1;
                                                // Outside the start sequence the transition into the
                                                // first stage is counted as part of the increase. 20
                                                // s with a 4 s transition gives 16. A value smaller
                                                // than the transition, such as 3 with 4, is kept.
                                                if (!bEV)
                                                {
                                                    if (iTotalSeg >= iTempoEV)
                                                        iTotalSeg = iTotalSeg - iTempoEV;
                                                }

                                                AddLog("Inicio Plano : " + sIDPlano + ", tempo de acrescimo necessário: " + iTotalSeg.ToString() + " seg");
                                                AddLog("EntreVerde: " + iTempoEV.ToString());
                                                // setEstagioAcrescimoVD spreads the increase over
                                                // cycles and returns the per-cycle amount.
                                                iAjustePorCiclo = setEstagioAcrescimoVD(oAnel, sIDPlano, iTotalSeg);

                                                Thread.Sleep(10);

                                                bAcrescentandoTempo = true;
                                                bCalculaAjusteProximo = true;

                                                AddLog("Acrescimo por Ciclo: " + iAjustePorCiclo.ToString());
                                            }
                                            else
                                            {
                                                // In step: the offset flags are cleared so normal
                                                // timing, demand skipping and cycle closing apply.
                                                iTotalSeg = 0;
                                                bDescontandoTempo = false;
                                                bCalculaAjusteOrigem = false;
                                                bAcrescentandoTempo = false;
                                                bCalculaAjusteProximo = false;
                                                AddLog("Inicio Plano Normal: " + sIDPlano + " - " + iAjustePorCiclo.ToString());
                                            }
                                    }
                                    // Timed modes are set up once per load. The
                                    // forbidden-transition rule at cycle end can request another
                                    // setup.
                                    bCarregaPlano = false;
                                }
                                // A non-timed mode other than PISC keeps this true, so every pass
                                // asks for the plan again. PISC is loaded once and then polled at
                                // the end of each tick.
                                if (bCarregaPlano)
                                    bCarregaPlano = sDomModoPlano != "PISC";
                            }
                            #endregion

                            #region Cálculos dos segundos de Verde e EV
                            // Timed branch. Each pass runs one stage row.
                            if ((sDomModoPlano == "TFCO") || (sDomModoPlano == "TFIS") || (sDomModoPlano == "ATUA") || (sDomModoPlano == "ATCO") || (sDomModoPlano == "ATMC"))
                            {
                                //Limpa amarelo piscante
                                sAmareloPisc = "OFF";
                                bExecutandoEntreverde = false;
                                #region Modo Fixo Atuado
                                // Row count and cycle length are re-read every stage. If the rows
                                // vanish, the ring stops.
                                iQtdEstagios = bdsPlanoEstagios.Count;
                                if (bdsPlanoEstagios.Count == 0)
                                {
                                    AddLog("Programação Inexistente: " + sIDPlano);
                                    bErro = true;
                                    break;
                                }
                                iCicloP = getiValor(ref bdsPlanoEstagios, "NumCiclo");
                                #region interface
                                // Only ATUA, TFIS and ATMC publish their mode tag and sCicloP
                                // here. TFCO and ATCO rely on the report made at plan selection.
                                if (sDomModoPlano == "ATUA")
                                {
                                    if (OnPlano != null)
                                        OnPlano(sIDPlano + "/ATUA", oAnel);
                                    sCicloP = iCicloP.ToString();
                                }
                                if (sDomModoPlano == "TFIS")
                                {
                                    if (OnPlano != null)
                                        OnPlano(sIDPlano + "/TFIS", oAnel);
                                    sCicloP = iCicloP.ToString();
                                }
                                if (sDomModoPlano == "ATMC")
                                {
                                    if (OnPlano != null)
                                        OnPlano(sIDPlano + "/ATMC", oAnel);
                                    sCicloP = iCicloP.ToString();
                                }
                                #endregion

                                #region Ajuste do primeiro estágio do ciclo
                                // TFCO and TFIS run the row's TempoVD as a fixed time.
                                if (sDomModoPlano != "ATUA" && sDomModoPlano != "ATCO" && sDomModoPlano != "ATMC")
                                {
                                    iTempo = getiValor(ref bdsPlanoEstagios, "TempoVD");
                                    if (iIndiceEstagio == 0)
                                    {
                                        // In a two-row plan whose second stage was skipped last
                                        // cycle, the first stage absorbs the reserved transition.
                                        // TempoVD 30 with iEvReservado 4 runs 34 s.
                                        if (bAlteraTVD && bdsPlanoEstagios.Count == 2)
                                        {
                                            bAlteraTVD = false;
                                            iTempo = iTempo + iEvReservado;
                                            if (bLogFull)
                                                AddLog("Adiciona verde: " + iEvReservado.ToString() + " ao primeiro estagio do ciclo, estagio anterior sem ultimo entreverde");
                                        }
                                    }
                                }
                                else
                                {
                                    // ATUA on any row, or ATCO and ATMC before their last row,
                                    // take actuated times. With no GLFalha flag set they use min,
                                    // increment and max. With any GLFalha flag set the stage is
                                    // pinned to TempoVD with TempoVD as its ceiling.
                                    if (sDomModoPlano == "ATUA" || ((sDomModoPlano == "ATCO" || sDomModoPlano == "ATMC") && iIndiceEstagio < iQtdEstagios - 1))
                                    {
                                        if (!bDemandaGLFalha1 &&
                                            !bDemandaGLFalha2 &&
                                            !bDemandaGLFalha3 &&
                                            !bDemandaGLFalha4 &&
                                            !bDemandaGLFalha5 &&
                                            !bDemandaGLFalha6 &&
                                            !bDemandaGLFalha7 &&
                                            !bDemandaGLFalha8)
                                        {
                                            // While an offset adjustment runs in ATCO or ATMC, the
                                            // base is TempoVD and both increment and ceiling are
                                            // read from TempoMaxVD.
                                            if ((sDomModoPlano == "ATCO" || sDomModoPlano == "ATMC") && (bDescontandoTempo || bAcrescentandoTempo))
                                            {
                                                iTempo = getiValor(ref bdsPlanoEstagios, "TempoVD");
                                                iIncrementoVD = getiValor(ref bdsPlanoEstagios, "TempoMaxVD");
                                                iTempoMaxVD = getiValor(ref bdsPlanoEstagios, "TempoMaxVD");
                                            }
                                            else
                                            {
                                                iTempo = getiValor(ref bdsPlanoEstagios, "TempoMinVD");
                                                iIncrementoVD = getiValor(ref bdsPlanoEstagios, "TempoIncVD");
                                                iTempoMaxVD = getiValor(ref bdsPlanoEstagios, "TempoMaxVD");
                                            }
                                        }
                                        else
                                        {
                                            iTempo = getiValor(ref bdsPlanoEstagios, "TempoVD");
                                            iIncrementoVD = getiValor(ref bdsPlanoEstagios, "TempoIncVD");
                                            iTempoMaxVD = getiValor(ref bdsPlanoEstagios, "TempoVD");
                                        }
                                    }
                                    else if ((sDomModoPlano == "ATCO" || sDomModoPlano == "ATMC") && iIndiceEstagio == iQtdEstagios - 1)
                                    {
                                        if (!bDescontandoTempo && !bAcrescentandoTempo)
                                        {
                                            iTempoMaxVD = getiValor(ref bdsPlanoEstagios, "TempoVD");
                                            iTempo = getiValor(ref bdsPlanoEstagios, "TempoVD");
                                            if (iTempoMaxVD > iTempo)
                                                iTempo = iTempoMaxVD;
                                            iTempo = iTempo + iTempoFaltaCiclo;
                                            // Records that the last stage absorbed a shortfall.
                                            // The shortfall is then zeroed so it is applied once.
                                            bAjusteUltimoEstagio = iTempoFaltaCiclo > 0;
                                            iTempoFaltaCiclo = 0;
                                            iIncrementoVD = iTempo;
                                            iTempoMaxVD = iTempo;
                                        }
                                        else
                                        {
                                            // During an offset adjustment the last row keeps its
                                            // configured TempoVD, TempoIncVD and TempoMaxVD.
                                            iTempo = getiValor(ref bdsPlanoEstagios, "TempoVD");
                                            iIncrementoVD = getiValor(ref bdsPlanoEstagios, "TempoIncVD");
                                            iTempoMaxVD = getiValor(ref bdsPlanoEstagios, "TempoMaxVD");
                                        }
                                    }
                                }
                                #endregion

                                #region Verificação DUE DATE atuado ou dispensavel
                                // sEstagioPlano is the row's own stage. Demand lists are matched
                                // against it even after the destination is replaced by an
                                // alternative.
                                string sEstagioPlano = getsValor(ref bdsPlanoEstagios, "IDEstagio");

                                sValorChk = getsValor(ref bdsPlanoEstagios, "DomDispensavel");
                                // Any DomDispensavel other than false, after trim and
                                // lower-casing, counts as skippable, including an empty value.
                                bDispensavel = (sValorChk.Trim().ToLower() != "false");
                                bool bDispensavelCfg = (sValorChk.Trim().ToLower() != "false");

                                // Without an offset adjustment, a skippable stage stays skippable
                                // only while no active demand lists it. Contains is a substring
                                // test against each priority string.
                                if (!bDescontandoTempo && !bAcrescentandoTempo)
                                {
                                    if (bDispensavel)
                                        bDispensavel = (!bDemandaG1 || !(sEstagioPrioB1.Contains(sEstagioPlano)));
                                    if (bDispensavel)
                                        bDispensavel = (!bDemandaG2 || !(sEstagioPrioB2.Contains(sEstagioPlano)));
                                    if (bDispensavel)
                                        bDispensavel = (!bDemandaG3 || !(sEstagioPrioB3.Contains(sEstagioPlano)));
                                    if (bDispensavel)
                                        bDispensavel = (!bDemandaG4 || !(sEstagioPrioB4.Contains(sEstagioPlano)));
                                    if (bDispensavel)
                                        bDispensavel = (!bDemandaGL1 || !(sEstagioPrioL1.Contains(sEstagioPlano)));
                                    if (bDispensavel)
                                        bDispensavel = (!bDemandaGL2 || !(sEstagioPrioL2.Contains(sEstagioPlano)));
                                    if (bDispensavel)
                                        bDispensavel = (!bDemandaGL3 || !(sEstagioPrioL3.Contains(sEstagioPlano)));
                                    if (bDispensavel)
                                        bDispensavel = (!bDemandaGL4 || !(sEstagioPrioL4.Contains(sEstagioPlano)));
                                    if (bDispensavel)
                                        bDispensavel = (!bDemandaGL5 || !(sEstagioPrioL5.Contains(sEstagioPlano)));
                                    if (bDispensavel)
                                        bDispensavel = (!bDemandaGL6 || !(sEstagioPrioL6.Contains(sEstagioPlano)));
                                    if (bDispensavel)
                                        bDispensavel = (!bDemandaGL7 || !(sEstagioPrioL7.Contains(sEstagioPlano)));
                                    if (bDispensavel)
                                        bDispensavel = (!bDemandaGL8 || !(sEstagioPrioL8.Contains(sEstagioPlano)));
                                }
                                else
                                {
                                    // Here an adjustment is running, so the result is false and
                                    // every stage runs its time.
                                    bDispensavel = !bDescontandoTempo && !bAcrescentandoTempo;
                                }
                                // The start transition applies only to the first stage handled.
                                bEV = false;
                                // A skip done for lack of demand is remembered, so demands naming
                                // this stage are cleared after the transition and the next load
                                // resets the rest.
                                if (bDispensavel)
                                {
                                    bAlteradoPrioridade = true;
                                }
                                else
                                {
                                    // A configured-skippable stage that runs because of demand
                                    // serves those demands. Each demand listing it is cleared
                                    // along with its list.
                                    if (bDispensavelCfg)
                                    {
                                        if (bDemandaG1 && sEstagioPrioB1.Contains(sEstagioPlano))
                                        {
                                            bDemandaG1 = false;
                                            sEstagioPrioB1 = "";
                                            bSaltouDispensavel = false;
                                        }
                                        if (bDemandaG2 && sEstagioPrioB2.Contains(sEstagioPlano))
                                        {
                                            bDemandaG2 = false;
                                            sEstagioPrioB2 = "";
                                            bSaltouDispensavel = false;
                                        }
                                        if (bDemandaG3 && sEstagioPrioB3.Contains(sEstagioPlano))
                                        {
                                            bDemandaG3 = false;
                                            sEstagioPrioB3 = "";
                                            bSaltouDispensavel = false;
                                        }
                                        if (bDemandaG4 && sEstagioPrioB4.Contains(sEstagioPlano))
                                        {
                                            bDemandaG4 = false;
                                            sEstagioPrioB4 = "";
                                            bSaltouDispensavel = false;
                                        }
                                        if (bDemandaGL1 && sEstagioPrioL1.Contains(sEstagioPlano))
                                        {
                                            bDemandaGL1 = false;
                                            sEstagioPrioL1 = "";
                                            bSaltouDispensavel = false;
                                        }
                                        if (bDemandaGL2 && sEstagioPrioL2.Contains(sEstagioPlano))
                                        {
                                            bDemandaGL2 = false;
                                            sEstagioPrioL2 = "";
                                            bSaltouDispensavel = false;
                                        }
                                        if (bDemandaGL3 && sEstagioPrioL3.Contains(sEstagioPlano))
                                        {
                                            bDemandaGL3 = false;
                                            sEstagioPrioL3 = "";
                                            bSaltouDispensavel = false;
                                        }
                                        if (bDemandaGL4 && sEstagioPrioL4.Contains(sEstagioPlano))
                                        {
                                            bDemandaGL4 = false;
                                            sEstagioPrioL4 = "";
                                            bSaltouDispensavel = false;
                                        }
                                        if (bDemandaGL5 && sEstagioPrioL5.Contains(sEstagioPlano))
                                        {
                                            bDemandaGL5 = false;
                                            sEstagioPrioL5 = "";
                                            bSaltouDispensavel = false;
                                        }
                                        if (bDemandaGL6 && sEstagioPrioL6.Contains(sEstagioPlano))
                                        {
                                            bDemandaGL6 = false;
                                            sEstagioPrioL6 = "";
                                            bSaltouDispensavel = false;
                                        }
                                        if (bDemandaGL7 && sEstagioPrioL7.Contains(sEstagioPlano))
                                        {
                                            bDemandaGL7 = false;
                                            sEstagioPrioL7 = "";
                                        }
                                        if (bDemandaGL8 && sEstagioPrioL8.Contains(sEstagioPlano))
                                        {
                                            bDemandaGL8 = false;
                                            sEstagioPrioL8 = "";
                                            bSaltouDispensavel = false;
                                        }
                                    }
                                }
                                bVerifica = false;
                                if (bDispensavelCfg)
                                    bVerifica = true;
                                bDispensavelCfg = false;
                                #endregion

                                #region Estágio de origem e destino
                                // The previous destination becomes the origin and the current row
                                // becomes the destination. sSeqAtual follows the row's NumSeq.
                                if (sEstagioDes != "")
                                {
                                    sEstagioOrg = sEstagioDes;
                                    sEstagioDes = getsValor(ref bdsPlanoEstagios, "IDEstagio");
                                    sSeqAtual = getsValor(ref bdsPlanoEstagios, "NumSeq");
                                }
                                else
                                {
                                    // No stage shown yet. The row is both origin and destination
                                    // and is first put to red by runEstagioVermelho.
                                    sEstagioOrg = getsValor(ref bdsPlanoEstagios, "IDEstagio");
                                    sEstagioDes = sEstagioOrg;
                                    sSeqAtual = getsValor(ref bdsPlanoEstagios, "NumSeq");
                                    runEstagioVermelho(oAnel, sEstagioOrg);
                                }
                                #endregion

                                #region Executa EV
                                // setEntreverdes returns the transition plus timed seconds.
                                // Subtracting iTempo later gives the transition tick count.
                                int iTempoInicioPlano = 0;
                                if (bDispensavel)
                                {
                                    // Coordinated modes replace a skipped stage with extra time.
                                    // DomEstagioAlter A keeps the origin running. Any other value
                                    // moves straight to the next row.
                                    if ((sDomModoPlano == "TFCO") || (sDomModoPlano == "ATCO") || (sDomModoPlano == "ATMC"))
                                    {
                                        sEstagioAlter = getsValor(ref bdsPlanoEstagios, "DomEstagioAlter");
                                        if (bLogFull)
                                            AddLog("Estágio dispenspável: (" + sEstagioAlter + ")" + sEstagioDes + " / Alternativo: " + sEstagioAlter);
                                        #region Estágio Dispensável
                                        if (sEstagioAlter == "A")
                                        {
                                            // ATCO and ATMC measure elapsed time from the
                                            // transition and timed sums since the last skip, and
                                            // restart those sums. TFCO uses iSegCiclo.
                                            if (sDomModoPlano == "ATCO" || sDomModoPlano == "ATMC")
                                            {
                                                int iTempoPassou = iSomaEntreverde + iSomaVerde;
                                                iSomaEntreverde = 0;
                                                iSomaVerde = 0;
                                                iTempo = getTotalVerdesAposDispensavel(oAnel, sIDPlano, sEstagioOrg, sEstagioDes, iTempoPassou, sDomModoPlano, aProxEstagio, bDescontandoTempo || bAcrescentandoTempo);
                                            }
                                            else
                                                iTempo = getTotalVerdesAposDispensavel(oAnel, sIDPlano, sEstagioOrg, sEstagioDes, iSegCiclo, sDomModoPlano, aProxEstagio, bDescontandoTempo || bAcrescentandoTempo);
                                            // The skipped stage joins aProxEstagio so later skip
                                            // calculations in this cycle can account for it.
                                            aProxEstagio.Add(sEstagioDes);
                                            // In a two-row plan, skipping the second stage
                                            // reserves its transition for the first stage of the
                                            // next cycle.
                                            bAlteraTVD = bdsPlanoEstagios.Count == 2 && sUltimoEstagio == sEstagioDes;
                                            bDvazio = true;

                                            // Destination is set back to the origin, so
                                            // setEntreverdes extends the origin instead of
                                            // changing stage, and bSaltarEV keeps setEstagioZero
                                            // from cutting it off.
                                            sEstagioDes = sEstagioOrg;
                                            iTempoInicioPlano = setEntreverdes(oAnel, iTempo, iTabela, sEstagioOrg, sEstagioDes, true, bDescontandoTempo || bAcrescentandoTempo, ref bimpEntreverde, sIDPlano);
                                            bSaltarEV = true;
                                        }
                                        else
                                        {
                                            // Non-A skip: the next row's stage becomes the
                                            // destination and receives the computed time.
                                            if (sDomModoPlano == "ATCO" || sDomModoPlano == "ATMC")
                                            {
                                                int iTempoPassou = iSomaEntreverde + iSomaVerde; 
                                                iSomaEntreverde = 0;
                                                iSomaVerde = 0;
                                                iTempo = getTotalVerdesAposDispensavel(oAnel, sIDPlano, sEstagioOrg, sEstagioDes, iTempoPassou, sDomModoPlano, aProxEstagio, bDescontandoTempo || bAcrescentandoTempo);
                                            }
                                            else
                                                iTempo = getTotalVerdesAposDispensavel(oAnel, sIDPlano, sEstagioOrg, sEstagioDes, iSegCiclo, sDomModoPlano, aProxEstagio, bDescontandoTempo || bAcrescentandoTempo);

                                            aProxEstagio.Add(sEstagioDes);

                                            sVariavelEstagio = getsValor(ref bdsPlanoEstagios, "IDEstagio");
                                            // The cursor moves one row. An unchanged IDEstagio
                                            // after MoveNext is treated as the end of the list, so
                                            // the plan wraps to its first row with index 0.
                                            bdsPlanoEstagios.MoveNext();

                                            sProxEstagio = getsValor(ref bdsPlanoEstagios, "IDEstagio");
                                            if (sVariavelEstagio != sProxEstagio)
                                            {
                                                iIndiceEstagio = iIndiceEstagio + 1;
                                                bSaltouEstagio = true;
                                                sEstagioDes = sProxEstagio;
                                                sSeqAtual = getsValor(ref bdsPlanoEstagios, "NumSeq");
                                            }
                                            else
                                            {
                                                bdsPlanoEstagios.MoveFirst();
                                                iIndiceEstagio = 0;
                                                sPlano = sIDPlano;
                                            }
                                            // The destination is re-read from wherever the cursor
                                            // now sits, covering both the advance and the wrap.
                                            sEstagioDes = getsValor(ref bdsPlanoEstagios, "IDEstagio");
                                            sSeqAtual = getsValor(ref bdsPlanoEstagios, "NumSeq");
                                            #region Preemption
                                            int itempoPre = 0;
                                            itempoPre = getiValor(ref bdsPlanoEstagios, "TempoVD");
                                            bDispensouPrioritariaLigado = false;
                                            
                                            // The jump from origin to the new destination is
                                            // checked. A different non-empty stage replaces the
                                            // destination and takes its TempoVD.
                                            string TransicaoProibidaPrio = checaTransicoesProibidas(sEstagioOrg, sEstagioDes, ref iIndiceEstagio, oAnel.ToString(), bDemandaPrioritariaLigado);
                                            if (TransicaoProibidaPrio != "" && TransicaoProibidaPrio != sEstagioDes)
                                            {
                                                // A replacement made while a priority demand is on
                                                // marks that priority as dispensed. This allows the
                                                // green to be cut for it later.
                                                bDispensouPrioritariaLigado = bDemandaPrioritariaLigado;
                                                sEstagioDes = TransicaoProibidaPrio;
                                                sIDPlanoEstPrioritario = sIDPlano;
                                                // The alternative's time is read through the second
                                                // DataSource, so the main cursor over the plan's
                                                // rows is not moved.
                                                if (!bDemandaPrioritariaLigado)
                                                    bdsPlanoEstagiosF.Filter = "IDAnel = 'AN0" + oAnel.ToString() + "' and IDPlano = '" + sIDPlano + "' and IDEstagio = '" + TransicaoProibidaPrio + "'";
                                                else
                                                    bdsPlanoEstagiosF.Filter = "IDAnel = 'AN0" + oAnel.ToString() + "' and IDPlano = '" + sIDPlanoEstPrioritario + "' and IDEstagio = '" + TransicaoProibidaPrio + "'";

                                                iTempo = getiValor(ref bdsPlanoEstagiosF, "TempoVD");
                                                bdsPlanoEstagiosF.Filter = null;

                                                #region EV de preemption
                                                // Transition and time are set from origin to the
                                                // alternative stage.
                                                iTempoInicioPlano = setEntreverdes(oAnel, iTempo, iTabela, sEstagioOrg, sEstagioDes, true, bDescontandoTempo || bAcrescentandoTempo, ref bimpEntreverde, sIDPlano);
                                                #endregion

                                                itempoPre = 0;
                                                itempoPre = getiValor(ref bdsPlanoEstagios, "TempoVD");
                                                if (bLogFull)
                                                    AddLog("Estágio Alternativo: " + sEstagioDes + " Tempo Verde: " + iTempo.ToString() + " seg");
                                                // Any forbidden transition sets bTransicaoProibida.
                                                // A cycle that ends in step then re-runs plan setup
                                                // to realign.
                                                bTransicaoProibida = true;
                                            }
                                            else
                                            {
                                                // The check accepted the destination. The cursor is
                                                // then walked from the first row back to the skipped
                                                // stage, and iIndiceEstagio counts the rows passed,
                                                // so the normal advance after this stage lands on
                                                // the row following it.
                                                if (TransicaoProibidaPrio != "")
                                                {
                                                    if (bLogFull)
                                                        AddLog("Estágio Alternativo: " + sEstagioDes + " Tempo Verde Calculado: " + iTempo.ToString() + " seg");
                                                    bdsPlanoEstagios.MoveFirst();
                                                    iIndiceEstagio = 0;
                                                    while (sVariavelEstagio != getsValor(ref bdsPlanoEstagios, "IDEstagio"))
                                                    {
                                                        iIndiceEstagio = iIndiceEstagio + 1;
                                                        bdsPlanoEstagios.MoveNext();
                                                    }
                                                    // Here the fifth flag passed to setEntreverdes is
                                                    // false, unlike the other calls.
                                                    iTempoInicioPlano = setEntreverdes(oAnel, iTempo, iTabela, sEstagioOrg, sEstagioDes, false, bDescontandoTempo || bAcrescentandoTempo, ref bimpEntreverde, sIDPlano);
                                                }
                                                else
                                                {
                                                    // An empty result from the check has no usable path,
                                                    // so the ring stops.
                                                    AddLog("Erro: Estagio Alternativo (NP)");
                                                    bErro = true;
                                                    break;
                                                }
                                            }
                                            #endregion
                                        }
                                        #endregion
                                    }
                                    else
                                    {
                                        // TFIS and ATUA skip without extra time. iTempo and
                                        // iTempoInicioPlano are 0, so neither the transition nor
                                        // the timed ticks run. Only runEstagioCor refreshes the
                                        // origin.
                                        bAlteradoPrioridade = true;
                                        iTempoInicioPlano = 0;
                                        iTempo = 0;

                                        runEstagioCor(oAnel, sEstagioOrg, "", true, false, bDescontandoTempo, bAcrescentandoTempo);

                                        sEstagioDes = sEstagioOrg;
                                    }
                                }
                                else //estagio nao dispensavel
                                {
                                    // Non-skippable stage: any earlier priority-dispense mark is
                                    // dropped before the transition check.
                                    bDispensouPrioritariaLigado = false;
                                    bDvazio = false;

                                    string sEstagioAlternativo = checaTransicoesProibidas(sEstagioOrg, sEstagioDes, ref iIndiceEstagio, oAnel.ToString(), bDemandaPrioritariaLigado); //Valida Estagios Proibidos

                                    // A different stage means the direct transition is forbidden.
                                    // The alternative is shown with its own TempoVD, from the
                                    // leaving plan while a priority demand is on.
                                    if (sEstagioAlternativo != sEstagioDes)
                                    {
                                        bDispensouPrioritariaLigado = bDemandaPrioritariaLigado;
                                        AddLog("Transição Proibida: " + sEstagioDes + " / Estágio Alternativo: " + sEstagioAlternativo);
                                        sEstagioDes = sEstagioAlternativo;

                                        if (!bDemandaPrioritariaLigado)
                                            bdsPlanoEstagiosF.Filter = "IDAnel = 'AN0" + oAnel.ToString() + "' and IDPlano = '" + sIDPlano + "' and IDEstagio = '" + sEstagioAlternativo + "'";
                                        else
                                            bdsPlanoEstagiosF.Filter = "IDAnel = 'AN0" + oAnel.ToString() + "' and IDPlano = '" + sIDPlanoEstPrioritario + "' and IDEstagio = '" + sEstagioAlternativo + "'";

                                        iTempo = getiValor(ref bdsPlanoEstagiosF, "TempoVD");
                                        bdsPlanoEstagiosF.Filter = null;

                                        sEstagioDes = sEstagioAlternativo;

                                        iTempoInicioPlano = setEntreverdes(oAnel, iTempo, iTabela, sEstagioOrg, sEstagioDes, true,
                                            bDescontandoTempo || bAcrescentandoTempo, ref bimpEntreverde, sIDPlano);

                                        bTransicaoProibida = true;
                                    }
                                    else
                                    {
                                        #region NormalExecuçãodeEstagio
                                        bATMCVariavel = false;
                                        sAlterATMC = "";
                                        // An ATMC row marked V is variable. Its time is rebuilt
                                        // from the margin of the fixed ATMC stages.
                                        if (sDomModoPlano == "ATMC")
                                        {
                                            sAlterATMC = getsValor(ref bdsPlanoEstagios, "DomEstagioAlter");
                                            bATMCVariavel = sAlterATMC == "V";
                                        }
                                        if (sDomModoPlano == "ATMC" && !bDescontandoTempo && !bAcrescentandoTempo)
                                        {
                                            if (bATMCVariavel)
                                            {
                                                iTempo = getiValor(ref bdsPlanoEstagios, "TempoVD");
                                                // Worked case: fixed stages configured 20 s and 15 s
                                                // give a margin of 35, but ran 30 ticks. A V stage
                                                // with TempoVD 10 then gets 10 + 35 - 30 = 15 s.
                                                iTempo = iMargemAtuado + iTempo - iContaMargem;
                                                iMargemAtuado = 0;
                                                iContaMargem = 0;
                                            }
                                        }

                                        iTempoInicioPlano = setEntreverdes(oAnel, iTempo, iTabela, sEstagioOrg, sEstagioDes, true, bDescontandoTempo || bAcrescentandoTempo, ref bimpEntreverde, sIDPlano);
                                        #endregion
                                    }
                                }
                                #endregion

                                #region confirmação de tempo executado
                                // After a skip made for lack of demand, any demand that names this
                                // row's stage is treated as handled.
                                if (bAlteradoPrioridade)
                                {
                                    if (bDemandaG1 && sEstagioPrioB1.Contains(sEstagioPlano))
                                    {
                                        bDemandaG1 = false;
                                        sEstagioPrioB1 = "";
                                    }
                                    if (bDemandaG2 && sEstagioPrioB2.Contains(sEstagioPlano))
                                    {
                                        bDemandaG2 = false;
                                        sEstagioPrioB2 = "";
                                    }
                                    if (bDemandaG3 && sEstagioPrioB3.Contains(sEstagioPlano))
                                    {
                                        bDemandaG3 = false;
                                        sEstagioPrioB3 = "";
                                    }
                                    if (bDemandaG4 && sEstagioPrioB4.Contains(sEstagioPlano))
                                    {
                                        bDemandaG4 = false;
                                        sEstagioPrioB4 = "";
                                    }
                                    if (bDemandaGL1 && sEstagioPrioL1.Contains(sEstagioPlano))
                                    {
                                        bDemandaGL1 = false;
                                        sEstagioPrioL1 = "";
                                    }
                                    if (bDemandaGL2 && sEstagioPrioL2.Contains(sEstagioPlano))
                                    {
                                        bDemandaGL2 = false;
                                        sEstagioPrioL2 = "";
                                    }
                                    if (bDemandaGL3 && sEstagioPrioL3.Contains(sEstagioPlano))
                                    {
                                        bDemandaGL3 = false;
                                        sEstagioPrioL3 = "";
                                    }
                                    if (bDemandaGL4 && sEstagioPrioL4.Contains(sEstagioPlano))
                                    {
                                        bDemandaGL4 = false;
                                        sEstagioPrioL4 = "";
                                    }
                                    if (bDemandaGL5 && sEstagioPrioL5.Contains(sEstagioPlano))
                                    {
                                        bDemandaGL5 = false;
                                        sEstagioPrioL5 = "";
                                    }
                                    if (bDemandaGL6 && sEstagioPrioL6.Contains(sEstagioPlano))
                                    {
                                        bDemandaGL6 = false;
                                        sEstagioPrioL6 = "";
                                    }
                                    if (bDemandaGL7 && sEstagioPrioL7.Contains(sEstagioPlano))
                                    {
                                        bDemandaGL7 = false;
                                        sEstagioPrioL7 = "";
                                    }
                                    if (bDemandaGL8 && sEstagioPrioL8.Contains(sEstagioPlano))
                                    {
                                        bDemandaGL8 = false;
                                        sEstagioPrioL8 = "";
                                    }
                                    bAlteradoPrioridade = false;
                                }
                                #endregion

                                // bPedFalse1 reflects G1 to G4 and bPedFalse2 reflects GL1 to GL4.
                                // GL5 to GL8 are not included in these reports.
                                bool bPedFalse1, bPedFalse2;
                                bPedFalse1 = bDemandaG1 || bDemandaG2 || bDemandaG3 || bDemandaG4;
                                bPedFalse2 = bDemandaGL1 || bDemandaGL2 || bDemandaGL3 || bDemandaGL4;
                                // Listeners get the destination and its total seconds, transition
                                // plus time, before either runs.
                                if (OnEstagio != null)
                                    OnEstagio(sEstagioDes, iTempoInicioPlano, oAnel, bPedFalse1, bPedFalse2);
                                sTempoEstagioAtual = iTempoInicioPlano.ToString();
                                sEstagioAtual = sEstagioDes;
                                // setEntreverdes returning 34 with iTempo 30 gives 4 transition
                                // ticks. Equal values give 0 and the transition loop is skipped.
                                int iTempoEntreverde = iTempoInicioPlano - iTempo;
                                if (bLogFull)
                                {
                                    if (iTempoEntreverde > 0)
                                        AddLog("Executando ETVD : " + sEstagioOrg + "->" + sEstagioDes + " /  Tempo: " + iTempoEntreverde.ToString());
                                    else
                                        AddLog("Liberando  ETVD : " + sEstagioOrg + "->" + sEstagioDes);
                                }
                                if (bErro)
                                {
                                    break;
                                }
                                // iTotalVerdes counts the ticks this stage has run, including the
                                // correction and transition ticks, for the TMPE limits.
                                int iTotalVerdes = 0;
                                // Only a non-skippable origin is checked for owed time.
                                bool bEstagioDispensavel = bChecaSeEDispensavel(sEstagioOrg, sIDPlano, oAnel);
                                int iTVSFalta = 0;
                                if (!bEstagioDispensavel)
                                    iTVSFalta = getRestoTVSVerdesFaltaExecutar(sEstagioOrg, sEstagioDes, oAnel);
                                // If the origin still owes time against its TVS, those seconds run
                                // on the origin before the transition. Three owed seconds add
                                // three ticks to iSegCiclo and iTotalVerdes.
                                if (iTVSFalta > 0)
                                {
                                    iContaFaltaTVS++;
                                    if (OnErro != null) OnErro("Aviso - Corrigindo " + iContaFaltaTVS.ToString() + "a vez TVS em: " + iTVSFalta.ToString() + "seg - Estágio: " + sEstagioDes, oAnel);
                                    string sCounter = iErroCountInterno.ToString();
                                    // setIncrementoVd records the extra seconds for the origin
                                    // before they are run.
                                    setIncrementoVd(sEstagioOrg, iTVSFalta);
                                    for (int x = 0; x < iTVSFalta; x++)
                                    {
                                        if (bErro)
                                        {
                                            break;
                                        }
                                        iTotalSegAux++;
                                        runEstagioCorVerde(oAnel, sEstagioOrg);
                                        if (OnVerde != null)
                                            OnVerde(iTVSFalta - x, oAnel);
                                        // The same tick timing as everywhere else in this method:
                                        // a second-boundary wait when iDiv is 1, otherwise a fixed
                                        // sleep.
                                        if (iDiv == 1)
                                        {
                                            sec1 = System.DateTime.Now.Second;
                                            sec2 = sec1;
                                            while (sec2 == sec1)
                                            {
                                                Thread.Sleep(10);
                                                sec2 = System.DateTime.Now.Second;
                                            }
                                        }
                                        else
                                            Thread.Sleep(iPeriodo / iDiv);
                                        iSegCiclo++;
                                        iTotalVerdes++;
                                    }
                                }
                                // A third correction within one load stops the ring with the
                                // category FaltaTVS.
                                if (iContaFaltaTVS > 2)
                                {
                                    setErro("Abortando Anel" , "FaltaTVS");
                                    bErro = true;
                                }

                                // ATCO and ATMC count transition time towards the elapsed sum used
                                // by skips.
                                if (sDomModoPlano == "ATCO" || sDomModoPlano == "ATMC")
                                    iSomaEntreverde = iSomaEntreverde + iTempoEntreverde;
                                DateTime dInicioSegETV = System.DateTime.Now;
                                
                                // Transition loop: one tick per second of iTempoEntreverde. OnETV
                                // counts down from the total to 1.
                                for (int xx = 0; xx < iTempoEntreverde; xx++)
                                {
                                    dInicioSegETV = System.DateTime.Now;

                                    dHAnel = System.DateTime.Now;
                                    if (bErro)
                                    {
                                        break;
                                    }
                                    iTotalSegAux++;

                                    String sEstagioD = "";
                                    // The destination is named to runEstagioCor only when
                                    // setEntreverdes asked for it through bimpEntreverde.
                                    if (bimpEntreverde)
                                        sEstagioD = sEstagioDes;

                                    runEstagioCor(oAnel, sEstagioOrg, sEstagioD, true, false, bDescontandoTempo, bAcrescentandoTempo);

                                    if (OnETV != null)
                                        OnETV(iTempoEntreverde - xx, oAnel);
                                    if (iDiv == 1)
                                    {
                                        sec1 = System.DateTime.Now.Second;
                                        sec2 = sec1;
                                        while (sec2 == sec1)
                                        {
                                            Thread.Sleep(50);
                                            sec2 = System.DateTime.Now.Second;
                                        }
                                    }
                                    else
                                        Thread.Sleep(iPeriodo / iDiv);
                                    iSegCiclo++;
                                    iTotalVerdes++;

                                    // On the final tick runEstagioCor is called again with its
                                    // fourth bool set and no destination.
                                    if (xx == iTempoEntreverde - 1)
                                        runEstagioCor(oAnel, sEstagioOrg, "", true, true, bDescontandoTempo, bAcrescentandoTempo);

                                    // A tick that took longer than one second is logged. It is
                                    // measured from the stamp taken at the top of the tick.
                                    double dLentidaoETV = System.DateTime.Now.Subtract(dInicioSegETV).TotalSeconds;
                                    if (dLentidaoETV > 1)
                                        AddLog("Sistema com Lentidão ETV: " + dLentidaoETV.ToString() + " seg");
                                }
                                // bimpEntreverde applies to one transition only.
                                bimpEntreverde = false;
                                // setEstagioZero closes the origin, except when a skip keeps the
                                // origin running.
                                if (!bSaltarEV)
                                    setEstagioZero(oAnel, sEstagioOrg);
                                bSaltarEV = false;
                                // OnETV 0 tells listeners the transition is over.
                                if (OnETV != null)
                                    OnETV(0, oAnel);

                                if (bErro)
                                {
                                    break;
                                }

                                #region Execução do Verde
                                int TVD = 0;
                                // A stage with zero seconds skips the whole timed part, including
                                // the TVS and TMPE checks.
                                if (iTempo > 0)
                                {
                                    // During a discount AjustaEstagioTempoDesc returns the
                                    // shortened time. 30 becoming 26 logs 4 seconds discarded.
                                    if (bDescontandoTempo)
                                    {
                                        int iTempoVD1 = 0;
                                        checaTempoDesconto(oAnel, ref iTempoVD1);
                                        AddLog("Desconto tempo de Verde: " + iTempoVD1.ToString());
                                        int lTempo = iTempo;
                                        AddLog("Tempo de Verde Atual: " + sEstagioDes + " /  Tempo:" + iTempo.ToString());

                                        iTempo = AjustaEstagioTempoDesc(oAnel, sEstagioDes, sEstagioOrg);

                                        lTempo = lTempo - iTempo;

                                        AddLog("Ajustado tempo de Verde: " + sEstagioDes + " /  Tempo:" + iTempo.ToString() + " / Descartado: " + lTempo.ToString());
                                        bCalculaAjusteOrigem = true;
                                    }
                                    // During an increase AjustaEstagioTempoAcres returns the
                                    // lengthened time. 30 becoming 35 logs 5 seconds added.
                                    if (bAcrescentandoTempo)
                                    {
                                        int iTempoVD1 = 0;
                                        checaTempoAcrescimo(oAnel, ref iTempoVD1);
                                        AddLog("Acrescimo tempo de Verde: " + iTempoVD1.ToString());
                                        int lTempo = iTempo;
                                        AddLog("Tempo de Verde Atual: " + sEstagioDes + " /  Tempo:" + iTempo.ToString());

                                        iTempo = AjustaEstagioTempoAcres(oAnel, sEstagioOrg, sEstagioDes, iTabela);

                                        lTempo = iTempo - lTempo;
                                        AddLog("Ajustado tempo de Verde: " + sEstagioDes + " /  Tempo:" + iTempo.ToString() + " / Acrescentado: " + lTempo.ToString());
                                        bCalculaAjusteProximo = true;
                                    }
                                    if (bLogFull)
                                        AddLog("Executando Verde: " + sEstagioDes + "       /  Tempo: " + iTempo.ToString());
                                    if (bErro)
                                    {
                                        break;
                                    }
                                    // TVD is the stage's minimum from getVerdeSeg. A variable ATMC
                                    // stage uses its own computed time as the minimum.
                                    TVD = getVerdeSeg(oAnel, sEstagioDes);
                                    if (bATMCVariavel)
                                        TVD = iTempo;

                                    int iVerdeJaExecutado = PegaTVSVerdesJaExecutados(sEstagioDes);
                                    // The stage falls short when the time already executed plus
                                    // this time is below the minimum.
                                    bool bVerific = iVerdeJaExecutado + iTempo < TVD;

                                    if (bVerific)
                                    {
                                        // To decide whether the next stage will finish a group's
                                        // minimum, the row after the destination is found by
                                        // scanning this plan's rows in the second DataSource.
                                        bdsPlanoEstagiosF.Filter = "IDAnel = 'AN0" + oAnel.ToString() + "' and IDPlano = '" + sIDPlano + "'";
                                        bdsPlanoEstagiosF.MoveFirst();
                                        string sPrimeiroEstagio = getsValor(ref bdsPlanoEstagiosF, "IDEstagio");

                                        for (int iPos = 0; iPos < bdsPlanoEstagiosF.Count; iPos++)
                                        {
                                            string sEstagioLinha = getsValor(ref bdsPlanoEstagiosF, "IDEstagio");
                                            if (sEstagioLinha == sEstagioDes)
                                            {
                                                break;
                                            }
                                            bdsPlanoEstagiosF.MoveNext();
                                        }

                                        bdsPlanoEstagiosF.MoveNext();
                                        string sEstagioSeguinte = getsValor(ref bdsPlanoEstagiosF, "IDEstagio");
                                        // A destination on the last row has no row after it, and
                                        // the code detects this by the repeated id. The following
                                        // stage is then the plan's first.
                                        if (sEstagioSeguinte == sEstagioDes)
                                            sEstagioSeguinte = sPrimeiroEstagio;
                                        bdsPlanoEstagiosF.Filter = "IDAnel = 'AN0" + oAnel.ToString() + "' and IDPlano = '" + sIDPlano + "' and IDEstagio = '" + sEstagioSeguinte + "'";
                                        // iVerde2 is the following stage's TempoVD.
                                        int iVerde2 = getiValor(ref bdsPlanoEstagiosF, "TempoVD");

                                        bool bCheckVerde2 = false;
                                        // Every entry's carry-over mark is cleared first. Only
                                        // entries re-evaluated below are marked again.
                                        for (int x2 = 0; x2 < myEstagios.Length; x2++)
                                        {
                                            myEstagios[x2].bVerdeProximoEstagio = false;
                                            myEstagios[x2].sEstagioOrigem = "";
                                            if (myEstagios[x2].IDEstagio == sEstagioDes && myEstagios[x2].bOK)
                                            {
                                                // Only valid entries of the destination whose group
                                                // would still be short after this stage are
                                                // examined.
                                                if (myEstagios[x2].iTempoVDLigado + iTempo < myEstagios[x2].iTVS)
                                                {
                                                    for (int x3 = 0; x3 < myEstagios.Length; x3++)
                                                    {
                                                        if (myEstagios[x3].IDEstagio == sEstagioSeguinte && myEstagios[x3].bOK)
                                                        {
                                                            // The carry-over applies only when the following
                                                            // stage keeps the same group.
                                                            if (myEstagios[x2].IDGrupo == myEstagios[x3].IDGrupo)
                                                            {
                                                                // A group counts as served if this stage plus the
                                                                // next one reaches its TVS. TVS 15, already on 5,
                                                                // this stage 6, next 8 gives 19, so no correction is
                                                                // needed.
                                                                bCheckVerde2 = myEstagios[x2].iTempoVDLigado + iTempo + iVerde2 >= myEstagios[x2].iTVS;
                                                                if (!bCheckVerde2)
                                                                {
                                                                    bVerific = true;
                                                                    break;
                                                                }
                                                                else
                                                                {
                                                                    // The group is marked as finishing in the next
                                                                    // stage, with this stage as its origin, so the
                                                                    // shortfall is accepted.
                                                                    bVerific = false;
                                                                    myEstagios[x2].bVerdeProximoEstagio = true;
                                                                    myEstagios[x2].sEstagioOrigem = sEstagioDes;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    if (bVerific)
                                    {
                                        if (bLogFull)
                                            AddLog("Tempo de Verde menor: " + iTempo.ToString() + " / TVS: " + TVD.ToString());
                                        // The same stage running again after a skip adds the
                                        // previous time to this one. Previous 4 s plus current 6 s
                                        // against TVD 12 falls short, and iTempo becomes the full
                                        // 12.
                                        if (bDispensavel && sEstagioDes == sEstAnterior)
                                        {
                                            iErroTVS++;
                                            if (bLogFull)
                                                AddLog("Mesmo Estágio: " + sEstagioDes + " / Anterior: " + sEstAnterior);
                                            if (iTotalTempoVD + iTempo < TVD)
                                            {
                                                AddLog("Tempo Verde Anterior: " + iTotalTempoVD.ToString() + " = TVS: " + TVD.ToString());
                                                if (OnErro != null)
                                                    OnErro("Tempo Susbstituido: " + iTempo.ToString() + " = TVS: " + TVD.ToString(), iIDAnel);
                                                AddLog(sEstagioDes + ": Falha em atender TVS " + iErroTVS.ToString() + "a Vez - TVD(d):" + (iTotalTempoVD + iTempo).ToString() + " # TVS: " + TVD.ToString());
                                                // The first two shortfalls only warn through OnErro.
                                                // The third and later ones call setErro with
                                                // category TempoTVS.
                                                if (iErroTVS > 2)
                                                {
                                                    iErroCountInterno = iErroTVS;
                                                    setErro("Estágio: " + sEstagioDes + ": Falha em atender TVS " + iErroTVS.ToString() + "a Vez - TVD(d):" + (iTotalTempoVD + iTempo).ToString() + " # TVS: " + TVD.ToString(), "TempoTVS");
                                                }
                                                else
                                                {
                                                    if (OnErro != null)
                                                        OnErro("Aviso - " + sEstagioDes + ": Falha em atender TVS " + iErroTVS.ToString() + "a Vez - TVD(d):" + (iTotalTempoVD + iTempo).ToString() + " # TVS: " + TVD.ToString(), oAnel);
                                                }
                                                iTempo = TVD;

                                                // setIncrementoVd records the raised time for the
                                                // stage.
                                                setIncrementoVd(sEstagioDes, iTempo);
                                            }
                                            else
                                            {
                                                if (bLogFull)
                                                    AddLog("Sem Correção Verde Anterior: " + iTotalTempoVD.ToString() + " = TVS: " + TVD.ToString());
                                                bSemCorrecao = false;
                                            }
                                        }
                                        else
                                        {
                                            // Otherwise checaTVSVerdesJaExecutados decides. A
                                            // false result raises the time to TVD and records it.
                                            if (!checaTVSVerdesJaExecutados(sEstagioDes, iTempo))
                                            {
                                                iErroTVS++;
                                                if (bLogFull)
                                                    AddLog("Tempo Susbstituido: " + iTempo.ToString() + " = TVS: " + TVD.ToString());
                                                if (OnErro != null)
                                                    OnErro("Aviso - Tempo Susbstituido: " + iTempo.ToString() + " = TVS: " + TVD.ToString(), iIDAnel);
                                                setIncrementoVd(sEstagioDes, TVD);
                                                if (iErroTVS == 1)
                                                    AddLog(sEstagioDes + ": Falha em atender TVS 1a Vez - TVD:" + iTempo.ToString() + " # TVS: " + TVD.ToString());
                                                if (iErroTVS > 2)
                                                {
                                                    iErroCountInterno = iErroTVS;
                                                    setErro("Estágio: " + sEstagioDes + ": Falha em atender TVS " + iErroTVS.ToString() + "a Vez - TVD(d):" + (iTotalTempoVD + iTempo).ToString() + " # TVS: " + TVD.ToString(), "TempoTVS");
                                                }
                                                else
                                                {
                                                    if (OnErro != null)
                                                        OnErro("Aviso - " + sEstagioDes + ": Falha em atender TVS " + iErroTVS.ToString() + "a Vez - TVD(d):" + (iTotalTempoVD + iTempo).ToString() + " # TVS: " + TVD.ToString(), oAnel);
                                                }

                                                iTempo = TVD;
                                            }
                                        }
                                    }

                                    if (bErro)
                                    {
                                        break;
                                    }

                                    // iTMPE is the maximum stay for the destination, and
                                    // iTMPEFalta is what remains after the ticks already counted.
                                    int iTMPE = getSimplesTMPE(oAnel, sEstagioDes);

                                    int iTMPEFalta = iTMPE - iTotalVerdes;

                                    // With the manual key accepted and engaged, GPIO is forced
                                    // high and TMPE drives the timing.
                                    if (bAceitaAcionamentoManu && bChavedeManual)
                                    {
                                        if (!bGPIO)
                                        {
                                            bGPIO = true;
                                            if ((oAnel == 1) && OnGpIO != null)
                                                OnGpIO(oAnel, bGPIO);
                                        }

                                        try
                                        {
                                            if (iTMPEFalta > 0)
                                            {
                                                // Only when the remaining TMPE covers the minimum.
                                                // TMPE 120 with 4 ticks used leaves 116. Actuated
                                                // modes raise the ceiling to 116, fixed modes run
                                                // 116 s outright.
                                                if (iTMPEFalta >= TVD)
                                                {
                                                    if (sDomModoPlano == "ATUA" || sDomModoPlano == "ATCO" || sDomModoPlano == "ATMC")
                                                    {
                                                        if (bLogFull)
                                                            AddLog("Plug Manual Inserido, muda Tempo Max Verde: " + iTempoMaxVD.ToString());
                                                        if (bLogFull)
                                                            AddLog("TMPE -> Tempo Max Verde: " + iTMPEFalta.ToString());
                                                        iTempoMaxVD = iTMPEFalta;
                                                    }
                                                    else
                                                    {
                                                        if (bLogFull)
                                                        {
                                                            AddLog("Plug Manual Inserido, muda Tempo de Verde: " + iTempo.ToString());
                                                            AddLog("TMPE -> Tempo de Verde: " + iTMPEFalta.ToString());
                                                        }
                                                        iTempo = iTMPEFalta;
                                                        setIncrementoVd(sEstagioDes, iTempo);
                                                    }
                                                }
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }

                                    #region Fecha Ciclo
                                    // Cycle closing happens only without an offset adjustment, on
                                    // the last row of a coordinated plan.
                                    if (!bDescontandoTempo && !bAcrescentandoTempo)
                                    {
                                        if ((sDomModoPlano == "TFCO" || sDomModoPlano == "ATCO" || sDomModoPlano == "ATMC") && sUltimoEstagioCiclo == sEstagioDes && iIndiceEstagio == iQtdEstagios - 1)
                                        {
                                            // Missing seconds to reach the cycle. Cycle 90 with 62
                                            // ticks used and 25 planned gives 3, so the stage runs
                                            // 28.
                                            int iTempoCalcDif = iCicloP - (iTempo + iSegCiclo);
                                            if (iTempoCalcDif != 0)
                                            {
                                                string sMsg = "";
                                                if (iTempoCalcDif > 0)
                                                {
                                                    sMsg = "Completando " + sEstagioDes + ":  Tempo de Verde: " + iTempo.ToString() + " / Faltará: " + iTempoCalcDif.ToString() + " para fechar o Ciclo";
                                                    AddLog(sMsg);
                                                    iTempo = iTempo + iTempoCalcDif;
                                                }
                                                else
                                                {
                                                    // A surplus shortens the stage only if the minimum
                                                    // still fits. A surplus of 5 on 25 with TVD 15 gives
                                                    // 20. With TVD 22 the 25 is kept.
                                                    if (TVD <= iTempo + iTempoCalcDif)
                                                    {
                                                        iTempoCalcDif = iTempoCalcDif * -1;
                                                        sMsg = "Reduzindo " + sEstagioDes + ":  Tempo de Verde: " + iTempo.ToString() + " / Sobraria: " + iTempoCalcDif.ToString() + " para fechar o Ciclo";
                                                        AddLog(sMsg);
                                                        iTempo = iTempo - iTempoCalcDif;
                                                    }
                                                    else
                                                    {
                                                        sMsg = "Alteração Proibida por TVS" + TVD.ToString() + " seg, Tempo de Verde Mantido: " + iTempo.ToString() + " / Sobraria: " + iTempoCalcDif.ToString() + " para fechar o Ciclo";
                                                        AddLog(sMsg);
                                                    }
                                                }
                                                sMsg = "Tempo Verde " + sEstagioDes + " alterado:  : " + iTempo.ToString() + " seg";
                                                AddLog(sMsg);
                                                // The minimum always wins. A stage below TVD is
                                                // raised to it even if that lengthens the cycle.
                                                if (TVD > iTempo)
                                                {
                                                    sMsg = "Tempo " + sEstagioDes + " TVS" + TVD.ToString() + " seg, Superior ao TVD: " + iTempo.ToString() + " seg";
                                                    AddLog(sMsg);
                                                    iTempo = TVD;
                                                    sMsg = "Tempo Verde " + sEstagioDes + " alterado:  : " + iTempo.ToString() + " seg";
                                                    AddLog(sMsg);
                                                }
                                                else
                                                {
                                                    // Otherwise TMPE caps the time. TMPE 30 with 28
                                                    // planned and 4 used gives 26, floored at 0.
                                                    iTMPEFalta = getSimplesTMPE(oAnel, sEstagioDes);
                                                    if (iTMPEFalta < iTempo + iTotalVerdes)
                                                    {
                                                        sMsg = "Tempo " + sEstagioDes + " TMPE " + iTMPEFalta.ToString() + " seg, Inferior ao TVD: " + iTempo.ToString() + " seg + " + iSegCiclo.ToString() + " seg ENTVD ";
                                                        AddLog(sMsg);
                                                        iTempo = iTMPEFalta - iTotalVerdes;
                                                        if (iTempo < 0)
                                                            iTempo = 0;
                                                        sMsg = "Tempo Verde " + sEstagioDes + " alterado:  : " + iTempo.ToString() + " seg";
                                                        AddLog(sMsg);
                                                    }
                                                }
                                                if (iTempo > 0)
                                                    setIncrementoVd(sEstagioDes, iTempo);
                                            }
                                        }
                                    }
                                    #endregion

                                    // The TMPE warning is only logged here. The actual limit is
                                    // enforced inside the timed loop.
                                    if (iTMPE < iTempo + iTotalVerdes)
                                        AddLog("Aviso: TMPE " + iTMPE.ToString() + "seg será ultrapado, TV: " + iTempo.ToString() + " seg, ENTV: " + iTotalVerdes.ToString() + " seg");
                                    // This stage's time and id are kept for the same-stage TVS
                                    // check on the next pass.
                                    iTotalTempoVD = iTempo;
                                    sEstAnterior = sEstagioDes;

                                    // Fixed ATMC stages add their configured TempoVD to the
                                    // margin. An offset adjustment wipes the margin.
                                    if (!bDispensavel && sDomModoPlano == "ATMC" && sAlterATMC == "" && !bDescontandoTempo && !bAcrescentandoTempo)
                                        iMargemAtuado = iMargemAtuado + getiValor(ref bdsPlanoEstagios, "TempoVD");
                                    else
                                    {
                                        if (bDescontandoTempo || bAcrescentandoTempo)
                                            iMargemAtuado = 0;
                                    }
                                    // Non-skipped ATCO and ATMC stages add their configured
                                    // TempoVD, not the time actually run, to the elapsed sum.
                                    if (!bDispensavel && (sDomModoPlano == "ATCO" || sDomModoPlano == "ATMC") && !bDescontandoTempo && !bAcrescentandoTempo)
                                        iSomaVerde = iSomaVerde + getiValor(ref bdsPlanoEstagios, "TempoVD");

                                    double dLentidao = 0;
                                    DateTime dInicioSeg = System.DateTime.Now;
                                    bUltimoSegundo = false;
                                    // The bound is re-evaluated every tick, so extensions made on
                                    // the last tick keep the loop running.
                                    for (int iSeg = 0; iSeg < iTempo; iSeg++)
                                    {
                                        dInicioSeg = System.DateTime.Now;
                                        if (bErro)
                                        {
                                            break;
                                        }
                                        iTotalSegAux++;
                                        // sEstDemandaATMC and bUltimoSegundo are cleared every
                                        // tick and set again only for fixed ATMC stages outside an
                                        // adjustment. bUltimoSegundo is true on the final tick.
                                        sEstDemandaATMC = "";
                                        bUltimoSegundo = false;
                                        if (!bDescontandoTempo && !bAcrescentandoTempo)
                                        {
                                            if (sDomModoPlano == "ATMC" && !bATMCVariavel)
                                            {
                                                sEstDemandaATMC = sEstagioDes;
                                                bUltimoSegundo = iSeg == iTempo - 1;
                                            }
                                        }
                                        // Each tick refreshes the destination through
                                        // runEstagioCor with ES00 as the second stage. OnVerde
                                        // counts down the remaining seconds.
                                        runEstagioCor(oAnel, sEstagioDes, "ES00", false, false, bDescontandoTempo, bAcrescentandoTempo);
                                        if (OnVerde != null)
                                            OnVerde(iTempo - iSeg, oAnel);
                                        if (iDiv == 1)
                                        {
                                            sec1 = System.DateTime.Now.Second;
                                            sec2 = sec1;
                                            while (sec2 == sec1)
                                            {
                                                Thread.Sleep(10);
                                                sec2 = System.DateTime.Now.Second;
                                            }
                                        }
                                        else
                                            Thread.Sleep(iPeriodo / iDiv);

                                        // The TMPE limit is enforced only when the manual key is
                                        // off and no reload is pending. iTotalVerdes still
                                        // excludes the current tick here.
                                        if (!bChavedeManual && !bQuebraLoop)
                                        {
                                            if (iTotalVerdes > iTMPE)
                                            {
                                                AddLog("Tempo Máximo Permanência no Estágio ultrapassado: " + iTotalVerdes.ToString());
                                                // First overrun: the code warns and cuts this stage
                                                // short, and the ring carries on.
                                                if (!bAbortouVerde)
                                                {
                                                    AddLog("Aviso Abortando Verde 1a Vez: " + sEstagioDes);
                                                    if (OnErro != null)
                                                    {
                                                        OnErro(sEstagioDes + " Falha Tempo Máximo Permanência no Estágio ultrapassado 1a vez: " + iTotalVerdes.ToString(), iIDAnel);
                                                        OnErro("Aviso Abortando Verde 1a Vez: " + sEstagioDes, iIDAnel);
                                                    }
                                                    bAbortouVerde = true;
                                                    break;
                                                }
                                                // Second overrun: setFalha is called and the ring
                                                // stops.
                                                bErro = true;
                                                AddLog("Erro Abortando Verde 2a Vez: " + sEstagioDes);
                                                if (OnErro != null)
                                                {
                                                    OnErro(sEstagioDes + " Falha Tempo Máximo Permanência no Estágio ultrapassado 2a vez: " + iTotalVerdes.ToString(), iIDAnel);
                                                    OnErro("Erro Abortando Verde 2a Vez: " + sEstagioDes, iIDAnel);
                                                }
                                                setFalha(oAnel);
                                                break;
                                            }
                                        }
                                        if (bErro)
                                        {
                                            break;
                                        }
                                        // A manual request ends the stage as soon as its TVS is
                                        // met.
                                        if (bAceitaAcionamentoManu && bChavedeManual && bAcionamentoManu)
                                        {
                                            if (checaTVSVerdesJaExecutados(sEstagioDes, 0))
                                            {
                                                bAcionamentoManu = false;
                                                break;
                                            }
                                        }

                                        #region Abortar Verde por demanda prioritária
                                        // A priority demand cuts the green when it has been
                                        // dispensed here or when the running plan is not PN97. The
                                        // cut waits until the stage's TVS is met.
                                        if ((bDemandaPrioritariaLigado && bDispensouPrioritariaLigado) || (bDemandaPrioritariaLigado && "PN97" != sIDPlano))
                                        {
                                            if (checaTVSVerdesJaExecutados(sEstagioDes, 0))
                                            {
                                                // Every active demand with a non-empty list is
                                                // dropped. The message keeps only the last one
                                                // matched and stays empty if none matched.
                                                string sAbortaVerde = "";
                                                if (sEstagioPrioB1 != "" && bDemandaG1)
                                                {
                                                    sAbortaVerde = "Abortando Verde, demanda Prioritária: " + sEstagioPrioB1;
                                                    bDemandaG1 = false;
                                                }
                                                if (sEstagioPrioB2 != "" && bDemandaG2)
                                                {
                                                    sAbortaVerde = "Abortando Verde, demanda Prioritária: " + sEstagioPrioB2;
                                                    bDemandaG2 = false;
                                                }
                                                if (sEstagioPrioB3 != "" && bDemandaG3)
                                                {
                                                    sAbortaVerde = "Abortando Verde, demanda Prioritária: " + sEstagioPrioB3;
                                                    bDemandaG3 = false;
                                                }
                                                if (sEstagioPrioB4 != "" && bDemandaG4)
                                                {
                                                    sAbortaVerde = "Abortando Verde, demanda Prioritária: " + sEstagioPrioB4;
                                                    bDemandaG4 = false;
                                                }
                                                if (sEstagioPrioL1 != "" && bDemandaGL1)
                                                {
                                                    sAbortaVerde = "Abortando Verde, demanda Prioritária: " + sEstagioPrioL1;
                                                    bDemandaGL1 = false;
                                                }
                                                if (sEstagioPrioL2 != "" && bDemandaGL2)
                                                {
                                                    sAbortaVerde = "Abortando Verde, demanda Prioritária: " + sEstagioPrioL2;
                                                    bDemandaGL2 = false;
                                                }
                                                if (sEstagioPrioL3 != "" && bDemandaGL3)
                                                {
                                                    sAbortaVerde = "Abortando Verde, demanda Prioritária: " + sEstagioPrioL3;
                                                    bDemandaGL3 = false;
                                                }
                                                if (sEstagioPrioL4 != "" && bDemandaGL4)
                                                {
                                                    sAbortaVerde = "Abortando Verde, demanda Prioritária: " + sEstagioPrioL4;
                                                    bDemandaGL4 = false;
                                                }
                                                if (sEstagioPrioL5 != "" && bDemandaGL5)
                                                {
                                                    sAbortaVerde = "Abortando Verde, demanda Prioritária: " + sEstagioPrioL5;
                                                    bDemandaGL5 = false;
                                                }
                                                if (sEstagioPrioL6 != "" && bDemandaGL6)
                                                {
                                                    sAbortaVerde = "Abortando Verde, demanda Prioritária: " + sEstagioPrioL6;
                                                    bDemandaGL6 = false;
                                                }
                                                if (sEstagioPrioL7 != "" && bDemandaGL7)
                                                {
                                                    sAbortaVerde = "Abortando Verde, demanda Prioritária: " + sEstagioPrioL7;
                                                    bDemandaGL7 = false;
                                                }
                                                if (sEstagioPrioL8 != "" && bDemandaGL8)
                                                {
                                                    sAbortaVerde = "Abortando Verde, demanda Prioritária: " + sEstagioPrioL8;
                                                    bDemandaGL8 = false;
                                                }
                                                AddLog(sAbortaVerde);
                                                if (OnErro != null)
                                                    OnErro(sAbortaVerde, oAnel);
                                                bPedFalse1 = bDemandaG1 || bDemandaG2 || bDemandaG3 || bDemandaG4;
                                                bPedFalse2 = bDemandaGL1 || bDemandaGL2 || bDemandaGL3 || bDemandaGL4;
                                                if (OnEstagio != null)
                                                    OnEstagio(sEstagioDes, 0, oAnel, bPedFalse1, bPedFalse2);
                                                bPedFalse1 = false;
                                                bPedFalse2 = false;
                                                // bQuebraLoop ends the stage loop after this stage's
                                                // bookkeeping, so the next load runs the priority
                                                // plan. zeraTempoGrupos clears the groups' timing.
                                                bQuebraLoop = true;
                                                zeraTempoGrupos();
                                                break;
                                            }
                                        }
                                        #endregion

                                        #region Verificações Finais de Prioridades e TVD
                                        // Fixed ATMC stages extend on their last tick by
                                        // iIncrementoVD up to iTempoMaxVD. Because the loop bound
                                        // grows, this repeats until the ceiling is reached or the
                                        // increment is zero. 10 s with step 3 and ceiling 12
                                        // becomes 12, and 2 is recorded.
                                        if (sDomModoPlano == "ATMC" && sEstDemandaATMC != "" && sEstDemandaATMC == sEstagioDes)
                                        {
                                            if (iSeg == iTempo - 1)
                                            {
                                                int iTempoAlter = iTempo;
                                                iTempo = iTempo + iIncrementoVD;
                                                if (iTempo > iTempoMaxVD)
                                                {
                                                    iTempo = iTempoMaxVD;
                                                    setIncrementoVd(sEstagioDes, iTempoMaxVD - iTempoAlter);
                                                }
                                                else
                                                    setIncrementoVd(sEstagioDes, iIncrementoVD);
                                                // The tick's demand marker is cleared once used.
                                                // Listeners get the new total so displays follow the
                                                // extension.
                                                sEstDemandaATMC = "";
                                                bPedFalse1 = bDemandaG1 || bDemandaG2 || bDemandaG3 || bDemandaG4;
                                                if (OnEstagio != null)
                                                    OnEstagio(sEstagioDes, iTempo + iTempoEntreverde, oAnel, bPedFalse1, false);
                                                sTempoEstagioAtual = (iTempo + iTempoEntreverde).ToString();
                                                sEstagioAtual = sEstagioDes;
                                            }
                                            else if (sEstDemandaATMC != "")
                                            {
                                                bPedFalse1 = bDemandaG1 || bDemandaG2 || bDemandaG3 || bDemandaG4;
                                                if (OnEstagio != null)
                                                    OnEstagio(sEstagioDes, iTempo + iTempoEntreverde, oAnel, bPedFalse1, false);
                                            }
                                        }
                                        else if (sDomModoPlano == "ATMC")
                                        {
                                            // An ATMC stage ending without an extension reports
                                            // through OnFimEstagioAtmc its ceiling and the seconds
                                            // actually given. iAneis is passed as the first
                                            // argument.
                                            if (iSeg == iTempo - 1 && !bATMCVariavel)
                                            {
                                                if (bLogFull)
                                                {
                                                    AddLog("Plano : " + sIDPlano + "-> Fim Verde: " + sEstagioDes + "/" + iTempo.ToString() + " seg");
                                                    if (iTempoMaxVD > iTempo)
                                                        AddLog("Máximo: " + iTempoMaxVD.ToString() + " seg -> Fim Verde Menor: " + iTempo.ToString() + " seg");
                                                    else
                                                        AddLog("Máximo: " + iTempoMaxVD.ToString() + " seg -> Fim Verde Máximo: " + iTempo.ToString() + " seg");
                                                }
                                                if (OnFimEstagioAtmc != null)
                                                    OnFimEstagioAtmc(iAneis, sIDPlano, sEstagioDes, iTempoMaxVD, iTempo);
                                            }
                                        }

                                        // ATUA and ATCO extend once per vehicle demand. When GL1
                                        // lists the row's stage and the destination, the last tick
                                        // adds iIncrementoVD up to iTempoMaxVD and clears GL1. 12
                                        // s with step 4 and ceiling 30 becomes 16.
                                        if ((sDomModoPlano == "ATUA" || sDomModoPlano == "ATCO") && bDemandaGL1 && sEstagioPrioL1.Contains(sEstagioPlano))
                                        {
                                            if (sEstagioPrioL1 == "" || sEstagioPrioL1.Contains(sEstagioDes))
                                            {
                                                if (iSeg == iTempo - 1)
                                                {
                                                    int iTempoAlter = iTempo;
                                                    iTempo = iTempo + iIncrementoVD;
                                                    if (iTempo > iTempoMaxVD)
                                                    {
                                                        iTempo = iTempoMaxVD;
                                                        setIncrementoVd(sEstagioDes, iTempoMaxVD - iTempoAlter);
                                                    }
                                                    else
                                                        setIncrementoVd(sEstagioDes, iIncrementoVD);
                                                    bDemandaGL1 = false;
                                                    bPedFalse1 = bDemandaG1 || bDemandaG2 || bDemandaG3 || bDemandaG4;
                                                    if (OnEstagio != null)
                                                        OnEstagio(sEstagioDes, iTempo + iTempoEntreverde, oAnel, bPedFalse1, bDemandaGL1);
                                                    sTempoEstagioAtual = (iTempo + iTempoEntreverde).ToString();
                                                    sEstagioAtual = sEstagioDes;
                                                }
                                            }
                                        }

                                        // GL2 to GL8 repeat the GL1 rule with their own lists.
                                        // Each served demand can add one more step, so several
                                        // pending demands can stack extensions.
                                        if ((sDomModoPlano == "ATUA" || sDomModoPlano == "ATCO") && bDemandaGL2 && sEstagioPrioL2.Contains(sEstagioPlano))
                                        {
                                            if (sEstagioPrioL2 == "" || sEstagioPrioL2.Contains(sEstagioDes))
                                            {
                                                if (iSeg == iTempo - 1)
                                                {
                                                    int iTempoAlter = iTempo;
                                                    iTempo = iTempo + iIncrementoVD;
                                                    if (iTempo > iTempoMaxVD)
                                                    {
                                                        iTempo = iTempoMaxVD;
                                                        setIncrementoVd(sEstagioDes, iTempoMaxVD - iTempoAlter);
                                                    }
                                                    else
                                                        setIncrementoVd(sEstagioDes, iIncrementoVD);
                                                    bDemandaGL2 = false;
                                                    bPedFalse1 = bDemandaG1 || bDemandaG2 || bDemandaG3 || bDemandaG4;
                                                    if (OnEstagio != null)
                                                        OnEstagio(sEstagioDes, iTempo + iTempoEntreverde, oAnel, bPedFalse1, bDemandaGL2);
                                                    sTempoEstagioAtual = (iTempo + iTempoEntreverde).ToString();
                                                    sEstagioAtual = sEstagioDes;
                                                }
                                            }
                                        }

                                        if ((sDomModoPlano == "ATUA" || sDomModoPlano == "ATCO") && bDemandaGL3 && sEstagioPrioL3.Contains(sEstagioPlano))
                                        {
                                            if (sEstagioPrioL3 == "" || sEstagioPrioL3.Contains(sEstagioDes))
                                            {
                                                if (iSeg == iTempo - 1)
                                                {
                                                    int iTempoAlter = iTempo;
                                                    iTempo = iTempo + iIncrementoVD;
                                                    if (iTempo > iTempoMaxVD)
                                                    {
                                                        iTempo = iTempoMaxVD;
                                                        setIncrementoVd(sEstagioDes, iTempoMaxVD - iTempoAlter);
                                                    }
                                                    else
                                                        setIncrementoVd(sEstagioDes, iIncrementoVD);
                                                    bDemandaGL3 = false;
                                                    bPedFalse1 = bDemandaG1 || bDemandaG2 || bDemandaG3 || bDemandaG4;
                                                    if (OnEstagio != null)
                                                        OnEstagio(sEstagioDes, iTempo + iTempoEntreverde, oAnel, bPedFalse1, bDemandaGL3);
                                                    sTempoEstagioAtual = (iTempo + iTempoEntreverde).ToString();
                                                    sEstagioAtual = sEstagioDes;
                                                }
                                            }
                                        }

                                        if ((sDomModoPlano == "ATUA" || sDomModoPlano == "ATCO") && bDemandaGL4 && sEstagioPrioL4.Contains(sEstagioPlano))
                                        {
                                            if (sEstagioPrioL4 == "" || sEstagioPrioL4.Contains(sEstagioDes))
                                            {
                                                if (iSeg == iTempo - 1)
                                                {
                                                    int iTempoAlter = iTempo;
                                                    iTempo = iTempo + iIncrementoVD;
                                                    if (iTempo > iTempoMaxVD)
                                                    {
                                                        iTempo = iTempoMaxVD;
                                                        setIncrementoVd(sEstagioDes, iTempoMaxVD - iTempoAlter);
                                                    }
                                                    else
                                                        setIncrementoVd(sEstagioDes, iIncrementoVD);
                                                    bDemandaGL4 = false;
                                                    bPedFalse1 = bDemandaG1 || bDemandaG2 || bDemandaG3 || bDemandaG4;
                                                    if (OnEstagio != null)
                                                        OnEstagio(sEstagioDes, iTempo + iTempoEntreverde, oAnel, bPedFalse1, bDemandaGL4);
                                                    sTempoEstagioAtual = (iTempo + iTempoEntreverde).ToString();
                                                    sEstagioAtual = sEstagioDes;
                                                }
                                            }
                                        }

                                        if ((sDomModoPlano == "ATUA" || sDomModoPlano == "ATCO") && bDemandaGL5 && sEstagioPrioL5.Contains(sEstagioPlano))
                                        {
                                            if (sEstagioPrioL5 == "" || sEstagioPrioL5.Contains(sEstagioDes))
                                            {
                                                if (iSeg == iTempo - 1)
                                                {
                                                    int iTempoAlter = iTempo;
                                                    iTempo = iTempo + iIncrementoVD;
                                                    if (iTempo > iTempoMaxVD)
                                                    {
                                                        iTempo = iTempoMaxVD;
                                                        setIncrementoVd(sEstagioDes, iTempoMaxVD - iTempoAlter);
                                                    }
                                                    else
                                                        setIncrementoVd(sEstagioDes, iIncrementoVD);
                                                    bDemandaGL5 = false;
                                                    bPedFalse1 = bDemandaG1 || bDemandaG2 || bDemandaG3 || bDemandaG4;
                                                    if (OnEstagio != null)
                                                        OnEstagio(sEstagioDes, iTempo + iTempoEntreverde, oAnel, bPedFalse1, bDemandaGL5);
                                                    sTempoEstagioAtual = (iTempo + iTempoEntreverde).ToString();
                                                    sEstagioAtual = sEstagioDes;
                                                }
                                            }
                                        }

                                        if ((sDomModoPlano == "ATUA" || sDomModoPlano == "ATCO") && bDemandaGL6 && sEstagioPrioL6.Contains(sEstagioPlano))
                                        {
                                            if (sEstagioPrioL6 == "" || sEstagioPrioL6.Contains(sEstagioDes))
                                            {
                                                if (iSeg == iTempo - 1)
                                                {
                                                    int iTempoAlter = iTempo;
                                                    iTempo = iTempo + iIncrementoVD;
                                                    if (iTempo > iTempoMaxVD)
                                                    {
                                                        iTempo = iTempoMaxVD;
                                                        setIncrementoVd(sEstagioDes, iTempoMaxVD - iTempoAlter);
                                                    }
                                                    else
                                                        setIncrementoVd(sEstagioDes, iIncrementoVD);
                                                    bDemandaGL6 = false;
                                                    bPedFalse1 = bDemandaG1 || bDemandaG2 || bDemandaG3 || bDemandaG4;
                                                    if (OnEstagio != null)
                                                        OnEstagio(sEstagioDes, iTempo + iTempoEntreverde, oAnel, bPedFalse1, bDemandaGL6);
                                                    sTempoEstagioAtual = (iTempo + iTempoEntreverde).ToString();
                                                    sEstagioAtual = sEstagioDes;
                                                }
                                            }
                                        }

                                        if ((sDomModoPlano == "ATUA" || sDomModoPlano == "ATCO") && bDemandaGL7 && sEstagioPrioL7.Contains(sEstagioPlano))
                                        {
                                            if (sEstagioPrioL7 == "" || sEstagioPrioL7.Contains(sEstagioDes))
                                            {
                                                if (iSeg == iTempo - 1)
                                                {
                                                    int iTempoAlter = iTempo;
                                                    iTempo = iTempo + iIncrementoVD;
                                                    if (iTempo > iTempoMaxVD)
                                                    {
                                                        iTempo = iTempoMaxVD;
                                                        setIncrementoVd(sEstagioDes, iTempoMaxVD - iTempoAlter);
                                                    }
                                                    else
                                                        setIncrementoVd(sEstagioDes, iIncrementoVD);
                                                    bDemandaGL7 = false;
                                                    bPedFalse1 = bDemandaG1 || bDemandaG2 || bDemandaG3 || bDemandaG4;
                                                    if (OnEstagio != null)
                                                        OnEstagio(sEstagioDes, iTempo + iTempoEntreverde, oAnel, bPedFalse1, bDemandaGL7);
                                                    sTempoEstagioAtual = (iTempo + iTempoEntreverde).ToString();
                                                    sEstagioAtual = sEstagioDes;
                                                }
                                            }
                                        }

                                        if ((sDomModoPlano == "ATUA" || sDomModoPlano == "ATCO") && bDemandaGL8 && sEstagioPrioL8.Contains(sEstagioPlano))
                                        {
                                            if (sEstagioPrioL8 == "" || sEstagioPrioL8.Contains(sEstagioDes))
                                            {
                                                if (iSeg == iTempo - 1)
                                                {
                                                    int iTempoAlter = iTempo;
                                                    iTempo = iTempo + iIncrementoVD;
                                                    if (iTempo > iTempoMaxVD)
                                                    {
                                                        iTempo = iTempoMaxVD;
                                                        setIncrementoVd(sEstagioDes, iTempoMaxVD - iTempoAlter);
                                                    }
                                                    else
                                                        setIncrementoVd(sEstagioDes, iIncrementoVD);
                                                    bDemandaGL8 = false;
                                                    bPedFalse1 = bDemandaG1 || bDemandaG2 || bDemandaG3 || bDemandaG4;
                                                    if (OnEstagio != null)
                                                        OnEstagio(sEstagioDes, iTempo + iTempoEntreverde, oAnel, bPedFalse1, bDemandaGL8);
                                                    sTempoEstagioAtual = (iTempo + iTempoEntreverde).ToString();
                                                    sEstagioAtual = sEstagioDes;
                                                }
                                            }
                                        }
                                        #endregion

                                        TVD = TVD - 1;
                                        // Each timed tick counts towards the cycle and the stage's
                                        // stay, and for fixed ATMC stages towards the margin.
                                        iSegCiclo++;
                                        iTotalVerdes++;
                                        if (!bDispensavel && sDomModoPlano == "ATMC" && sAlterATMC == "" && !bDescontandoTempo && !bAcrescentandoTempo)
                                            iContaMargem++;

                                        // With bTrocaAbrupt set, no forced plan and no adjustment,
                                        // a new plan may cut in as soon as the current stage's TVS
                                        // is met. checaPlanoNovo is asked with its third argument
                                        // true.
                                        if (!bDescontandoTempo && !bAcrescentandoTempo && !bNaoTrocaPlano && bTrocaAbrupt)
                                        {
                                            if (checaTVSVerdesJaExecutados(sEstagioDes, 0))
                                            {
                                                sPlano = sIDPlano;
                                                sIDPlanoEstPrioritario = sIDPlano;
                                                sIDPlano = checaPlanoNovo(oAnel, ref sDomModoPlano, true);
                                                // sPlano was set to the running plan just before, so
                                                // a different answer also breaks the loop condition,
                                                // and bQuebraLoop ends the stage.
                                                if (sPlano != sIDPlano)
                                                {
                                                    AddLog("Novo Plano Detectado (VD): " + sIDPlano);
                                                    bAlteraTVD = false;
                                                    bDvazio = false;
                                                    bAbortouVerde = false;
                                                    iErroCountInterno = 0;
                                                    bQuebraLoop = true;
                                                    break;
                                                }
                                            }
                                        }

                                        // In two-row TFIS or ATUA plans that skipped a stage, a
                                        // pending G or GL demand ends the green once its TVS is
                                        // met, so the skipped stage is reached sooner.
                                        bool bPedFalse = bDemandaG1 || bDemandaG2 || bDemandaG3 || bDemandaG4;
                                        bool bVeicFalse = bDemandaGL1 || bDemandaGL2 || bDemandaGL3 || bDemandaGL4;
                                        if (bBuscaEV && bSaltouDispensavel && (bPedFalse || bVeicFalse) && checaTVSVerdesJaExecutados(sEstagioDes, 0))
                                        {
                                            break;
                                        }

                                        // A slow tick is logged and, when bSDN is set, triggers
                                        // limpaSDN.
                                        dLentidao = System.DateTime.Now.Subtract(dInicioSeg).TotalSeconds;
                                        if (dLentidao > 1)
                                        {
                                            AddLog("Sistema com Lentidão: " + dLentidao.ToString() + " seg");
                                            if (bSDN)
                                                limpaSDN();
                                        }
                                    }
                                    bPedFalse1 = bDemandaG1 || bDemandaG2 || bDemandaG3 || bDemandaG4;
                                    bPedFalse2 = bDemandaGL1 || bDemandaGL2 || bDemandaGL3 || bDemandaGL4;
                                    // The final report for ATMC always sends false as the
                                    // vehicle-demand flag.
                                    if (sDomModoPlano != "ATMC")
                                    {
                                        if (OnEstagio != null)
                                            OnEstagio(sEstagioDes, iTempo + iTempoEntreverde, oAnel, bPedFalse1, bPedFalse2);
                                    }
                                    else
                                    {
                                        if (OnEstagio != null)
                                            OnEstagio(sEstagioDes, iTempo + iTempoEntreverde, oAnel, bPedFalse1, false);
                                    }
                                    sTempoEstagioAtual = (iTempo + iTempoEntreverde).ToString();
                                    sEstagioAtual = sEstagioDes;
                                    if (bErro)
                                    {
                                        break;
                                    }
                                    if (OnVerde != null)
                                        OnVerde(0, oAnel);
                                    dHAnel = System.DateTime.Now;
                                }
                                // Cleared after every stage, so a manual request does not carry
                                // into the next one.
                                bAcionamentoManu = false;
                                if (bErro)
                                {
                                    break;
                                }
                                #endregion

                                #region retorno de condição de estagio não precisa executar e controle do estagio
                                // The cursor has not moved yet, so these reads see the row just
                                // run. For TFIS and ATUA without a priority demand, a
                                // configured-skippable row that ran clears the demands naming it.
                                if ((sDomModoPlano != "TFCO") && (sDomModoPlano != "ATMC") && (sDomModoPlano != "ATCO") && !bDemandaPrioritariaLigado)
                                {
                                    string sEstagioSeguinte = getsValor(ref bdsPlanoEstagios, "IDEstagio");
                                    string sDispensavelSeguinte = getsValor(ref bdsPlanoEstagios, "DomDispensavel");
                                    bool bDispensavelSeguinte = sDispensavelSeguinte.Trim().ToLower() != "false";
                                    if (bDispensavelSeguinte)
                                    {
                                        if (bDemandaG1 && sEstagioPrioB1.Contains(sEstagioPlano))
                                        {
                                            bDemandaG1 = false;
                                            sEstagioPrioB1 = "";
                                        }
                                        if (bDemandaG2 && sEstagioPrioB2.Contains(sEstagioPlano))
                                        {
                                            bDemandaG2 = false;
                                            sEstagioPrioB2 = "";
                                        }
                                        if (bDemandaG3 && sEstagioPrioB3.Contains(sEstagioPlano))
                                        {
                                            bDemandaG3 = false;
                                            sEstagioPrioB3 = "";
                                        }
                                        if (bDemandaG4 && sEstagioPrioB4.Contains(sEstagioPlano))
                                        {
                                            bDemandaG4 = false;
                                            sEstagioPrioB4 = "";
                                        }
                                        if (bDemandaGL1 && sEstagioPrioL1.Contains(sEstagioPlano))
                                        {
                                            bDemandaGL1 = false;
                                            sEstagioPrioL1 = "";
                                        }
                                        if (bDemandaGL2 && sEstagioPrioL2.Contains(sEstagioPlano))
                                        {
                                            bDemandaGL2 = false;
                                            sEstagioPrioL2 = "";
                                        }
                                        if (bDemandaGL3 && sEstagioPrioL3.Contains(sEstagioPlano))
                                        {
                                            bDemandaGL3 = false;
                                            sEstagioPrioL3 = "";
                                        }
                                        if (bDemandaGL4 && sEstagioPrioL4.Contains(sEstagioPlano))
                                        {
                                            bDemandaGL4 = false;
                                            sEstagioPrioL4 = "";
                                        }
                                        if (bDemandaGL5 && sEstagioPrioL5.Contains(sEstagioPlano))
                                        {
                                            bDemandaGL5 = false;
                                            sEstagioPrioL5 = "";
                                        }
                                        if (bDemandaGL6 && sEstagioPrioL6.Contains(sEstagioPlano))
                                        {
                                            bDemandaGL6 = false;
                                            sEstagioPrioL6 = "";
                                        }
                                        if (bDemandaGL7 && sEstagioPrioL7.Contains(sEstagioPlano))
                                        {
                                            bDemandaGL7 = false;
                                            sEstagioPrioL7 = "";
                                        }
                                        if (bDemandaGL8 && sEstagioPrioL8.Contains(sEstagioPlano))
                                        {
                                            bDemandaGL8 = false;
                                            sEstagioPrioL8 = "";
                                        }
                                    }
                                }

                                // With a priority demand active the cursor and index stay put, so
                                // the same row is handled again.
                                if (!bDemandaPrioritariaLigado)
                                {
                                    bdsPlanoEstagios.MoveNext();
                                    bSaltouEstagio = false;
                                    iIndiceEstagio = iIndiceEstagio + 1;
                                }

                                // TFIS and ATUA then pass over following skippable rows for as
                                // long as validaEstagioDispensavelMomento allows, counting each in
                                // iIndiceEstagio. bSaltouDispensavel is set when bBuscaEV is on.
                                if ((sDomModoPlano != "TFCO") && (sDomModoPlano != "ATCO") && (sDomModoPlano != "ATMC") && !bDemandaPrioritariaLigado)
                                {
                                    string sEstagioSeguinte, sDispensavelSeguinte;

                                    sEstagioSeguinte = getsValor(ref bdsPlanoEstagios, "IDEstagio");

                                    sDispensavelSeguinte = getsValor(ref bdsPlanoEstagios, "DomDispensavel");

                                    bool bDispensavelSeguinte = (sDispensavelSeguinte.Trim().ToLower() != "false");
                                    while (iIndiceEstagio < iQtdEstagios && bDispensavelSeguinte && validaEstagioDispensavelMomento(sEstagioSeguinte, bPedFalse1, bPedFalse2))
                                    {
                                        if (bDispensavelSeguinte)
                                        {
                                            bdsPlanoEstagios.MoveNext();

                                            iIndiceEstagio = iIndiceEstagio + 1;
                                            if (bBuscaEV)
                                                bSaltouDispensavel = true;
                                        }
                                        else
                                            bSaltouDispensavel = false;

                                        sEstagioSeguinte = getsValor(ref bdsPlanoEstagios, "IDEstagio");
                                        sDispensavelSeguinte = getsValor(ref bdsPlanoEstagios, "DomDispensavel");
                                        bDispensavelSeguinte = (sDispensavelSeguinte.Trim().ToLower() != "false");
                                    }
                                }

                                // Before the last ATCO or ATMC stage, the cycle length is
                                // estimated from the elapsed time, the transition into the last
                                // stage and its TempoVD.
                                if ((sDomModoPlano == "ATCO" || sDomModoPlano == "ATMC") && (iIndiceEstagio == iQtdEstagios - 1 && !bDescontandoTempo) &&
                                    !bAcrescentandoTempo)
                                {
                                    double dTempoDecorrido = System.DateTime.Now.Subtract(dIniCiclo).TotalSeconds;
                                    int iTempoVDUltimo = getiValor(ref bdsPlanoEstagios, "TempoVD");
                                    string sEstagioAux = getsValor(ref bdsPlanoEstagios, "IDEstagio");
                                    int iEntreVerde = getUlttEntreverdes(oAnel, iTabela, sEstagioDes, sEstagioAux);
                                    // Example: 55 s elapsed, a 4 s transition and 25 s TempoVD
                                    // give 84 against a 90 s cycle, leaving 6 s for the last
                                    // stage.
                                    int iTempoCicloEstimado = (int)dTempoDecorrido + iEntreVerde + iTempoVDUltimo;
                                    iTempoFaltaCiclo = 0;
                                    if (iTempoCicloEstimado < iCicloP)
                                    {
                                        iTempoFaltaCiclo = iCicloP - iTempoCicloEstimado;

                                        if (bLogFull)
                                            AddLog("ATCO - Tempo de Ciclo abaixo do anormal: " + iTempoCicloEstimado.ToString() + "/ Correto: " + iCicloP.ToString());
                                    }
                                }

                                // End of cycle, reached once the index passes the last row. A
                                // priority demand holds the index and defers this.
                                if (iIndiceEstagio >= iQtdEstagios && !bDemandaPrioritariaLigado)
                                {
                                    iSegCiclo = 0;
                                    aProxEstagio.Clear();

                                    bdsPlanoEstagios.MoveFirst();

                                    iIndiceEstagio = 0;
                                    iErroCountInterno = 0;

                                    // OnCiclo and iOnCiclo receive the ticks counted this cycle.
                                    // The counter then restarts.
                                    if (OnCiclo != null)
                                        OnCiclo(iTotalSegAux, oAnel, System.DateTime.Now.ToLongTimeString());

                                    iOnCiclo = iTotalSegAux;

                                    if (bLogFull)
                                        AddLog("Executando Anel0" + oAnel.ToString() + "/Plano: " + sIDPlano + "/  CiClo: " + iTotalSegAux.ToString());
                                    iTotalSegAux = 0;
                                    #region controle para descarte ou acrescimo
                                    // bRecalcula marks that an offset adjustment just finished,
                                    // which skips this cycle's position check.
                                    bool bRecalcula = false;

                                    // When the transition used at start differed from the planned
                                    // one, the discount is re-checked here. A finished discount
                                    // clears both offset flags.
                                    if (bDescontandoTempo & bAcionamentoSalto)
                                    {
                                        int iTempoRestantePlano = 0;
                                        bDescontandoTempo = checaTempoDesconto(oAnel, ref iTempoRestantePlano);
                                        if (!bDescontandoTempo)
                                        {
                                            bAcrescentandoTempo = false;
                                            iTotalSeg = 0;
                                            AddLog("Desconto de tempo ajuste Plano Desativado");
                                            bRecalcula = true;
                                        }
                                        else
                                            AddLog("tempo para desconto ajuste Plano: " + iTempoRestantePlano.ToString());
                                    }
                                    // The same re-check applies to an increase.
                                    if (bAcrescentandoTempo & bAcionamentoSalto)
                                    {
                                        int iTempoRestantePlano = 0;
                                        bAcrescentandoTempo = checaTempoAcrescimo(oAnel, ref iTempoRestantePlano);
                                        if (!bAcrescentandoTempo)
                                        {
                                            bDescontandoTempo = false;
                                            AddLog("Acrecimo de tempo ajuste Plano Desativado");
                                            bRecalcula = true;
                                        }
                                        else
                                            AddLog("tempo para acrescimo ajuste Plano: " + iTempoRestantePlano.ToString());
                                    }

                                    if (!bDescontandoTempo && !bAcrescentandoTempo)
                                    {
                                        // A forbidden transition in a cycle that ended in step
                                        // re-runs the plan setup on the next pass.
                                        if (bTransicaoProibida)
                                        {
                                            bCarregaPlano = true;
                                            bTransicaoProibida = false;
                                            AddLog("Houve transição proibida reajusta ciclo");
                                        }

                                        // Coordinated plans without the manual key compare the
                                        // measured cycle with iCicloP. Seconds are truncated, so
                                        // 90.9 s passes for 90 and 91.6 s fails.
                                        if ((sDomModoPlano == "TFCO" || sDomModoPlano == "ATCO" || sDomModoPlano == "ATMC") && !bChavedeManual && System.DateTime.Now > dIniCiclo)
                                        {
                                            double t1 = System.DateTime.Now.Subtract(dIniCiclo).TotalSeconds;
                                            if ((int)t1 != iCicloP)
                                            {
                                                // A mismatch ends the stage loop unless both an
                                                // increase and a discount were applied. Clearing
                                                // sIDPlano forces a fresh plan choice and a
                                                // re-position on the next load.
                                                if (!bCalculaAjusteProximo)
                                                {
                                                    bQuebraLoop = true;
                                                    bTransicaoProibida = false;
                                                    sIDPlanoEstPrioritario = sIDPlano;
                                                    sIDPlano = "";
                                                    if ((int)t1 > iCicloP)
                                                        AddLog("Tempo de Ciclo acima do anormal: " + t1.ToString() + "/ Correto: " + iCicloP.ToString());
                                                    else
                                                        AddLog("Tempo de Ciclo abaixo do anormal: " + t1.ToString() + "/ Correto: " + iCicloP.ToString());
                                                    AddLog("Inicio: " + dIniCiclo.ToLongTimeString() + "/ Final: " + System.DateTime.Now.ToLongTimeString());
                                                    AddLog("Reiniciando Plano: " + sPlano);
                                                    bAlteraTVD = false;
                                                    bDvazio = false;
                                                    bAjusteUltimoEstagio = false;
                                                    iTempoFaltaCiclo = 0;
                                                    break;
                                                }
                                                if (!bCalculaAjusteOrigem)
                                                {
                                                    bQuebraLoop = true;
                                                    bTransicaoProibida = false;
                                                    sIDPlanoEstPrioritario = sIDPlano;
                                                    sIDPlano = "";
                                                    if ((int)t1 < iCicloP)
                                                        AddLog("Tempo de Ciclo abaixo do anormal: " + t1.ToString() + "/ Correto: " + iCicloP.ToString());
                                                    else
                                                        AddLog("Tempo de Ciclo acima do anormal: " + t1.ToString() + "/ Correto: " + iCicloP.ToString());
                                                    AddLog("Inicio: " + dIniCiclo.ToLongTimeString() + "/ Final: " + System.DateTime.Now.ToLongTimeString());
                                                    AddLog("Reiniciando Plano: " + sPlano);
                                                    bAlteraTVD = false;
                                                    bDvazio = false;
                                                    iContaFaltaTVS = 0;
                                                    bAjusteUltimoEstagio = false;
                                                    iTempoFaltaCiclo = 0;
                                                    break;
                                                }
                                            }
                                        }

                                        // If the clock now reads earlier than the cycle start, the
                                        // reversed difference is tested with the same restart
                                        // rules.
                                        if ((sDomModoPlano == "TFCO" || sDomModoPlano == "ATCO" || sDomModoPlano == "ATMC") && !bChavedeManual && dIniCiclo > System.DateTime.Now)
                                        {
                                            double t12 = dIniCiclo.Subtract(System.DateTime.Now).TotalSeconds;
                                            if ((int)t12 != iCicloP)
                                            {
                                                if (!bCalculaAjusteProximo)
                                                {
                                                    bQuebraLoop = true;
                                                    bTransicaoProibida = false;
                                                    sIDPlanoEstPrioritario = sIDPlano;
                                                    sIDPlano = "";
                                                    if ((int)t12 > iCicloP)
                                                        AddLog("Tempo de Ciclo acima do normal: " + t12.ToString() + "/ Correto: " + iCicloP.ToString());
                                                    else
                                                        AddLog("Tempo de Ciclo abaixo do normal: " + t12.ToString() + "/ Correto: " + iCicloP.ToString());
                                                    AddLog("Inicio: " + dIniCiclo.ToLongTimeString() + "/ Final: " + System.DateTime.Now.ToLongTimeString());
                                                    AddLog("Reiniciando Plano: " + sPlano);
                                                    bAlteraTVD = false;
                                                    bDvazio = false;
                                                    bAjusteUltimoEstagio = false;
                                                    iTempoFaltaCiclo = 0;
                                                    break;
                                                }
                                                if (!bCalculaAjusteOrigem)
                                                {
                                                    bQuebraLoop = true;
                                                    bTransicaoProibida = false;
                                                    sIDPlanoEstPrioritario = sIDPlano;
                                                    sIDPlano = "";
                                                    if ((int)t12 < iCicloP)
                                                        AddLog("Tempo de Ciclo abaixo do anormal: " + t12.ToString() + "/ Correto: " + iCicloP.ToString());
                                                    else
                                                        AddLog("Tempo de Ciclo acima do anormal: " + t12.ToString() + "/ Correto: " + iCicloP.ToString());
                                                    AddLog("Reiniciando Plano: " + sPlano);
                                                    bAlteraTVD = false;
                                                    bDvazio = false;
                                                    iContaFaltaTVS = 0;
                                                    bAjusteUltimoEstagio = false;
                                                    iTempoFaltaCiclo = 0;
                                                    break;
                                                }
                                            }
                                        }

                                        // bAlteracaoRelogio is raised elsewhere. It forces a
                                        // reload so the plan is repositioned against the changed
                                        // clock.
                                        if (bAlteracaoRelogio)
                                        {
                                            bAlteracaoRelogio = false;
                                            bQuebraLoop = true;
                                            bTransicaoProibida = false;
                                            sIDPlanoEstPrioritario = sIDPlano;
                                            sIDPlano = "";
                                            AddLog("Relógio Alterado desde o início do Ciclo");
                                            AddLog("Reiniciando Plano: " + sPlano);
                                            bAlteraTVD = false;
                                            bDvazio = false;
                                            iContaFaltaTVS = 0;
                                            break;
                                        }

                                        // Both flags are cleared after every in-step cycle, so
                                        // from the next cycle on any wrong cycle length restarts
                                        // the plan.
                                        bCalculaAjusteOrigem = false;
                                        bCalculaAjusteProximo = false;
                                    }
                                    #endregion

                                    #region Controle Plano Forçado
                                    _ = dFimForcaPlano;
                                    _ = dIniForcaPlano;
                                    // The forced window is re-evaluated at every cycle end, since
                                    // its times can change while the plan runs.
                                    bNaoTrocaPlano = (dIniForcaPlano < DateTime.Now && dFimForcaPlano > DateTime.Now);

                                    if (bNaoTrocaPlano)
                                        sPlanoForcado = "ON";
                                    else
                                        sPlanoForcado = "OFF";

                                    // Outside a forced window the plan is re-chosen. A different
                                    // answer ends the stage loop through the sPlano comparison and
                                    // resets the error counters.
                                    if (!bQuebraLoop && !bNaoTrocaPlano)
                                    {
                                        sPlano = sIDPlano;
                                        sIDPlanoEstPrioritario = sIDPlano;
                                        sIDPlano = checaPlanoNovo(oAnel, ref sDomModoPlano, false);
                                        if (sPlano != sIDPlano)
                                        {
                                            AddLog("Novo Plano Detectado: " + sIDPlano);
                                            bAlteraTVD = false;
                                            bDvazio = false;
                                            bAbortouVerde = false;
                                            iErroCountInterno = 0;
                                            bGPIO = true;
                                            bCicloEstavel = false;
                                            iContaFaltaTVS = 0;
                                        }
                                    }

                                    // Inside a forced window, a running plan other than sIDPlanoF
                                    // is broken off so the forced plan loads.
                                    if (bNaoTrocaPlano)
                                    {
                                        if (sIDPlano != sIDPlanoF)
                                        {
                                            AddLog("Forçando Novo Plano: " + sIDPlanoF);
                                            bQuebraLoop = true;
                                            bAlteraTVD = false;
                                            bDvazio = false;
                                            bAbortouVerde = false;
                                            iContaFaltaTVS = 0;
                                        }
                                    }
                                    #endregion

                                    bExecutandoEntreverde = false;

                                    #region Checagem da Posição
                                    // After a clean cycle of a coordinated plan, with no
                                    // adjustment and no forced plan, checaPosicaoAtual must
                                    // confirm the position. A false result reloads and repositions
                                    // the plan.
                                    if (!bRecalcula && (sDomModoPlano == "TFCO" || sDomModoPlano == "ATCO" || sDomModoPlano == "ATMC") && (!bDescontandoTempo && !bAcrescentandoTempo) && !bNaoTrocaPlano)
                                    {
                                        int iRelogio = 0;

                                        if (!checaPosicaoAtual(oAnel, iTabela, ref iRelogio))
                                        {
                                            AddLog("Correção Plano Detectado: " + sIDPlano);
                                            bAlteraTVD = false;
                                            bDvazio = false;
                                            bQuebraLoop = true;
                                            bAbortouVerde = false;
                                            iContaFaltaTVS = 0;
                                        }
                                    }
                                    #endregion

                                    // A pending programming reload waits until no adjustment is
                                    // running, then breaks so the outer loop can reload.
                                    if (bCarregaBDS && !bDescontandoTempo && !bAcrescentandoTempo)
                                    {
                                        AddLog("Atualização de Planos Detectada Reiniciando Plano");
                                        bQuebraLoop = true;
                                        bAbortouVerde = false;
                                        bAlteraTVD = false;
                                        bDvazio = false;
                                        iContaFaltaTVS = 0;
                                    }

                                    #region Ajuste de Tempo por OffSet
                                    // Ongoing adjustments are checked once per cycle. When
                                    // checaTempoDesconto or checaTempoAcrescimo returns false,
                                    // both flags clear and limpaSDN runs if bSDN is set.
                                    if (bDescontandoTempo)
                                    {
                                        int iTempoRestantePlano1 = 0;
                                        bDescontandoTempo = checaTempoDesconto(oAnel, ref iTempoRestantePlano1);
                                        if (!bDescontandoTempo)
                                        {
                                            bAcrescentandoTempo = false;
                                            iTotalSeg = 0;
                                            AddLog("Desconto de tempo ajuste Plano Desativado");
                                            bRecalcula = true;
                                            if (bSDN)
                                                limpaSDN();
                                        }
                                        else
                                            AddLog("tempo para desconto ajuste Plano: " + iTempoRestantePlano1.ToString());
                                    }
                                    if (bAcrescentandoTempo)
                                    {
                                        int iTempoRestantePlano1 = 0;
                                        bAcrescentandoTempo = checaTempoAcrescimo(oAnel, ref iTempoRestantePlano1);
                                        if (!bAcrescentandoTempo)
                                        {
                                            bDescontandoTempo = false;
                                            AddLog("Acrecimo de tempo ajuste Plano Desativado");
                                            bRecalcula = true;
                                            if (bSDN)
                                                limpaSDN();
                                        }
                                        else
                                            AddLog("tempo para acrescimo ajuste Plano: " + iTempoRestantePlano1.ToString());
                                    }
                                    
                                    double lAtualSeg = System.DateTime.Now.Subtract(dIniCiclo).TotalSeconds;
                                    // The cycle counts as stable only when the seconds since
                                    // dIniCiclo equal iCicloP exactly.
                                    bCicloEstavel = (lAtualSeg == iCicloP);
                                    if ((oAnel == 1) && bCicloEstavel)
                                        bGPIO = false;
                                    else
                                        bGPIO = true;
                                    // With the manual key engaged, the GPIO state is not reported
                                    // here.
                                    if (!bChavedeManual)
                                        if ((oAnel == 1) && OnGpIO != null)
                                            OnGpIO(oAnel, bGPIO);
                                    #endregion
                                }
                                #endregion

                                #region Protocolo de Descarte de Prioridade
                                // Response to a request for preemption
                                if (bNaoTrocaPlano && bDemandaPrioritariaLigado && !bDispensouPrioritariaLigado)
                                {
                                    // Under a forced window, a priority demand that ran in plan
                                    // PN97 without being dispensed has been served.
                                    if (sIDPlano == "PN97")
                                    {
                                        string info2 = "Demanda Prioritária atendida: " + sEstagioDes;
                                        // bprioA spares the demand flags on the next load. The
                                        // forced window is closed by setting both ends to now and
                                        // emptying sIDPlanoF.
                                        bprioA = true;
                                        bQuebraLoop = true;
                                        bAlteraTVD = false;
                                        bDvazio = false;
                                        bAbortouVerde = false;
                                        bNaoTrocaPlano = false;
                                        dIniForcaPlano = System.DateTime.Now;
                                        dFimForcaPlano = System.DateTime.Now;
                                        sIDPlanoF = "";
                                        bNaoTrocaPlano = false;
                                        bDemandaPrioritariaLigado = false;
                                        bDispensouPrioritariaLigado = false;
                                        // Demands whose lists include the row's stage are cleared
                                        // as served.
                                        if (bDemandaG1 && sEstagioPrioB1.Contains(sEstagioPlano))
                                        {
                                            bDemandaG1 = false;
                                            sEstagioPrioB1 = "";
                                        }
                                        if (bDemandaG2 && sEstagioPrioB2.Contains(sEstagioPlano))
                                        {
                                            bDemandaG2 = false;
                                            sEstagioPrioB2 = "";
                                        }
                                        if (bDemandaG3 && sEstagioPrioB3.Contains(sEstagioPlano))
                                        {
                                            bDemandaG3 = false;
                                            sEstagioPrioB3 = "";
                                        }
                                        if (bDemandaG4 && sEstagioPrioB4.Contains(sEstagioPlano))
                                        {
                                            bDemandaG4 = false;
                                            sEstagioPrioB4 = "";
                                        }
                                        if (bDemandaGL1 && sEstagioPrioL1.Contains(sEstagioPlano))
                                        {
                                            bDemandaGL1 = false;
                                            sEstagioPrioL1 = "";
                                        }
                                        if (bDemandaGL2 && sEstagioPrioL2.Contains(sEstagioPlano))
                                        {
                                            bDemandaGL2 = false;
                                            sEstagioPrioL2 = "";
                                        }
                                        if (bDemandaGL3 && sEstagioPrioL3.Contains(sEstagioPlano))
                                        {
                                            bDemandaGL3 = false;
                                            sEstagioPrioL3 = "";
                                        }
                                        if (bDemandaGL4 && sEstagioPrioL4.Contains(sEstagioPlano))
                                        {
                                            bDemandaGL4 = false;
                                            sEstagioPrioL4 = "";
                                        }
                                        if (bDemandaGL5 && sEstagioPrioL5.Contains(sEstagioPlano))
                                        {
                                            bDemandaGL5 = false;
                                            sEstagioPrioL5 = "";
                                        }
                                        if (bDemandaGL6 && sEstagioPrioL6.Contains(sEstagioPlano))
                                        {
                                            bDemandaGL6 = false;
                                            sEstagioPrioL6 = "";
                                        }
                                        if (bDemandaGL7 && sEstagioPrioL7.Contains(sEstagioPlano))
                                        {
                                            bDemandaGL7 = false;
                                            sEstagioPrioL7 = "";
                                        }
                                        if (bDemandaGL8 && sEstagioPrioL8.Contains(sEstagioPlano))
                                        {
                                            bDemandaGL8 = false;
                                            sEstagioPrioL8 = "";
                                        }
                                        if (OnErro != null)
                                            OnErro(info2, oAnel);
                                        AddLog(info2);
                                    }
                                }
                                #endregion
                                if (bErro)
                                {
                                    break;
                                }

                                //Atualiza tempo de Verde
                                if (bcarregaNovoTempoVerde)
                                {
                                    // New green times are loaded through carregaNovoTempoVerde,
                                    // both cursors are stepped through the rows and back to the
                                    // first, and the plan reloads.
                                    AddLog("Atualizando Tempo de Verde Alterado");
                                    carregaNovoTempoVerde();
                                    bdsPlanoEstagios.MoveFirst();
                                    bdsPlanoEstagiosF.MoveFirst();
                                    for (int x = 0; x < bdsPlanoEstagios.Count; x++)
                                    {
                                        bdsPlanoEstagios.MoveNext();
                                        bdsPlanoEstagiosF.MoveNext();
                                    }
                                    bdsPlanoEstagios.MoveFirst();
                                    bdsPlanoEstagiosF.MoveFirst();
                                    bcarregaNovoTempoVerde = false;
                                    bQuebraLoop = true;
                                }
                                #endregion
                            }
                            else
                            {
                                #region Dos Eventos Sem Blink ou Base de Programação em Reposição
                                // Response to a request for preemption
                                if (bNaoTrocaPlano && bDemandaPrioritariaLigado && !bDispensouPrioritariaLigado)
                                {
                                    // Non-timed modes use the same served-priority rule as the
                                    // timed branch, without clearing the demand lists.
                                    if (sIDPlano == "PN97")
                                    {
                                        string info2 = "Demanda Prioritária atendida: " + sEstagioDes;
                                        bprioA = true;
                                        bQuebraLoop = true;
                                        bAlteraTVD = false;
                                        bDvazio = false;
                                        bAbortouVerde = false;
                                        bNaoTrocaPlano = false;
                                        dIniForcaPlano = System.DateTime.Now;
                                        dFimForcaPlano = System.DateTime.Now;
                                        sIDPlanoF = "";
                                        bNaoTrocaPlano = false;
                                        bDemandaPrioritariaLigado = false;
                                        bDispensouPrioritariaLigado = false;
                                        if (OnErro != null)
                                            OnErro(info2, oAnel);
                                        AddLog(info2);
                                    }
                                }

                                // A low GPIO is reported on ring 1 and then raised, so listeners
                                // see the state before it is changed.
                                if (!bGPIO)
                                {
                                    if ((oAnel == 1) && OnGpIO != null)
                                        OnGpIO(oAnel, bGPIO);
                                    bGPIO = true;
                                }

                                // sAmareloPisc is ON only for PISC.
                                if (sDomModoPlano == "PISC")
                                    sAmareloPisc = "ON";
                                else
                                    sAmareloPisc = "OFF";
                                // setAPAG_PISC is applied once per plan load, with true for PISC
                                // and false for other modes.
                                if (!bPiscaAtivo)
                                    setAPAG_PISC(sDomModoPlano == "PISC", false);
                                bPiscaAtivo = true;

                                // Non-timed modes report a zero cycle, and the mode string itself
                                // goes out as the stage name.
                                if (OnCiclo != null)
                                    OnCiclo(0, oAnel, System.DateTime.Now.ToLongTimeString());
                                iOnCiclo = 0;

                                if (OnEstagio != null)
                                {
                                    bool bPedFalse = bDemandaG1 || bDemandaG2 || bDemandaG3 || bDemandaG4;

                                    bool bVeicFalse = bDemandaGL1 || bDemandaGL2 || bDemandaGL3 || bDemandaGL4;
                                    OnEstagio(sDomModoPlano, 0, oAnel, bPedFalse, bVeicFalse);
                                    sTempoEstagioAtual = 0.ToString();
                                    sEstagioAtual = sEstagioDes;
                                }

                                //Rotina de sincronismo
                                if (iDiv == 1)
                                {
                                    sec1 = System.DateTime.Now.Second;
                                    sec2 = sec1;
                                    while (sec2 == sec1)
                                    {
                                        Thread.Sleep(50);
                                        sec2 = System.DateTime.Now.Second;
                                    }
                                }
                                else
                                    Thread.Sleep(iPeriodo / iDiv);

                                // A pending programming reload runs inline here, and its result is
                                // not checked.
                                if (bCarregaBDS)
                                {
                                    carregaBDS2();
                                    bCarregaBDS = false;
                                }

                                _ = dFimForcaPlano;
                                _ = dIniForcaPlano;
                                // In this branch a forced window whose plan is PN97 does not count
                                // as forced.
                                bNaoTrocaPlano = (dIniForcaPlano < DateTime.Now && dFimForcaPlano > DateTime.Now && sIDPlanoF != "PN97");

                                // While a PN97 window is open, priority and G1 to G4 and GL1 to
                                // GL4 demand flags are dropped, listeners get all-clear, and
                                // sIDPlanoF takes the current plan.
                                if (dIniForcaPlano < DateTime.Now && dFimForcaPlano > DateTime.Now && sIDPlanoF == "PN97")
                                {
                                    bDemandaPrioritariaLigado = false;
                                    bDispensouPrioritariaLigado = false;
                                    bDemandaG1 = false;
                                    bDemandaG2 = false;
                                    bDemandaG3 = false;
                                    bDemandaG4 = false;
                                    bDemandaGL1 = false;
                                    bDemandaGL2 = false;
                                    bDemandaGL3 = false;
                                    bDemandaGL4 = false;
                                    bool bPedFalse = (bDemandaG1 || bDemandaG2 || bDemandaG3 || bDemandaG4);

                                    bool bVeicFalse = (bDemandaGL1 || bDemandaGL2 || bDemandaGL3 || bDemandaGL4);
                                    if (OnEstagio != null) OnEstagio(sDomModoPlano, 0, oAnel, bPedFalse, bVeicFalse);
                                    sIDPlanoF = sIDPlano;
                                }

                                if (bNaoTrocaPlano)
                                    sPlanoForcado = "ON";
                                else
                                    sPlanoForcado = "OFF";

                                if (!bNaoTrocaPlano)
                                {
                                    // Outside a forced window the plan is polled every tick. Any
                                    // new plan except PN97 resets the yellow groups, stops
                                    // blinking, sets all red and requests the start sequence.
                                    sIDPlano = checaPlanoNovo(oAnel, ref sDomModoPlano, false);
                                    if (sIDPlano != sPlano && sIDPlano != "PN97")
                                    {
                                        resetAmareloGrupos();
                                        setAPAG_PISC(false, true);
                                        AddLog("Novo Plano Detectado: " + sIDPlano);
                                        setTudoVermelho();
                                        bExecutandoEntreverde = true;
                                        bAbortouVerde = false;
                                        bTrocaPlano = true;
                                        iErroCountInterno = 0;
                                        iContaFaltaTVS = 0;
                                    }
                                }

                                // Inside a forced window, a different plan is broken off so the
                                // forced one loads.
                                if (bNaoTrocaPlano)
                                {
                                    if (sIDPlano != sIDPlanoF)
                                    {
                                        AddLog("Forçando Novo Plano: " + sIDPlanoF);
                                        bQuebraLoop = true;
                                        bAbortouVerde = false;
                                    }
                                }
                                #endregion
                            }
                            #endregion

                            #region Verificações
                            if (bErro)
                            {
                                break;
                            }
                            #endregion
                        }
                        #endregion

                        #region Apaga todos e verifica Plano Forçado
                        // A plan without stage rows is left blinking or off, or all red if the
                        // loop ended during plan setup.
                        if (bdsPlanoEstagios.Count == 0)
                        {
                            if (!bExecutandoEntreverde)
                                setAPAG_PISC(sDomModoPlano == "PISC", false);
                            else
                            {
                                setTudoVermelho();
                            }
                        }

                        _ = dFimForcaPlano;
                        _ = dIniForcaPlano;
                        // After the stage loop the forced window is checked again. A forced plan
                        // other than PN97 that is not running sets bQuebraLoop.
                        bNaoTrocaPlano = (dIniForcaPlano < DateTime.Now && dFimForcaPlano > DateTime.Now);

                        if (bNaoTrocaPlano)
                            sPlanoForcado = "ON";
                        else
                            sPlanoForcado = "OFF";
                        if (bNaoTrocaPlano)
                        {
                            if (sIDPlano != sIDPlanoF && sIDPlanoF != "PN97")
                            {
                                AddLog("Forçando Novo Plano: " + sIDPlanoF);
                                bQuebraLoop = true;
                                bAbortouVerde = false;
                            }
                        }
                        #endregion
                    }

                    // 100 ms pause between plan loads.
                    Thread.Sleep(100);
                    if (bErro)
                    {
                        break;
                    }
                }
                #endregion
            }
            catch (Exception err)
            {
                // Any exception ends the loops. It is logged, and setErro is called only if no
                // error was already flagged and the message does not contain the word thread.
                AddLog("Erro (RunPrincipal): " + err.Message);
                if (!bErro)
                {
                    if (err.Message.ToLower().IndexOf("thread") == -1)
                        setErro(err.Message, "RunPrincipal");
                }
                // GPIO is forced high on failure for ring 1, passing iAneis as the first argument.
                if ((oAnel == 1) && OnGpIO != null)
                    OnGpIO(iAneis, true);
            }

            // Every exit with bErro set goes through setFalha for this ring.
            if (bErro)
                setFalha(oAnel);

            try
            {
                // The thread field matching oAnel is aborted, and any exception from that is
                // swallowed. Values outside 1 to 4 abort nothing.
                if (oAnel == 1)
                    threadPrincipal1.Abort();
                if (oAnel == 2)
                    threadPrincipal2.Abort();
                if (oAnel == 3)
                    threadPrincipal3.Abort();
                if (oAnel == 4)
                    threadPrincipal4.Abort();
            }
            catch
            {
            }
        }
        #endregion
    }
}
