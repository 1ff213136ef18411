/*
 * Helper routines for a traffic signal controller with up to four rings. They create and start
 * each ring's worker thread and put signal groups into failure blink, a startup countdown or
 * all-off. They also choose the plan in force from the time table and compute intergreen, green
 * and delay timings into myEstagios, whose entries share indices with the UGFocal lamps in
 * CorGrupoF. The plan and stage methods share BindingSource cursors: each sets a Filter, walks
 * with MoveFirst/MoveNext and mostly clears the filter afterwards, so no caller should rely on a
 * cursor's filter or position across these calls. Exceptions go to setErro with the method name
 * instead of propagating.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using GrupoFocal;

namespace ClassRotinaSema
{
    public partial class ClsRotinaSemaV02
    {
        #region Threads
        // Cria a thread do anel (sem iniciar); iniPrincipal a inicia.
        public void iniRotinas(int iNAnel)
        {
            // The ring number is kept in iIDAnel, which checaPlanoNovo passes to OnErro.
            iIDAnel = iNAnel;
            try
            {
                // A thread already held for the ring is aborted and discarded before a new one is
                // made, so each ring holds at most one thread object.
                if (iNAnel == 1 && threadPrincipal1 != null) { threadPrincipal1.Abort(); threadPrincipal1 = null; AddLog("Abortando Rotina Principal"); }
                if (iNAnel == 2 && threadPrincipal2 != null) { threadPrincipal2.Abort(); threadPrincipal2 = null; AddLog("Abortando Rotina Principal"); }
                if (iNAnel == 3 && threadPrincipal3 != null) { threadPrincipal3.Abort(); threadPrincipal3 = null; AddLog("Abortando Rotina Principal"); }
                if (iNAnel == 4 && threadPrincipal4 != null) { threadPrincipal4.Abort(); threadPrincipal4 = null; AddLog("Abortando Rotina Principal"); }
            }
            catch
            {
            }
            Thread t = null;
            // Each ring gets its own parameterless entry point, because ThreadStart takes no
            // argument; all four forward to RunPrincipal with their ring number. A ring number
            // outside 1 to 4 creates nothing and logs nothing.
            if (iNAnel == 1) t = threadPrincipal1 = new Thread(RunPrincipal1);
            if (iNAnel == 2) t = threadPrincipal2 = new Thread(RunPrincipal2);
            if (iNAnel == 3) t = threadPrincipal3 = new Thread(RunPrincipal3);
            if (iNAnel == 4) t = threadPrincipal4 = new Thread(RunPrincipal4);
            if (t != null)
            {
                // As a background thread, a ring thread does not keep the process alive at exit.
                t.Priority = ThreadPriority.AboveNormal;
                t.IsBackground = true;
                AddLog("Recriando Rotina Principal");
            }
        }

        public void iniPrincipal(int iNAnel)
        {
            // Clears the failure flag that setFalha sets. iniRotinas must have created the ring's
            // thread beforehand: a thread nulled by setFalha or never created throws here, and a
            // Thread object can be started only once.
            bErro = false;
            if (iNAnel == 1) threadPrincipal1.Start();
            if (iNAnel == 2) threadPrincipal2.Start();
            if (iNAnel == 3) threadPrincipal3.Start();
            if (iNAnel == 4) threadPrincipal4.Start();
            AddLog("Ativando Rotina Principal");
        }

        private void RunPrincipal1() { RunPrincipal(1); }
        private void RunPrincipal2() { RunPrincipal(2); }
        private void RunPrincipal3() { RunPrincipal(3); }
        private void RunPrincipal4() { RunPrincipal(4); }

        #endregion

        #region Falha, Start e Pisca
        // Modo falha: grupos veiculares em amarelo piscante, demais apagados, e a thread do anel é abortada.
        public void setFalha(int iAnel)
        {
            sModo = "Modo Falha";
            AddLog("Modo Falha");
            bErro = true;
            // Loops over every slot of CorGrupoF, not only the groups of iAnel, and skips empty
            // slots.
            for (int i = 0; i < CorGrupoF.Length; i++)
            {
                if (CorGrupoF[i] == null) continue;
                CorGrupoF[i].bModoPiscanteFalha = true;
                // Vehicle groups (bGrupoF) get blinking amber with iAmareloApagado 4 and all other
                // groups go dark. All the other amber and red counters are zeroed, so no pending
                // timing carries into the failure display.
                CorGrupoF[i].iAmareloApagado = CorGrupoF[i].bGrupoF ? 4 : 0;
                CorGrupoF[i].iVermApagado = 0;
                CorGrupoF[i].iAmareloLigado = 0;
                CorGrupoF[i].iVermLigado = 0;
                CorGrupoF[i].bAMPiscante = CorGrupoF[i].bGrupoF;
                CorGrupoF[i].LED(CorGrupoF[i].bGrupoF ? UGFocal.StructLed.amar : UGFocal.StructLed.des, 0);
            }
            try
            {
                // The lamps are set before the ring's thread stops. A thread that is already null
                // raises an exception that the empty catch absorbs.
                if (iAnel == 1) { threadPrincipal1.Abort(); threadPrincipal1 = null; }
                if (iAnel == 2) { threadPrincipal2.Abort(); threadPrincipal2 = null; }
                if (iAnel == 3) { threadPrincipal3.Abort(); threadPrincipal3 = null; }
                if (iAnel == 4) { threadPrincipal4.Abort(); threadPrincipal4 = null; }
            }
            catch
            {
            }
        }

        // Partida: false = iSegundos de amarelo piscante nos grupos veiculares; true = iSegundos de vermelho geral.
        private void setStart(bool bVermelho, int iSegundos)
        {
            bStart = true;
            sModo = bVermelho ? "RestartVM" : "RestartAM";
            AddLog(bVermelho ? "Modo Start ( " + iSegundos + " Vermelho)" : "Modo Start ( " + iSegundos + " AMP Piscante)");
            // Counts down from iSegundos to 1, passing the seconds left to LED on each pass so the
            // countdown can be shown. iSegundos of 0 or less skips straight to the end.
            for (int iContador = iSegundos; iContador > 0; iContador--)
            {
                for (int i = 0; i < myGrupos.Count; i++)
                {
                    // Unlike setFalha and setAPAG_PISC, this loop walks myGrupos and casts each
                    // entry to UGFocal.
                    UGFocal gf = (UGFocal)myGrupos[i];
                    gf.bModoPiscanteFalha = false;
                    if (bVermelho)
                    {
                        gf.bAMPiscante = false;
                        gf.LED(UGFocal.StructLed.verm, iContador);
                    }
                    else if (gf.bGrupoF)
                    {
                        gf.bAMPiscante = true;
                        gf.iAmareloApagado = 4;
                        gf.LED(UGFocal.StructLed.amar, iContador);
                    }
                    else
                        gf.LED(UGFocal.StructLed.des, 0);
                }
                // Um segundo do anel: o segundo do relógio com iDiv = 1, senão 1000 / iDiv ms.
                if (iDiv == 1)
                {
                    // Waits in 10 ms steps for the clock's second to change, so the first pass can
                    // last less than a full second.
                    int sec1 = DateTime.Now.Second;
                    while (sec1 == DateTime.Now.Second)
                        Thread.Sleep(10);
                }
                else
                    Thread.Sleep(1000 / iDiv);
            }
            // Only the red start clears bStart and finishes with setTudoVermelho. After an amber
            // start, bStart stays true.
            if (bVermelho)
            {
                bStart = false;
                setTudoVermelho();
            }
            AddLog("Fim Start");
            sModo = "";
        }

        // bPisca: amarelo piscante nos grupos veiculares e demais apagados; senão tudo apagado. blimpa só limpa o pisca.
        private void setAPAG_PISC(bool bPisca, bool blimpa)
        {
            for (int i = 0; i < CorGrupoF.Length; i++)
            {
                if (CorGrupoF[i] == null) continue;
                // Outcomes: blimpa true clears the blink on every group and leaves the lamps as
                // they are. bPisca true (blimpa false) blinks amber on vehicle groups and darkens
                // the rest. Both false darkens every group.
                bool bPiscaGrupo = !blimpa && bPisca && CorGrupoF[i].bGrupoF;
                CorGrupoF[i].bAMPiscante = bPiscaGrupo;
                CorGrupoF[i].iAmareloApagado = bPiscaGrupo ? 4 : 0;
                CorGrupoF[i].iVermApagado = 0;
                CorGrupoF[i].iAmareloLigado = 0;
                CorGrupoF[i].iVermLigado = 0;
                if (!blimpa)
                    CorGrupoF[i].LED(bPiscaGrupo ? UGFocal.StructLed.amar : UGFocal.StructLed.des, 0);
            }
        }

        private void resetAmareloGrupos()
        {
            try
            {
                // Walks myEstagios.Length but indexes CorGrupoF, so it relies on the two arrays
                // sharing indices. LED is not called, so the lamps keep their current color until
                // the next update.
                for (int i = 0; i < myEstagios.Length; i++)
                {
                    CorGrupoF[i].bAMPiscante = false;
                    CorGrupoF[i].iVermApagado = 0;
                    CorGrupoF[i].iVermLigado = 0;
                    CorGrupoF[i].iAmareloApagado = 0;
                    CorGrupoF[i].iAmareloLigado = 0;
                }
            }
            catch (Exception m)
            {
                setErro(m.Message, "resetAmareloGrupos");
            }
        }
        #endregion

        #region Planos
        // Plano em vigor pela tabela horária (eventos do AN01) ou o plano forçado; acerta sDomModoPlano,
        // sProximoPlano e sHoraPlanoAtual. bVerde: consulta repetida a cada segundo de verde, sem aviso de tabela vazia.
        private string checaPlanoNovo(int iNAnel, ref string sDomModoPlano, bool bVerde)
        {
            string result = "";
            // Kept as long time text. Convert.ToDateTime of a time-only string gives today's date
            // with that time, so the comparisons below compare times of day.
            string sHoraAtual = DateTime.Now.ToLongTimeString();
            try
            {
                bdsEventos.Filter = "IDAnel = 'AN01'";
                // DayOfWeek counts Sunday as 0, so shifting by one makes Monday 0 and Sunday 6.
                // That is the index into the DiaSemana mask, where "_" marks a day the event does
                // not run.
                int iDia = Convert.ToInt32(DateTime.Now.DayOfWeek) - 1;
                if (iDia == -1) iDia = 6;
                string sHora = "", sDias = "", sHoraPlano = "";
                if (!bNaoTrocaPlano)
                {
                    bdsEventos.MoveFirst();
                    if (bdsEventos.Count == 0)
                    {
                        sErro = "Não existe Tabela Horária: AN0" + iNAnel;
                        if (!bVerde && OnErro != null) OnErro(sErro, iIDAnel);
                        return "";
                    }
                    // Every event that has started by now and runs today overwrites the result, so
                    // the last such row in cursor order wins.
                    for (int i = 0; i < bdsEventos.Count; i++)
                    {
                        sHora = getsValor(ref bdsEventos, "HorInicio");
                        if (Convert.ToDateTime(sHora) <= Convert.ToDateTime(sHoraAtual))
                        {
                            sDias = getsValor(ref bdsEventos, "DiaSemana");
                            if (sDias[iDia].ToString() != "_")
                            {
                                sHoraPlano = sHora;
                                result = getsValor(ref bdsEventos, "IDPlano");
                            }
                        }
                        bdsEventos.MoveNext();
                    }
                    // Nenhum evento começou hoje: vale o último evento dos dias anteriores.
                    bool bDiaAnterior = false;
                    // Runs only when no event has started yet today. It steps back one day at a
                    // time, with Monday (0) wrapping to Sunday (6), and takes the latest-starting
                    // event enabled on that day. It stops at the first day that has one, after at
                    // most 8 tries. Example: at 05:00 on a Tuesday, with one event at 06:00 every
                    // day, Tuesday yields nothing and Monday's 06:00 event is chosen.
                    for (int iTentativa = 0; sHoraPlano == "" && iTentativa < 8 && !bDiaAnterior; iTentativa++)
                    {
                        iDia = iDia == 0 ? 6 : iDia - 1;
                        bdsEventos.MoveFirst();
                        for (int i = 0; i < bdsEventos.Count; i++)
                        {
                            sHora = getsValor(ref bdsEventos, "HorInicio");
                            sDias = getsValor(ref bdsEventos, "DiaSemana");
                            if (sDias[iDia].ToString() != "_" && (!bDiaAnterior || Convert.ToDateTime(sHora) > Convert.ToDateTime(sHoraPlano)))
                            {
                                sHoraPlano = sHora;
                                result = getsValor(ref bdsEventos, "IDPlano");
                                bDiaAnterior = true;
                            }
                            bdsEventos.MoveNext();
                        }
                        if (!bDiaAnterior) sHoraPlano = "";
                    }
                    bdsEventos.MoveFirst();
                }
                else
                {
                    // Forced plan (bNaoTrocaPlano): the result is sIDPlanoF. Its start time is
                    // that of its first time-table event, or else the time forcing began if that
                    // is already past, or else the current time.
                    result = sIDPlanoF;
                    bdsEventos.Filter = "IDAnel = 'AN01' and IDPlano = '" + sIDPlanoF + "'";
                    bdsEventos.MoveFirst();
                    if (bdsEventos.Count > 0)
                        sHoraPlano = getsValor(ref bdsEventos, "HorInicio");
                    else if (dIniForcaPlano < DateTime.Now)
                        sHoraPlano = dIniForcaPlano.ToLongTimeString();
                    else
                        sHoraPlano = sHoraAtual;
                }
                bdsEventos.Filter = null;
                // With no start time found, the plan fields set below keep their previous values
                // and the returned plan id is "". The forced branch always has a start time.
                if (sHoraPlano != "")
                {
                    bdsPlanosPG.Filter = "IDAnel = 'AN0" + iNAnel + "'";
                    bdsPlanosPG.MoveFirst();
                    // The next plan defaults to the ring's first plan row. If the current plan is
                    // the last row, MoveNext stays on it, the id compares equal, and the next plan
                    // wraps to the first.
                    sProximoPlano = getsValor(ref bdsPlanosPG, "IDPlano");
                    for (int i = 0; i < bdsPlanosPG.Count; i++)
                    {
                        if (getsValor(ref bdsPlanosPG, "IDPlano") == result)
                        {
                            bdsPlanosPG.MoveNext();
                            if (getsValor(ref bdsPlanosPG, "IDPlano") != result)
                                sProximoPlano = getsValor(ref bdsPlanosPG, "IDPlano");
                            break;
                        }
                        bdsPlanosPG.MoveNext();
                    }
                    bdsPlanosPG.Filter = "IDAnel = 'AN0" + iNAnel + "' and IDPlano = '" + result + "'";
                    bdsPlanosPG.MoveFirst();
                    // DomModo of the plan, for example "ATUA", which makes
                    // getTotalVerdesAposDispensavel use TempoMinVD. It is "" when the plan has no
                    // row for this ring.
                    sDomModoPlano = bdsPlanosPG.Count > 0 ? getsValor(ref bdsPlanosPG, "DomModo") : "";
                    bdsPlanosPG.Filter = null;
                    sHoraPlanoAtual = sHoraPlano;
                }
            }
            catch (Exception m)
            {
                setErro(m.Message, "checaPlanoNovo");
            }
            return result;
        }

        // Hora de início do evento em vigor em sHoraLocal; sHoraLocal quando o evento é do próprio sIDPlano.
        private string selHoraEventoProxPlano(string sHoraLocal, int iNumAnel, string sIDPlano)
        {
            string result = "";
            try
            {
                int iDia = Convert.ToInt32(DateTime.Now.DayOfWeek) - 1;
                if (iDia == -1) iDia = 6;
                string sHora = "", sDias = "", sPlano = "";
                bdsEventos.MoveFirst();
                // The same scan as checaPlanoNovo but measured against sHoraLocal: the last event
                // in cursor order that started by then and runs today.
                for (int i = 0; i < bdsEventos.Count; i++)
                {
                    sHora = getsValor(ref bdsEventos, "HorInicio");
                    sDias = getsValor(ref bdsEventos, "DiaSemana");
                    if (Convert.ToDateTime(sHora) <= Convert.ToDateTime(sHoraLocal) && sDias[iDia].ToString() != "_")
                    {
                        result = sHora;
                        sPlano = getsValor(ref bdsEventos, "IDPlano");
                    }
                    bdsEventos.MoveNext();
                }
                bool bDiaAnterior = false;
                // Earlier days use the opposite test, events starting at or after sHoraLocal. On
                // the first day back that has any, the earliest of them is kept.
                for (int iTentativa = 0; result == "" && iTentativa < 8 && !bDiaAnterior; iTentativa++)
                {
                    iDia = iDia == 0 ? 6 : iDia - 1;
                    bdsEventos.MoveFirst();
                    for (int i = 0; i < bdsEventos.Count; i++)
                    {
                        sHora = getsValor(ref bdsEventos, "HorInicio");
                        sDias = getsValor(ref bdsEventos, "DiaSemana");
                        if (Convert.ToDateTime(sHora) >= Convert.ToDateTime(sHoraLocal) && sDias[iDia].ToString() != "_")
                        {
                            if (!bDiaAnterior || Convert.ToDateTime(sHora) <= Convert.ToDateTime(result))
                            {
                                result = sHora;
                                sPlano = getsValor(ref bdsEventos, "IDPlano");
                            }
                            bDiaAnterior = true;
                        }
                        bdsEventos.MoveNext();
                    }
                    if (!bDiaAnterior) result = "";
                }
                bdsEventos.MoveFirst();
                if (sPlano == sIDPlano)
                    result = sHoraLocal;
            }
            catch (Exception m)
            {
                setErro(m.Message, "selHoraEventoProxPlano");
            }
            return result;
        }

        // Marca os grupos ativos no plano (PlanoGrupos.DomAtivo) e devolve a tabela de entreverdes (1 ou 2).
        private int resetGruposParaPlanos(int iNAnel, string sIDPlano)
        {
            int result = 0;
            try
            {
                bdsPlanoGrupos.Filter = "IDAnel = 'AN0" + iNAnel.ToString() + "' and IDPlano = '" + sIDPlano + "'";
                bdsPlanoGrupos.MoveFirst();
                // The intergreen table number comes from the plan's first PlanoGrupos row. It is 0
                // if reading it throws.
                result = getiValor(ref bdsPlanoGrupos, "TbEntreVerdes");
                // An entry is active (bOK) when any row of the plan names its group with DomAtivo
                // other than "false", compared case-insensitively. Groups with no row stay
                // inactive. Example: "False" makes a group inactive, while "0" or an empty value
                // makes it active.
                for (int i = 0; i < myEstagios.Length; i++)
                {
                    myEstagios[i].bOK = false;
                    bdsPlanoGrupos.MoveFirst();
                    for (int j = 0; j < bdsPlanoGrupos.Count; j++)
                    {
                        if (getsValor(ref bdsPlanoGrupos, "IDComponente") == myEstagios[i].IDGrupo &&
                            getsValor(ref bdsPlanoGrupos, "DomAtivo").ToLower() != "false")
                        {
                            myEstagios[i].bOK = true;
                            break;
                        }
                        bdsPlanoGrupos.MoveNext();
                    }
                }
                bdsPlanoGrupos.Filter = null;
                bdsPlanoGrupos.MoveFirst();
            }
            catch (Exception m)
            {
                setErro(m.Message, "resetGruposParaPlanos");
            }
            return result;
        }

        // Relê os tempos de verde (PPSelPlanoEstagioPG) mantendo filtro e ordem dos cursores.
        private void carregaNovoTempoVerde()
        {
            // The XML files are read from the controller's own folder under Xml. When bWCE is set
            // and the fixed folder exists, that folder is used instead.
            string sPerfilXml = ".\\Xml\\" + sNomeControlador + "\\";
            if (bWCE && Directory.Exists("\\Hard Disk\\RenraRex2017\\Xml"))
                sPerfilXml = "\\Hard Disk\\RenraRex2017\\Xml\\";
            // Both filters are saved first. They are reapplied together with the sort only when
            // both reloads report success; otherwise the cursors stay as updatBds left them.
            string sFiltro = bdsPlanoEstagios.Filter;
            string sFiltroF = bdsPlanoEstagiosF.Filter;
            if (updatBds(ref bdsPlanoEstagios, sPerfilXml + "PPSelPlanoEstagioPG.xml") &&
                updatBds(ref bdsPlanoEstagiosF, sPerfilXml + "PPSelPlanoEstagioPG.xml"))
            {
                bdsPlanoEstagios.Sort = "IDAnel, IDPlano, NumSeq";
                bdsPlanoEstagios.Filter = sFiltro;
                bdsPlanoEstagiosF.Sort = "IDAnel, IDPlano, NumSeq";
                bdsPlanoEstagiosF.Filter = sFiltroF;
                AddLog("Tempos de Verde Atualizados");
            }
            else
                setErro("Falha ao reler PPSelPlanoEstagioPG.xml", "carregaNovoTempoVerde");
        }

        // A posição no ciclo coordenado é corrigida pelo reinício do plano quando o ciclo medido difere de iCicloP.
        private bool checaPosicaoAtual(int iNAnel, int iTabela, ref int iRelogio)
        {
            return true;
        }
        #endregion

        #region Entreverdes
        // Maior amarelo + vermelho de limpeza dos grupos da origem na transição, da tabela 1 ou 2.
        private int getUlttEntreverdes(int iNAnel, int iTabela, string sOrigem, string sDestino)
        {
            int iMaior = 0;
            try
            {
                // Same origin and destination means there is no transition, so the result is 0.
                if (sOrigem == sDestino) return 0;
                bdsEstagiosGrupos.Filter = "IDAnel = 'AN0" + iNAnel.ToString() + "' and IDEstagio = '" + sOrigem + "'";
                bdsEstagiosGrupos.MoveFirst();
                // Takes the largest amber-plus-red sum over the origin's groups. Example: groups
                // with 3+2 and 4+0 give 5. A group with no matching row adds 0.
                for (int i = 0; i < bdsEstagiosGrupos.Count; i++)
                {
                    int iAmarelo = 0, iVermelho = 0;
                    TEntVerdes(iNAnel, sOrigem, sDestino, getsValor(ref bdsEstagiosGrupos, "IDComponente"), ref iAmarelo, ref iVermelho,
                        getsValor(ref bdsEstagiosGrupos, "DomTipo"), iTabela);
                    if (iMaior < iAmarelo + iVermelho)
                        iMaior = iAmarelo + iVermelho;
                    bdsEstagiosGrupos.MoveNext();
                }
            }
            catch (Exception m)
            {
                setErro(m.Message, "getUltEntreverdes");
            }
            return iMaior;
        }

        // Amarelo e vermelho de limpeza de um grupo na transição (VT = veicular "GV", PT = pedestre "GP").
        private void TEntVerdes(int iNAnel, string sOrigem, string sDestino, string sIDGrupo, ref int iTAm, ref int iTVm, string sDomTipoC, int iTabela)
        {
            try
            {
                BindingSource bds = null;
                // Picks one of four tables by table number and group type. Any other combination
                // returns at once, leaving iTAm and iTVm as they were passed in.
                if (iTabela == 1 && sDomTipoC == "GV") bds = bdsEntreVerdesVT1;
                if (iTabela == 2 && sDomTipoC == "GV") bds = bdsEntreVerdesVT2;
                if (iTabela == 1 && sDomTipoC == "GP") bds = bdsEntreVerdesPT1;
                if (iTabela == 2 && sDomTipoC == "GP") bds = bdsEntreVerdesPT2;
                if (bds == null) return;
                bds.Filter = "IDAnel = 'AN0" + iNAnel.ToString() + "' and IDEstagioO = '" + sOrigem + "' and IDEstagioD = '" + sDestino +
                             "' and IDComponente = '" + sIDGrupo + "'";
                // With no matching row the ref values are also left unchanged, so callers start
                // them at 0.
                if (bds.Count > 0)
                {
                    bds.MoveFirst();
                    iTAm = getiValor(ref bds, "TAmarelo");
                    iTVm = getiValor(ref bds, "TVermelhoL");
                }
                bds.Filter = null;
            }
            catch (Exception m)
            {
                setErro(m.Message, "TEntVerdes");
            }
        }

        // Devolve entreverde + verde e carrega as contagens dos grupos: os da origem cumprem verde restante,
        // amarelo e vermelho de limpeza; os do destino recebem o verde. Um grupo da origem que segue no
        // destino continua verde. bAlternativo: o destino não é o estágio seguinte da sequência do plano.
        private int setEntreverdes(int iNAnel, int iTempoVD, int iTabela, string sOrigem, string sDestino, bool bAlternativo, bool bAjuste,
                                   ref bool bImpEntreverde, string sIDPlano)
        {
            int result = iTempoVD;
            bImpEntreverde = false;
            try
            {
                // The result is the stage green plus the longest intergreen of the transition.
                // Example: iTempoVD 20 and a largest amber+red of 5 give 25.
                result = iTempoVD + getUlttEntreverdes(iNAnel, iTabela, sOrigem, sDestino);
                for (int i = 0; i < myEstagios.Length; i++)
                {
                    // Entries of stages that are neither origin nor destination lose any green
                    // they had left. This happens before the bOK check, so inactive entries are
                    // zeroed too.
                    if (myEstagios[i].IDEstagio != sOrigem && myEstagios[i].IDEstagio != sDestino)
                        myEstagios[i].iTVd = 0;
                    if (!myEstagios[i].bOK) continue;
                    if (myEstagios[i].IDEstagio == sOrigem)
                    {
                        int iAmarelo = 0, iVermelho = 0;
                        bool bSegueVerde = false;
                        for (int j = 0; j < myEstagios.Length; j++)
                            bSegueVerde |= myEstagios[j].IDEstagio == sDestino && myEstagios[j].IDGrupo == myEstagios[i].IDGrupo && myEstagios[j].bOK;
                        if (sOrigem != sDestino && !bSegueVerde)
                            TEntVerdes(iNAnel, sOrigem, sDestino, myEstagios[i].IDGrupo, ref iAmarelo, ref iVermelho,
                                myEstagios[i].bGrupoV ? "GV" : "GP", iTabela);
                        myEstagios[i].iTAm = iAmarelo;
                        myEstagios[i].iTVm = iVermelho;
                        // Origin groups hold green until their own intergreen must start, so all
                        // of them finish together. Example: result 25, iTempoVD 20, amber 3 and
                        // red 1 give iTVd = 25 − 20 − 3 − 1 = 1. A group that stays green in the
                        // destination has amber and red 0 and gets iTVd 5.
                        myEstagios[i].iTVd = result - iTempoVD - iAmarelo - iVermelho;
                        // With origin equal to destination, getUlttEntreverdes returned 0, so
                        // result equals iTempoVD and the whole green is given again.
                        if (sOrigem == sDestino) myEstagios[i].iTVd = result;
                    }
                    if (myEstagios[i].IDEstagio == sDestino && sOrigem != sDestino)
                    {
                        // Destination entries get the full green with no amber or red, and both
                        // delay flags are cleared before the delay rows below are applied.
                        myEstagios[i].iTAm = 0;
                        myEstagios[i].iTVm = 0;
                        myEstagios[i].iTVd = iTempoVD;
                        myEstagios[i].bAntecipa = false;
                        myEstagios[i].bAntrasoVerde = false;
                    }
                }
                // Atraso de grupos na transição: o grupo do destino abre o verde NumTempo s depois (bAntrasoVerde)
                // ou, com DomAntecipar, NumTempo s antes do fim do entreverde (bAntecipa).
                int iEntreverde = result - iTempoVD;
                bdsAtrasoGrupos.Filter = "IDAnel = 'AN0" + iNAnel.ToString() + "' and IDEstagioO = '" + sOrigem + "' and IDEstagioD = '" + sDestino + "'";
                bdsAtrasoGrupos.MoveFirst();
                for (int j = 0; j < bdsAtrasoGrupos.Count && sOrigem != sDestino; j++)
                {
                    string sGrupo = getsValor(ref bdsAtrasoGrupos, "IDComponente");
                    int iAtraso = getiValor(ref bdsAtrasoGrupos, "NumTempo");
                    // An empty value or any text other than "false" counts as anticipation.
                    bool bAntecipa = getsValor(ref bdsAtrasoGrupos, "DomAntecipar").Trim().ToLower() != "false";
                    for (int i = 0; i < myEstagios.Length; i++)
                    {
                        // Delay rows act only on a real transition and only on active destination
                        // entries of the named group.
                        if (myEstagios[i].IDEstagio != sDestino || myEstagios[i].IDGrupo != sGrupo || !myEstagios[i].bOK)
                            continue;
                        if (bAntecipa)
                        {
                            // Anticipation opens green iAtraso seconds before the intergreen ends,
                            // capped at the intergreen. Example: intergreen 5, NumTempo 2 and
                            // iTempoVD 20 give red 3, then green 22. bImpEntreverde tells the
                            // caller that this happened.
                            iAtraso = Math.Min(iAtraso, iEntreverde);
                            myEstagios[i].bAntecipa = true;
                            myEstagios[i].iTVm = iEntreverde - iAtraso;
                            myEstagios[i].iTVd = iTempoVD + iAtraso;
                            bImpEntreverde = true;
                        }
                        else
                        {
                            // Delay holds the group red for iAtraso seconds of the stage's green,
                            // capped at iTempoVD. Example: iTempoVD 20 and NumTempo 4 give red 4,
                            // then green 16.
                            iAtraso = Math.Min(iAtraso, iTempoVD);
                            myEstagios[i].bAntrasoVerde = true;
                            myEstagios[i].iTVm = iAtraso;
                            myEstagios[i].iTVd = iTempoVD - iAtraso;
                        }
                    }
                    bdsAtrasoGrupos.MoveNext();
                }
                bdsAtrasoGrupos.Filter = null;
            }
            catch (Exception m)
            {
                setErro(m.Message, "setEntreverdes");
            }
            return result;
        }

        // Transição proibida origem→destino: devolve o estágio alternativo e posiciona o cursor e iLoop nele;
        // sem proibição devolve o destino; "" quando o alternativo não está no plano.
        private string checaTransicoesProibidas(string sEstagioOrg, string sEstagioDes, ref int iLoop, string sAnel, bool bPrioritaria)
        {
            string sAlternativo = sEstagioDes;
            try
            {
                bdsEstaAlternativo.Filter = "IDAnel = 'AN0" + sAnel + "' and IDEstagioO = '" + sEstagioOrg + "' and IDEstagioD = '" + sEstagioDes + "'";
                // Exactly one alternative row is needed. None or several leave the destination
                // unchanged.
                if (bdsEstaAlternativo.Count != 1)
                    return sEstagioDes;
                bdsEstaAlternativo.MoveFirst();
                sAlternativo = getsValor(ref bdsEstaAlternativo, "IDEstagioA");
                AddLog("Transição Proibida entre: " + sEstagioOrg + " para " + sEstagioDes);
                AddLog("Estágio Alternativo: " + sAlternativo);
                // Searches the rows of bdsPlanoEstagios under whatever filter it has. When the
                // alternative is found, the cursor stays on it and iLoop gets its index, so the
                // caller carries on in the sequence from there.
                int iPos = bdsPlanoEstagios.Position;
                bdsPlanoEstagios.MoveFirst();
                for (int i = 0; i < bdsPlanoEstagios.Count; i++)
                {
                    if (getsValor(ref bdsPlanoEstagios, "IDEstagio") == sAlternativo)
                    {
                        iLoop = i;
                        return sAlternativo;
                    }
                    bdsPlanoEstagios.MoveNext();
                }
                // Not found: the cursor goes back to where it was.
                bdsPlanoEstagios.Position = iPos;
                // Com demanda prioritária o alternativo pode ser de outro plano (sIDPlanoEstPrioritario).
                if (bPrioritaria)
                    return sAlternativo;
                AddLog("Erro: Falta estágio Alternativo (" + sEstagioOrg + " -> " + sEstagioDes + ")");
            }
            catch (Exception m)
            {
                setErro(m.Message, "checaTransicoesProibidas");
            }
            finally
            {
                // Runs on every return, including the early ones, so the alternative table's
                // filter is always cleared.
                bdsEstaAlternativo.Filter = null;
            }
            return "";
        }
        #endregion

        #region Verdes
        private void setIncrementoVd(string sDestino, int iTempoVD)
        {
            // Sets rather than adds: every active entry of the destination stage gets iTVd =
            // iTempoVD.
            for (int i = 0; i < myEstagios.Length; i++)
            {
                if (myEstagios[i].IDEstagio == sDestino && myEstagios[i].bOK)
                    myEstagios[i].iTVd = iTempoVD;
            }
        }

        // Segundos de verde seguidos do grupo: soma 1 a cada segundo verde, zera fora do verde; "" zera todos.
        private void setTempoVDLigado(string sIDGrupo, int iLigado)
        {
            for (int i = 0; i < myEstagios.Length; i++)
            {
                // iLigado 0 zeroes the count and any other value is added to it. Matching is by
                // group, so a group that appears in several stages keeps one count in all of them.
                // Example: three calls with 1 give 3.
                if (sIDGrupo == "" || myEstagios[i].IDGrupo == sIDGrupo)
                    myEstagios[i].iTempoVDLigado = iLigado == 0 ? 0 : myEstagios[i].iTempoVDLigado + iLigado;
            }
        }

        // Menor verde já cumprido entre os grupos ativos do estágio.
        private int PegaTVSVerdesJaExecutados(string sEstagio)
        {
            // -1 means no active entry has been seen yet. A stage with no active entry returns 0.
            int iMenor = -1;
            for (int i = 0; i < myEstagios.Length; i++)
            {
                if (myEstagios[i].IDEstagio == sEstagio && myEstagios[i].bOK && (iMenor == -1 || myEstagios[i].iTempoVDLigado < iMenor))
                    iMenor = myEstagios[i].iTempoVDLigado;
            }
            return iMenor == -1 ? 0 : iMenor;
        }

        // true quando todo grupo ativo do estágio cumpre o TVS com o verde já executado mais iTempo
        // (ou segue verde no próximo estágio).
        private bool checaTVSVerdesJaExecutados(string sEstagio, int iTempo)
        {
            for (int i = 0; i < myEstagios.Length; i++)
            {
                // Example: iTVS 10 with 6 seconds done and iTempo 3 gives 9 < 10, so false; iTempo
                // 4 gives true. Inactive entries are skipped, so a stage with none returns true.
                if (myEstagios[i].IDEstagio == sEstagio && myEstagios[i].bOK && !myEstagios[i].bVerdeProximoEstagio &&
                    myEstagios[i].iTempoVDLigado + iTempo < myEstagios[i].iTVS)
                    return false;
            }
            return true;
        }

        // TVS que falta aos grupos da origem que estão verdes e perdem o verde no destino.
        private int getRestoTVSVerdesFaltaExecutar(string sEstagioOrg, string sEstagioDes, int iNAnel)
        {
            int iFalta = 0;
            for (int i = 0; i < myEstagios.Length; i++)
            {
                // Only entries that are currently counting green (iTempoVDLigado above 0) are
                // considered.
                if (myEstagios[i].IDEstagio != sEstagioOrg || !myEstagios[i].bOK || myEstagios[i].iTempoVDLigado == 0)
                    continue;
                bool bSegueVerde = false;
                for (int j = 0; j < myEstagios.Length; j++)
                    bSegueVerde |= myEstagios[j].IDEstagio == sEstagioDes && myEstagios[j].IDGrupo == myEstagios[i].IDGrupo && myEstagios[j].bOK;
                // The largest shortfall wins, and the result is never below 0. Example: TVS 10
                // with 4 seconds done and TVS 8 with 7 done give 6. A group that is also active in
                // the destination is skipped.
                if (!bSegueVerde && myEstagios[i].iTVS - myEstagios[i].iTempoVDLigado > iFalta)
                    iFalta = myEstagios[i].iTVS - myEstagios[i].iTempoVDLigado;
            }
            return iFalta;
        }

        // Um segundo de verde dos grupos do estágio (complemento de TVS).
        private void runEstagioCorVerde(int iNAnel, string sEstagio)
        {
            dHAnel = DateTime.Now;
            for (int i = 0; i < myEstagios.Length; i++)
            {
                // On each call, every qualifying entry lights green showing its seconds left, adds
                // 1 to its group's green count and loses one second. Entries already at 0 are left
                // alone, so repeated calls stop acting once iTVd runs out.
                if (myEstagios[i].IDEstagio == sEstagio && myEstagios[i].bOK && myEstagios[i].iTVd > 0 && CorGrupoF[i] != null)
                {
                    CorGrupoF[i].bModoPiscanteFalha = false;
                    CorGrupoF[i].LED(UGFocal.StructLed.ver, myEstagios[i].iTVd);
                    setTempoVDLigado(myEstagios[i].IDGrupo, 1);
                    myEstagios[i].iTVd--;
                }
            }
        }

        private void zeraTempoGrupos()
        {
            // Clears the countdowns but not iTempoVDLigado, which only setTempoVDLigado resets.
            for (int i = 0; i < myEstagios.Length; i++)
            {
                myEstagios[i].iTVd = 0;
                myEstagios[i].iTAm = 0;
                myEstagios[i].iTVm = 0;
            }
        }
        #endregion

        #region Dispensáveis
        private bool bChecaSeEDispensavel(string sEstagio, string sIDPlano, int iNAnel)
        {
            bool bDispensavel = false;
            try
            {
                bdsPlanoEstagiosF.Filter = "IDAnel = 'AN0" + iNAnel.ToString() + "' and IDPlano = '" + sIDPlano + "' and IDEstagio = '" + sEstagio + "'";
                bdsPlanoEstagiosF.MoveFirst();
                if (bdsPlanoEstagiosF.Count > 0)
                    bDispensavel = getsValor(ref bdsPlanoEstagiosF, "DomDispensavel").Trim().ToLower() != "false";
                bdsPlanoEstagiosF.Filter = null;
            }
            catch (Exception m)
            {
                setErro(m.Message, "bChecaSeEDispensavel");
            }
            return bDispensavel;
        }

        // true: o estágio dispensável pode ser saltado agora (nenhuma demanda ligada o pede).
        private bool validaEstagioDispensavelMomento(string sEstagio, bool bDemandaPed, bool bDemandaVeic)
        {
            // The four B and eight L demand flags are each checked against their own stage list.
            // Any single demand whose list holds the stage makes the result false.
            return !((bDemandaG1 && sEstagioPrioB1.Contains(sEstagio)) || (bDemandaG2 && sEstagioPrioB2.Contains(sEstagio)) ||
                     (bDemandaG3 && sEstagioPrioB3.Contains(sEstagio)) || (bDemandaG4 && sEstagioPrioB4.Contains(sEstagio)) ||
                     (bDemandaGL1 && sEstagioPrioL1.Contains(sEstagio)) || (bDemandaGL2 && sEstagioPrioL2.Contains(sEstagio)) ||
                     (bDemandaGL3 && sEstagioPrioL3.Contains(sEstagio)) || (bDemandaGL4 && sEstagioPrioL4.Contains(sEstagio)) ||
                     (bDemandaGL5 && sEstagioPrioL5.Contains(sEstagio)) || (bDemandaGL6 && sEstagioPrioL6.Contains(sEstagio)) ||
                     (bDemandaGL7 && sEstagioPrioL7.Contains(sEstagio)) || (bDemandaGL8 && sEstagioPrioL8.Contains(sEstagio)));
        }

        // Verde a dar quando um estágio dispensável é saltado: o ciclo menos o tempo já passado e os verdes e
        // entreverdes dos estágios seguintes, sem o dispensável e os já saltados neste ciclo.
        private int getTotalVerdesAposDispensavel(int iNAnel, string sIDPlano, string sEstagioOrg, string sDestinoDispensavel, int iTempoPassou,
                                                  string sDomModoPlano, ArrayList aProxEstagio, bool bAjuste)
        {
            int result = 0;
            try
            {
                bdsPlanoGrupos.Filter = "IDAnel = 'AN0" + iNAnel.ToString() + "' and IDPlano = '" + sIDPlano + "'";
                bdsPlanoGrupos.MoveFirst();
                // The intergreen table number comes from the plan's first PlanoGrupos row, and the
                // cycle length from the plan's first stage row.
                int iTabela = getiValor(ref bdsPlanoGrupos, "TbEntreVerdes");
                bdsPlanoGrupos.Filter = null;
                bdsPlanoEstagiosF.Filter = "IDAnel = 'AN0" + iNAnel.ToString() + "' and IDPlano = '" + sIDPlano + "'";
                bdsPlanoEstagiosF.MoveFirst();
                int iCiclo = getiValor(ref bdsPlanoEstagiosF, "NumCiclo");
                int iTotal = 0;
                string sEstagioAnterior = "";
                // Summing starts at sEstagioOrg: stages before it are passed over. Each later kept
                // stage adds the intergreen from the previous kept stage plus its own green, which
                // is TempoMinVD when DomModo is "ATUA" and TempoVD otherwise.
                for (int i = 0; i < bdsPlanoEstagiosF.Count; i++)
                {
                    string sEstagio = getsValor(ref bdsPlanoEstagiosF, "IDEstagio");
                    if (sEstagio != sDestinoDispensavel && !aProxEstagio.Contains(sEstagio))
                    {
                        if (sEstagioAnterior != "")
                        {
                            iTotal += getUlttEntreverdes(iNAnel, iTabela, sEstagioAnterior, sEstagio);
                            iTotal += getiValor(ref bdsPlanoEstagiosF, sDomModoPlano != "ATUA" ? "TempoVD" : "TempoMinVD");
                        }
                        if (sEstagioAnterior != "" || sEstagio == sEstagioOrg)
                            sEstagioAnterior = sEstagio;
                    }
                    bdsPlanoEstagiosF.MoveNext();
                }
                // Example: a cycle of 60 with 15 seconds passed and 30 seconds for the kept stages
                // leaves 15 seconds of green. The result can be negative when the kept stages need
                // more than is left of the cycle.
                result = iCiclo - iTempoPassou - iTotal;
                bdsPlanoEstagiosF.Filter = null;
            }
            catch (Exception m)
            {
                setErro(m.Message, "getTotalVerdesAposDispensavel");
            }
            return result;
        }
        #endregion
    }
}
