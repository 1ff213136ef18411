/*
 * Keeps one ring's stage green times in step with a target cycle position and works out where in
 * the cycle the controller stands now. AjustaEstagioTempoAcres and AjustaEstagioTempoDesc each
 * apply one step of a pending extension or reduction to the myEstagios entries of one stage. Each
 * of them first clears the opposite kind of adjustment on every entry, then hands what remains to
 * the other stages. checaTempoAcrescimo and checaTempoDesconto report whether any step is still
 * pending and how large the largest one is. definePosicaoAtual picks the active plan from
 * bdsEventos, aligns the plan start to the cycle and offset, and returns a seconds count plus a
 * bSoma flag. The static helpers convert between DateTime and seconds, measured either from
 * DataUnix or from a local-midnight base kept in Data24h.
 */
using System;
using System.Windows.Forms;
using VelviNo;

namespace ClassRotinaSema
{
    public partial class ClsRotinaSemaV02
    {
        //*************************************************************
        //  Estagios: IDEstagio, TVS, TMPE, ITVD, bOk, bEmergencia
        //*************************************************************
        private int AjustaEstagioTempoAcres(int iNAnel, string sEstagioO, string sEstagioD, int iTabela)
        {
            // Largest effective green among the enabled entries of sEstagioD: iTVd, plus iTVm when
            // bAntrasoVerde is set. It is the return value, and it stays 0 when no entry matches
            // or an exception occurs before any entry is read.
            int iMaior = 0;
            try
            {
                // Pega o Tempo do Entre Verde Anterior
                int iEntVerde = getUlttEntreverdes(iNAnel, iTabela, sEstagioO, sEstagioD) + 1;

                // iTotalAcre keeps the largest extension total still outstanding after this step
                // among the matching entries; the third loop copies it to every other stage. The
                // intergreen read above, raised by 1, is the part of iTMPE that the green may not
                // use.
                int iTotalAcre = 0;

                // First pass: every entry, matching or not, loses its pending reduction fields, so
                // an extension step never runs alongside a reduction; AjustaEstagioTempoDesc
                // clears the extension fields in the same way.
                for (int i = 0; i < myEstagios.Length; i++)
                {
                    myEstagios[i].iTVDesc = 0;
                    myEstagios[i].iTVDescMax = 0;
                    myEstagios[i].iTVTotalDesconto = 0;

                    int iTVAcre = 0;
                    // Only enabled entries of the destination stage are lengthened. A stage may
                    // have several entries; each is adjusted on its own here and they are
                    // equalised in the second pass.
                    if ((myEstagios[i].IDEstagio == sEstagioD) && myEstagios[i].bOK)
                    {
                        int iAprov = iEntVerde;
                        // With delayed green the iTVm seconds also come out of iTMPE, so the
                        // ceiling iTMax is lower. Example: iTMPE 60, intergreen 4 (iEntVerde 5),
                        // iTVm 3 → iAprov 8, iTMax 52.
                        if (myEstagios[i].bAntrasoVerde) iAprov = iEntVerde + myEstagios[i].iTVm;
                        int iTMax = myEstagios[i].iTMPE - iAprov;
                        // An entry already at or above the ceiling takes no extension: the else
                        // branch clears its step and remaining total, so it passes nothing on to
                        // the other stages.
                        if (myEstagios[i].iTVd < iTMax)
                        {
                            if (myEstagios[i].ITVDAcre > 0)
                            {
                                // Applies one ITVDAcre step, trimmed so that iTVd never passes
                                // iTMax. Example: iTMax 55, iTVd 50, ITVDAcre 8 → 58 > 55, so the
                                // step becomes 5, iTVd becomes 55 and 5 is taken from
                                // iTVTotalAcrescmo.
                                iTVAcre = myEstagios[i].iTVd + myEstagios[i].ITVDAcre;
                                if (iTVAcre > iTMax)
                                {
                                    iTVAcre = iTMax - myEstagios[i].iTVd;
                                    myEstagios[i].ITVDAcre = iTVAcre;
                                    myEstagios[i].iTVd += myEstagios[i].ITVDAcre;
                                    myEstagios[i].iTVTotalAcrescmo -= myEstagios[i].ITVDAcre;
                                }
                                else
                                {
                                    myEstagios[i].iTVd += myEstagios[i].ITVDAcre;
                                    myEstagios[i].iTVTotalAcrescmo -= myEstagios[i].ITVDAcre;
                                }

                                // Tapers the next step down to what is left of the total. Example:
                                // total 12, step 5 → 7 left, so the step stays 5; on the next call
                                // 2 is left and the step becomes 2; on the call after that 0 is
                                // left and both step and total are zeroed.
                                if (myEstagios[i].iTVTotalAcrescmo <= myEstagios[i].ITVDAcre)
                                {
                                    if (myEstagios[i].iTVTotalAcrescmo > 0)
                                        myEstagios[i].ITVDAcre = myEstagios[i].iTVTotalAcrescmo;
                                    else
                                    {
                                        myEstagios[i].ITVDAcre = 0;
                                        myEstagios[i].iTVTotalAcrescmo = 0;
                                    }
                                    // The remainder here is either positive or has just been set
                                    // to 0, so a finished entry never raises iTotalAcre.
                                    if (iTotalAcre < myEstagios[i].iTVTotalAcrescmo)
                                        iTotalAcre = myEstagios[i].iTVTotalAcrescmo;
                                }
                                else
                                {
                                    if (iTotalAcre < myEstagios[i].iTVTotalAcrescmo)
                                        iTotalAcre = myEstagios[i].iTVTotalAcrescmo;
                                }
                            }
                            // Whether or not a step was applied, the entry's effective green feeds
                            // iMaior.
                            if (myEstagios[i].bAntrasoVerde)
                            {
                                if (iMaior < myEstagios[i].iTVd + myEstagios[i].iTVm)
                                    iMaior = myEstagios[i].iTVd + myEstagios[i].iTVm;
                            }
                            else
                            {
                                if (iMaior < myEstagios[i].iTVd) iMaior = myEstagios[i].iTVd;
                            }
                        }
                        else
                        {
                            // At or past the ceiling the pending extension is dropped, but the
                            // entry's green still counts toward iMaior.
                            myEstagios[i].ITVDAcre = 0;
                            myEstagios[i].iTVTotalAcrescmo = 0;
                            if (myEstagios[i].bAntrasoVerde)
                            {
                                if (iMaior < myEstagios[i].iTVd + myEstagios[i].iTVm)
                                    iMaior = myEstagios[i].iTVd + myEstagios[i].iTVm;
                            }
                            else
                            {
                                if (iMaior < myEstagios[i].iTVd) iMaior = myEstagios[i].iTVd;
                            }
                        }
                    }
                }

                // Ajusta o estagio para o maior tempo
                int TVCheck = 0;
                // Second pass: raises every matching entry to the longest effective green found,
                // so all entries of sEstagioD end together; with delayed green the iTVm share is
                // taken back out. Example: iMaior 40, iTVm 3 → iTVd 37. Entries are only raised
                // here, never shortened.
                for (int i = 0; i < myEstagios.Length; i++)
                {
                    if ((myEstagios[i].IDEstagio == sEstagioD) && myEstagios[i].bOK)
                    {
                        if (myEstagios[i].bAntrasoVerde)
                            TVCheck = myEstagios[i].iTVd + myEstagios[i].iTVm;
                        else
                            TVCheck = myEstagios[i].iTVd;
                        if (TVCheck < iMaior)
                        {
                            if (myEstagios[i].bAntrasoVerde)
                                myEstagios[i].iTVd = iMaior - myEstagios[i].iTVm;
                            else
                                myEstagios[i].iTVd = iMaior;
                        }
                    }
                }
                // Atualiza outros estagios para Acrescimo
                for (int i = 0; i < myEstagios.Length; i++)
                {
                    // Third pass: every other enabled stage takes the largest outstanding
                    // extension total as its own. Its step is capped by that total and cleared
                    // when the total is 0, so a later call on another stage continues the same
                    // budget.
                    if (myEstagios[i].IDEstagio != sEstagioD && myEstagios[i].bOK)
                    {
                        myEstagios[i].iTVTotalAcrescmo = iTotalAcre;
                        if (myEstagios[i].ITVDAcre > myEstagios[i].iTVTotalAcrescmo)
                            myEstagios[i].ITVDAcre = myEstagios[i].iTVTotalAcrescmo;
                        if (myEstagios[i].iTVTotalAcrescmo == 0) myEstagios[i].ITVDAcre = 0;
                    }
                }


            }
            catch (Exception ex)
            {
                // Any exception is reported through setErro, and the method still returns whatever
                // iMaior had reached; entries changed before the failure stay changed.
                this.setErro(ex.Message, "AjustaEstagioTempo");
            }

            return iMaior;
        }

        //*************************************************************
        //  Estagios: IDEstagio, TVS, TMPE, ITVD, bOk, bEmergencia
        //*************************************************************
        private int AjustaEstagioTempoDesc(int iNAnel, string sEstagio, string sEstagioAnt)
        {
            // Largest effective green among the enabled entries of sEstagio after the reduction;
            // this is the return value, and it is 0 when none match.
            int iMaior = 0;
            // iPar holds the reduction total that a matching entry could not use because its green
            // was already at or below iTVS. When several such entries exist, the last one read
            // wins.
            int iPar = 0;
            try
            {

                // Calcula Maior e Menor Tempo
                int iTotalDesc = 0;

                // Verifica se pode descontar,se for estagio de chegada menor que TVS divide desconto entre estagios finais
                for (int i = 0; i < myEstagios.Length; i++)
                {
                    // Mirror of the extension method: every entry loses its pending extension
                    // before a reduction step is applied.
                    myEstagios[i].ITVDAcre = 0;
                    myEstagios[i].iTVDAcreMax = 0;
                    myEstagios[i].iTVTotalAcrescmo = 0;
                    if (myEstagios[i].IDEstagio == sEstagio && myEstagios[i].bOK)
                    {
                        // A reduction is applied only while iTVd is above iTVS, which acts as the
                        // floor for the green.
                        if (myEstagios[i].iTVd > myEstagios[i].iTVS)
                        {
                            if (myEstagios[i].iTVDesc > 0)
                            {
                                // Example: iTVd 30, iTVS 20, iTVDesc 15 → 15 is below 20, so the
                                // step is cut to 10, iTVd becomes 20 and 10 is taken from
                                // iTVTotalDesconto. With iTVDesc 6 the full step applies and iTVd
                                // becomes 24.
                                int iTVdDescontado = myEstagios[i].iTVd - myEstagios[i].iTVDesc;
                                if (iTVdDescontado < myEstagios[i].iTVS)
                                {
                                    myEstagios[i].iTVDesc = myEstagios[i].iTVd - myEstagios[i].iTVS;
                                    myEstagios[i].iTVd -= myEstagios[i].iTVDesc;
                                    myEstagios[i].iTVTotalDesconto -= myEstagios[i].iTVDesc;
                                }
                                else
                                {
                                    myEstagios[i].iTVd -= myEstagios[i].iTVDesc;
                                    myEstagios[i].iTVTotalDesconto -= myEstagios[i].iTVDesc;
                                }
                                // Same tapering as for extensions: the next step never exceeds
                                // what is left, both fields are zeroed once nothing is left, and
                                // iTotalDesc keeps the largest remainder.
                                if (myEstagios[i].iTVTotalDesconto <= myEstagios[i].iTVDesc)
                                {
                                    if (myEstagios[i].iTVTotalDesconto > 0)
                                        myEstagios[i].iTVDesc = myEstagios[i].iTVTotalDesconto;
                                    else
                                    {
                                        myEstagios[i].iTVTotalDesconto = 0;
                                        myEstagios[i].iTVDesc = 0;
                                    }
                                    if (iTotalDesc < myEstagios[i].iTVTotalDesconto)
                                        iTotalDesc = myEstagios[i].iTVTotalDesconto;
                                }
                                else
                                {
                                    if (iTotalDesc < myEstagios[i].iTVTotalDesconto)
                                        iTotalDesc = myEstagios[i].iTVTotalDesconto;
                                }
                            }
                            if (myEstagios[i].bAntrasoVerde)
                            {
                                if (iMaior < myEstagios[i].iTVd + myEstagios[i].iTVm)
                                    iMaior = myEstagios[i].iTVd + myEstagios[i].iTVm;
                            }
                            else
                            {
                                if (iMaior < myEstagios[i].iTVd) iMaior = myEstagios[i].iTVd;
                            }
                        }
                        else
                        {
                            myEstagios[i].iTVDesc = 0; 
                            // The entry is at its floor. Its remaining total is set aside in iPar
                            // to be handed to the other stages, and its own counters are cleared.
                            iPar = myEstagios[i].iTVTotalDesconto;
                            myEstagios[i].iTVTotalDesconto = 0;
                            if (myEstagios[i].bAntrasoVerde)
                            {
                                if (iMaior < myEstagios[i].iTVd + myEstagios[i].iTVm)
                                    iMaior = myEstagios[i].iTVd + myEstagios[i].iTVm;
                            }
                            else
                            {
                                if (iMaior < myEstagios[i].iTVd) iMaior = myEstagios[i].iTVd;
                            }
                        }
                    }
                }
                // Determina o proximo estagio para receber desconto por que o SEMA não aceita voltar defasagem
                string sEstagioD = "";
                // Only when there is a remainder to hand over does the code read a neighbouring
                // stage ID from the bdsPlanoEstagios cursor. sEstagioD is then used only to decide
                // whether to transfer and in the log text.
                if (iPar > 0)
                {
                    string sEst = this.getsValor(ref this.bdsPlanoEstagios, "IDEstagio");
                    bdsPlanoEstagios.MoveNext();
                    sEstagioD = this.getsValor(ref this.bdsPlanoEstagios, "IDEstagio");
                    // If the ID read after MoveNext differs from the starting one, the cursor
                    // steps back. If it is the same ID, the cursor steps back one row, reads that
                    // row's ID and steps forward again.
                    if (sEst != sEstagioD)
                        this.bdsPlanoEstagios.MovePrevious();
                    else
                    {
                        this.bdsPlanoEstagios.MovePrevious();
                        sEstagioD = this.getsValor(ref this.bdsPlanoEstagios, "IDEstagio");
                        this.bdsPlanoEstagios.MoveNext();
                    }
                }

                // bMsg makes the transfer log once per call instead of once per receiving entry.
                bool bMsg = false;

                // Atualiza outros estagios para Desconto
                for (int i = 0; i < myEstagios.Length; i++)
                {
                    if (myEstagios[i].IDEstagio != sEstagio && myEstagios[i].bOK)
                    {
                        // Transfer case: each other enabled entry gets the largest remainder plus
                        // iPar as its total, and that whole total as its next step. Example:
                        // iTotalDesc 4, iPar 6 → total and step both 10.
                        if (sEstagioD != "" && iPar > 0)
                        {
                            myEstagios[i].iTVTotalDesconto = iTotalDesc + iPar;
                            myEstagios[i].iTVDesc = myEstagios[i].iTVTotalDesconto;
                            if (!bMsg)
                            {
                                AddLog("Transferindo desconto: " + iPar.ToString() + " para -> " + sEstagioD);
                                bMsg = true;
                            }
                        }
                        else
                            myEstagios[i].iTVTotalDesconto = iTotalDesc;
                        // The step is capped by the shared total and cleared when the total is 0,
                        // as in the extension method.
                        if (myEstagios[i].iTVDesc > myEstagios[i].iTVTotalDesconto)
                            myEstagios[i].iTVDesc = myEstagios[i].iTVTotalDesconto;
                        if (myEstagios[i].iTVTotalDesconto == 0) myEstagios[i].iTVDesc = 0;
                    }
                }


            }
            catch (Exception ex)
            {
                // Errors are reported under the same label the extension method uses; changes made
                // before the failure stay in place.
                this.setErro(ex.Message, "AjustaEstagioTempo");
            }

            return iMaior;
        }

        /// <summary>
        /// Scans every stage for a pending reduction step. It returns true if any iTVDesc is
        /// positive and raises iResto to the largest such step. iResto is only raised, never
        /// lowered, so the caller's starting value acts as a floor: with iResto 0 and steps 3 and
        /// 7, it ends at 7.
        /// </summary>
        private bool checaTempoDesconto(int iNAnel, ref int iResto)
        {
            bool Tem = false;
            try
            {
                for (int i = 0; i < myEstagios.Length; i++)
                {
                    if (myEstagios[i].iTVDesc > 0)
                    {
                        Tem = true;
                        if (iResto < myEstagios[i].iTVDesc)
                            iResto = myEstagios[i].iTVDesc;
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception, the flag and iResto keep what had been found up to the failing
                // entry.
                this.setErro(ex.Message, "checaTempoDesconto");
            }

            return Tem;
        }

        /// <summary>
        /// Same scan as checaTempoDesconto, run over the pending extension steps in ITVDAcre.
        /// </summary>
        private bool checaTempoAcrescimo(int iNAnel, ref int iResto)
        {
            bool Tem = false;
            try
            {
                for (int i = 0; i < myEstagios.Length; i++)
                {
                    if (myEstagios[i].ITVDAcre > 0)
                    {
                        Tem = true;
                        if (iResto < myEstagios[i].ITVDAcre)
                            iResto = myEstagios[i].ITVDAcre;
                    }
                }
            }
            catch (Exception ex)
            {
                this.setErro(ex.Message, "checaTempoAcrescimo");
            }

            return Tem;
        }


        /// <summary>
        /// Returns an DateTime representing a Unix timestamp based on the current system clock time (on 1-1-1970)
        /// </summary>
        /// <returns></returns>
        public static long GetCurrentUnixTimestampSeconds(bool bHUnix)
        {
            // True: whole seconds from DataUnix to the current UTC time. False: whole seconds
            // since the Data24h base of local midnight. In both cases the cast to long drops the
            // fractional second.
            if (bHUnix)
                return (long)(DateTime.UtcNow - DataUnix).TotalSeconds;
            else
            {
                // Data24h equal to DataUnix marks it as not yet set, and these methods assign it
                // only in that state, so once set it keeps the day it was first set on. Example: a
                // first call at 08:15:30 sets today 00:00 and returns 29730.
                if (Data24h == DataUnix)
                    Data24h = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0, DateTimeKind.Local);
                return (long)(DateTime.Now - Data24h).TotalSeconds;
            }
        }

        /// <summary>
        /// Returns an DateTime representing a Unix timestamp
        /// </summary>
        /// <param name="seconds">Unix Timestamp</param>
        /// <returns></returns>
        public static DateTime DateTimeFromUnixTimestampSeconds(long seconds, bool bHUnix)
        {
            // Inverse of GetCurrentUnixTimestampSeconds: adds the seconds to the chosen base.
            // Example: false with 3600 gives 01:00 on the Data24h day.
            if (bHUnix)
                return DataUnix.AddSeconds(seconds);
            else
            {
                if (Data24h == DataUnix)
                    Data24h = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0, DateTimeKind.Local);
                return Data24h.AddSeconds(seconds);
            }
        }
        //
        private static DateTime DateTimeUnix(bool bHUnix)
        {
            // Rebuilds the time from the current seconds count, so the result is the present
            // moment on the chosen scale with fractional seconds removed.
            if (bHUnix)
                return DataUnix.AddSeconds(GetCurrentUnixTimestampSeconds(bHUnix));
            else
            {
                if (Data24h == DataUnix)
                    Data24h = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0, DateTimeKind.Local);
                return Data24h.AddSeconds(GetCurrentUnixTimestampSeconds(bHUnix));
            }
        }
        //
        public static long getUnixTtempo(DateTime dtPlano, bool bHUnix, int iTempoETV)
        {
            // Only the DataUnix scale yields a value; with bHUnix false the result is 0 and
            // iTempoETV is not read. definePosicaoAtual calls this only when bHoraUnix is true.
            if (bHUnix)
            {
                return (long)(dtPlano - DataUnix).TotalSeconds;
            }
            else
            {
                return 0;
            }
        }
        //
        public static long getUnixTtempoOld(DateTime dtPlano, bool bHUnix)
        {
            // Same as getUnixTtempo, except that on the local scale it measures from Data24h,
            // setting it to today's midnight first if it is still unset. A dtPlano before that
            // midnight gives a negative count.
            if (bHUnix)
                return (long)(dtPlano - DataUnix).TotalSeconds;
            else
            {
                if (Data24h == DataUnix)
                    Data24h = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0, DateTimeKind.Local);
                return (long)(dtPlano - Data24h).TotalSeconds;
            }
        }
        //
        public int getTempoUltEntUnix(int iNAnel, string sIDPlano, int iTabela)
        {
            // Tempo da ultima posição antes da posição atual em segundos
            this.bdsPlanoEstagiosF.Filter = "IDAnel = 'AN0" + iNAnel.ToString() + "' and IDPlano = '" + sIDPlano + "'";
            // The filter above selects ring and plan, so ring 1 becomes IDAnel 'AN01'. The first
            // row's stage is passed as the destination and the second row's stage as the origin of
            // the intergreen lookup, in the same origin/destination order AjustaEstagioTempoAcres
            // uses. The cursor is reset to the first row, and the filter stays applied.
            bdsPlanoEstagiosF.MoveFirst();
            string sEU = this.getsValor(ref bdsPlanoEstagiosF, "IDEstagio");
            bdsPlanoEstagiosF.MoveNext();
            string sEA = this.getsValor(ref bdsPlanoEstagiosF, "IDEstagio");
            this.bdsPlanoEstagiosF.MoveFirst();
            return this.getUlttEntreverdes(iNAnel, iTabela, sEA, sEU);
        }
        //
        private int definePosicaoAtual(int iNAnel, ref bool bSoma, int iTempoUltEnt, bool b1oCicloSemETV, int iTabela, int iTempoUltEntEst, bool bCoordenado)
        {
            // Pegar Hora Plano
            // Calcular ciclos a partir do inicio do dia
            // Restante é o valor que quero
            int iEstagio = 0;
            // bPersistente is set when the plan had to be taken from an earlier weekday. In that
            // case the plan start is shifted to today by whole cycles. The forced-plan path clears
            // it.
            bool bPersistente = false;
            // A positive iTempoUltEntEst that differs from iTempoUltEnt replaces it; adding the
            // difference amounts to assigning it. Example: 4 and 6 → difference 2 → 6.
            if (iTempoUltEnt != iTempoUltEntEst && iTempoUltEntEst>0)
            {
                if (bLogFull) AddLog("Entreverde Atual: " + iTempoUltEnt.ToString());
                int iDiferenca = iTempoUltEntEst - iTempoUltEnt;
                if (bLogFull) AddLog("Diferença Tempo : " + iDiferenca.ToString());
                iTempoUltEnt = iTempoUltEnt + iDiferenca;
                if (bLogFull) AddLog("Entreverde Novo : " + iTempoUltEnt.ToString());
            }
            try
            {
                //
                try
                {
                    //-->bug: Filtro para Horário  DatEvento não pode estar nulo
                    bdsEventos.Filter = "IDAnel = 'AN01' and DatEvento not is null";
                    // Events are filtered on ring 'AN01' whatever iNAnel is. Rows with a DatEvento
                    // are preferred; if there are none, or the filter expression throws, every
                    // event of the ring is used.
                    if (bdsEventos.Count == 0) bdsEventos.Filter = "IDAnel = 'AN01'";
                }
                catch
                {
                    bdsEventos.Filter = "IDAnel = 'AN01'";
                }     
                //

                int iTempoUlt = 0;
                int iTempoTotal = 0;

                double dCiclos = 0;
                // dt is taken once, so every comparison and remainder below uses the same instant.
                DateTime dt = DateTime.Now;
                // Current time of day as text. Parsing it back with Convert.ToDateTime gives today
                // at that time, to the second, which is the form HorInicio values are compared in.
                String sTimeST = string.Format("{0:HH:mm:ss}", dt);
                int i = 0;
                // Horário Padrão
                String sHoraP;
                String sDia;
                String sIDPlanoT;
                String sIDPlanoH = "";
                int iDiaSemanaAtual;
                int iCiclo =0;
                
                DateTime dAgora;
                dAgora = DateTime.Now;
                // DayOfWeek counts Sunday as 0; subtracting 1 and mapping -1 to 6 gives a
                // Monday-first index into DiaSemana. Example: Wednesday 3 → 2, Sunday 0 → 6.
                iDiaSemanaAtual = Convert.ToInt32(dAgora.DayOfWeek) - 1;
                if (iDiaSemanaAtual == -1) iDiaSemanaAtual = 6;
                sHoraP = "";
                sDia = "";
                sIDPlanoT = "";
                sIDPlanoH = "";
                iCiclo = 0;

                if (!bNaoTrocaPlano)
                {
                    this.bdsEventos.MoveFirst();
                    // With several events, every row whose start is at or before now and whose
                    // DiaSemana character for today is not '_' overwrites the choice. The last
                    // qualifying row in cursor order therefore wins, not necessarily the one with
                    // the latest start.
                    if (this.bdsEventos.Count > 1)
                    {
                        // Periodo 
                        for (i = 0; i < bdsEventos.Count; i++)
                        {
                            sHoraP = this.getsValor(ref bdsEventos, "HorInicio");
                            // Both sides parse to today's date, so this compares times of day
                            // only.
                            if (Convert.ToDateTime(sHoraP) <= Convert.ToDateTime(sTimeST))
                            {
                                sDia = this.getsValor(ref bdsEventos, "DiaSemana");
                                if (sDia[iDiaSemanaAtual].ToString() != "_")
                                {
                                    sIDPlanoT = this.getsValor(ref this.bdsEventos, "IDPLano");
                                    sIDPlanoH = sHoraP;
                                }
                            }
                            this.bdsEventos.MoveNext();
                        }
                    }
                    else
                    {
                        // A single event is taken as it is, with no check of its start time or
                        // weekday.
                        sHoraP = this.getsValor(ref bdsEventos, "HorInicio");
                        sDia = this.getsValor(ref bdsEventos, "DiaSemana");
                        sIDPlanoT = this.getsValor(ref this.bdsEventos, "IDPLano");
                        sIDPlanoH = sHoraP;
                    }

                    // No event has been chosen for today. The search moves to earlier weekdays,
                    // now over every event of the ring, including rows without DatEvento.
                    if (sIDPlanoH == "")
                    {
                        // não Achou;
                        bdsEventos.Filter = "IDAnel = 'AN01'";
                        if (bLogFull) AddLog("Não foi Localzado Horário no dia da Semana (definePosicaoAtual)");
                        bdsEventos.MoveFirst();
                        if (iDiaSemanaAtual == 0)
                            iDiaSemanaAtual = 6;
                        else
                            iDiaSemanaAtual--;
                        // Up to 8 passes, each one day further back, starting from yesterday; only
                        // rows with an empty DatEvento take part.
                        for (int k = 0; k < 8; k++)
                        {
                            this.bdsEventos.MoveFirst();
                            for (i = 0; i < bdsEventos.Count; i++)
                            {
                                string sDatEvento = "";
                                try
                                {
                                    sDatEvento = this.getsValor(ref bdsEventos, "DatEvento");
                                }
                                catch { }
                                sHoraP = this.getsValor(ref bdsEventos, "HorInicio");
                                // Rows that start at or after the current time of day and are
                                // active on the examined day compete, and the latest start wins.
                                // Finding one sets bPersistente and ends the search after this
                                // pass.
                                if (Convert.ToDateTime(sHoraP) >= Convert.ToDateTime(sTimeST) && sDatEvento == "")
                                {
                                    sDia = this.getsValor(ref bdsEventos, "DiaSemana");
                                    if (sDia[iDiaSemanaAtual].ToString() != "_")
                                    {
                                        // Pegar o Maior
                                        if (sIDPlanoH == "")
                                        {
                                            sIDPlanoT = getsValor(ref bdsEventos, "IDPLano");
                                            sIDPlanoH = sHoraP;
                                        }
                                        else
                                        {
                                            if (Convert.ToDateTime(sHoraP) > Convert.ToDateTime(sIDPlanoH))
                                            {
                                                sIDPlanoT = getsValor(ref bdsEventos, "IDPLano");
                                                sIDPlanoH = sHoraP;
                                            }
                                        }
                                        bPersistente = true;
                                    }
                                }
                                else
                                {
                                    // While bPersistente is false, each row with an empty
                                    // DatEvento that fails the time test becomes a fallback
                                    // choice, whatever its weekday. If no pass succeeds, the last
                                    // such row read is kept.
                                    if (!bPersistente && sDatEvento == "")
                                    {
                                        sHoraP = getsValor(ref bdsEventos, "HorInicio");
                                        sIDPlanoH = sHoraP;
                                        sIDPlanoT = getsValor(ref bdsEventos, "IDPLano");
                                    }
                                }
                                bdsEventos.MoveNext();
                            }
                            if (bPersistente)
                            {
                                // Encontrou um Plano Horario Anterior 
                                break;
                            }
                            else
                            {
                                if (iDiaSemanaAtual == 0)
                                    iDiaSemanaAtual = 6;
                                else
                                    iDiaSemanaAtual--;
                            }
                        }
                    }
                    // The cursor goes back to the first event for later readers.
                    this.bdsEventos.MoveFirst();
                }


                if (bNaoTrocaPlano)
                {

                    // Forced plan: sIDPlanoF replaces the schedule search. Its start time comes
                    // from the first matching event, otherwise from dIniForcaPlano if that is in
                    // the past, otherwise from now.
                    sIDPlanoT = sIDPlanoF;
                    //
                    try
                    {
                        // Retirar Horário do OperNormal
                        //-->bug: Filtro para Horário  DatEvento não pode estar nulo
                        bdsEventos.Filter = "IDAnel = 'AN01' and IDPlano = '" + sIDPlanoF + "' and DatEvento not is null";
                        if (bdsEventos.Count == 0) bdsEventos.Filter = "IDAnel = 'AN01' and IDPlano = '" + sIDPlanoF + "'";
                    }
                    catch
                    {
                        bdsEventos.Filter = "IDAnel = 'AN01' and IDPlano = '" + sIDPlanoF + "'";
                    }     
                    //
                    bdsEventos.MoveFirst();

                    bool Pegou = false;
                    // Count above 0 means the forced plan has an event row. Its HorInicio is taken
                    // as read; the parse check below covers text that is not a valid time.
                    if (bdsEventos.Count > 0)
                    {
                        sIDPlanoH = this.getsValor(ref bdsEventos, "HorInicio");
                        Pegou = true;
                    }

                    if (!Pegou)
                    {
                        if (dIniForcaPlano < DateTime.Now)
                            sIDPlanoH = dIniForcaPlano.ToLongTimeString();
                        else
                            sIDPlanoH = DateTime.Now.ToLongTimeString();
                    }

                    // Correção do Horário 
                    try
                    {
                        // The parse only validates the text; a start that cannot be parsed falls
                        // back the same way as a missing one.
                        DateTime D1 = Convert.ToDateTime(sIDPlanoH);
                    }
                    catch
                    {
                        if (dIniForcaPlano < DateTime.Now)
                            sIDPlanoH = dIniForcaPlano.ToLongTimeString();
                        else
                            sIDPlanoH = DateTime.Now.ToLongTimeString();
                    }
                    //

                    bPersistente = false;
                    // Atualizar Hora de Plano Atual
                    bdsEventos.Filter = null;

                    // The event filter has just been cleared, and the chosen start time is stored
                    // in sHoraPlanoAtual.
                    sHoraPlanoAtual = sIDPlanoH;
                }

                //
                if (sIDPlanoH != "")
                {
                    double dTempo = 0;
                    // Calcula tempo do Inicio do Plano
                    bdsPlanoEstagiosF.Filter = "IDAnel = 'AN0" + iNAnel.ToString() + "' and IDPlano = '" + sIDPlanoT + "'";
                    // NumCiclo, the cycle in seconds, is read from the plan's stage rows for ring
                    // iNAnel. It is read again after the offset below.
                    iCiclo = getiValor(ref bdsPlanoEstagiosF, "NumCiclo");
                    dCiclos = Convert.ToDouble(iCiclo);
                    //
                    if (bPersistente)
                    {
                        AddLog("O horário " + sIDPlanoH + " corresponde ao dia da semana anterior ao dia atual");
                        DateTime dd = DateTime.Now;
                        dd = dd.Subtract(TimeSpan.FromDays(1));
                        // Builds yesterday's date plus the plan start through culture-formatted
                        // text, then moves the start to today by whole cycles. Example: start
                        // 22:00 yesterday, now 08:00, cycle 70 → 36000 s, remainder 20, so the
                        // start becomes 07:59:40, the latest cycle boundary before now.
                        DateTime dHPlano = Convert.ToDateTime(dd.ToShortDateString() + " " + sIDPlanoH);
                        if (dt <= dHPlano)
                        {
                            AddLog("O horário Local: " + sTimeST + " anterior/Igual Horário Plano: " + sIDPlanoH);
                            dTempo = (dHPlano - dt).TotalSeconds;
                            int iRestoC = (int)(dTempo % dCiclos);
                            DateTime dtNovo = dt.AddSeconds(iRestoC);
                            sIDPlanoH = dtNovo.ToLongTimeString();
                        }
                        else
                        {
                            AddLog("O horário Local: " + sTimeST + " posterior Horário Plano: " + sIDPlanoH);
                            dTempo = (dt - dHPlano).TotalSeconds;
                            int iRestoC = (int)(dTempo % dCiclos);
                            sIDPlanoH = dt.Subtract(TimeSpan.FromSeconds(iRestoC)).ToLongTimeString();
                        }
                    }

                    bool bAcreConv = true;
                    // iTempoTotal is the plan's TVS total and iTempoUlt its TMPE total, 5 less on
                    // a first cycle without intergreen. getTotalTVS also sets bAcreConv, which
                    // several TVS-slack branches below require.
                    iTempoTotal = getTotalTVS(iNAnel, sIDPlanoT, iTabela, ref bAcreConv);
                    if (b1oCicloSemETV)
                        iTempoUlt = getTotalTMPE(iNAnel, sIDPlanoT, iTabela) - 5;
                    else
                        iTempoUlt = getTotalTMPE(iNAnel, sIDPlanoT, iTabela);

                    int iComp = 0;
                    // Defasagem
                    bdsPlanoEstagiosF.Filter = "IDAnel = 'AN0" + iNAnel.ToString() + "' and IDPlano = '" + sIDPlanoT + "'";
                    // iComp, the offset, comes from NumDefasagem, except that a forced plan uses
                    // sDefasagem when it is neither "X" nor empty.
                    if (!bNaoTrocaPlano)
                        iComp = getiValor(ref bdsPlanoEstagiosF, "NumDefasagem");
                    else
                    {
                        // A non-numeric sDefasagem makes Convert.ToInt16 throw, which ends the
                        // method through the outer catch.
                        if (sDefasagem != "X" && sDefasagem != "")
                            iComp = Convert.ToInt16(sDefasagem);
                        else
                            iComp = getiValor(ref bdsPlanoEstagiosF, "NumDefasagem");
                    }
                    //
                    iCiclo = getiValor(ref bdsPlanoEstagiosF, "NumCiclo");
                    dCiclos = Convert.ToDouble(iCiclo);
                    //
                    DateTime dtPlano = DateTime.Now;
                    // Plan start on today's date; the two clock scales align it in different ways.
                    dtPlano = Convert.ToDateTime(dtPlano.ToShortDateString() + " " + sIDPlanoH);
                    int iTRelogioAplicativo = 0;
                    if (!bHoraUnix)
                    {
                        // posso ter diferença de tempo no envio para o controlador
                        // Ajuste automático
                        iTRelogioAplicativo = getTempoUltEntUnix(iNAnel, sIDPlano, iTabela);
                        // Local scale: the start is moved back by the intergreen that
                        // getTempoUltEntUnix finds for the plan named by the field sIDPlano, then
                        // forward by the offset. Example: 07:59:40, intergreen 5, offset 10 →
                        // 07:59:45.
                        dtPlano = dtPlano.Subtract(TimeSpan.FromSeconds(iTRelogioAplicativo));
                        dtPlano = dtPlano.AddSeconds(iComp);
                    }
                    else
                    {
                        // DataUnix scale: the start is moved so that its seconds count leaves a
                        // remainder equal to the offset. Example: count mod 90 is 30 and the
                        // offset is 10 → moved by -20, so the new remainder is 10.
                        double iSegundos = getUnixTtempo(dtPlano, bHoraUnix, iTRelogioAplicativo);
                        int iRestoC = (int)(iSegundos % dCiclos);
                        iRestoC = iComp - iRestoC;
                        dtPlano = dtPlano.AddSeconds(iRestoC);
                    }

                    // Calcula Resto da divisão pelo Ciclo com Absoluto
                    if (bCoordenado)
                    {
                        if (b1oCicloSemETV)
                            AddLog("Inicio de Plano Start Inicial");
                        else
                            AddLog("Inicio de Plano Normal");
                        // Only a coordinated ring gets a position; otherwise 0 is returned. When
                        // the aligned start is now or earlier, the elapsed time modulo the cycle
                        // is the position within the current cycle.
                        if (dtPlano <= dt)
                        {
                            if (bLogFull) AddLog("Horário Plano anterior/Igual Horário Local");
                            dTempo = (dt - dtPlano).TotalSeconds;
                            if (bLogFull) AddLog("Hora para Plano: " + dtPlano.ToLongTimeString() + " <= Local: " + dt.ToLongTimeString() + " / Tempo: " + dTempo.ToString() + " / Ciclo: " + dCiclos.ToString());
                            if (iTempoUltEnt>0)
                            {
                                if (bLogFull)
                                    AddLog("Hora com EntVeD: " + dtPlano.AddSeconds(iTempoUltEnt).ToLongTimeString() + " <= Local: " + dt.ToLongTimeString() + " / Tempo: " + dTempo.ToString() + " / Ciclo: " + dCiclos.ToString());
                            }

                            // Example: cycle 90 with 200 s elapsed → 20 s into the cycle.
                            iEstagio = (int)(dTempo % dCiclos);
                            if (bLogFull) AddLog("Resto 1(abcd): " + iEstagio.ToString() + " seg");
                            if (b1oCicloSemETV)
                            {
                                // First cycle without intergreen. Once past the intergreen, the
                                // elapsed time less the intergreen is tested against the TVS slack
                                // (cycle minus iTempoTotal). Example: 20 − 5 = 15, iTempoTotal 70,
                                // slack 20 → it fits, so bSoma is false and 15 is returned.
                                if (iEstagio >= iTempoUltEnt)  //  VD contado
                                {
                                    iEstagio = iEstagio - iTempoUltEnt; // Tira o Entreverde
                                    if (bLogFull)
                                    {
                                        AddLog("Resto 2a: " + iEstagio.ToString() + " seg / Descontado EntVerde: " + iTempoUltEnt.ToString());
                                        AddLog("Tempo decorrido do Clico: " + iEstagio.ToString());
                                    }
                                    // Caso Esteja contado volta para overlap
                                    int iRestoTVS = iCiclo - iTempoTotal;
                                    if (iEstagio <= iRestoTVS && bAcreConv)
                                    {
                                        if (bLogFull) AddLog("Cabe em TVS 2b: " + iTempoTotal.ToString() + " / Resto TVS: " + iRestoTVS.ToString() + " /  Resto: " + iEstagio.ToString());
                                        bSoma = false;
                                    }
                                    else
                                    {
                                        // Otherwise the time left in the cycle is compared with
                                        // the TMPE surplus (iTempoUlt minus cycle). If it fits, or
                                        // the surplus exceeds the slack, the time left is returned
                                        // with bSoma true. Example: 30 elapsed, iTempoUlt 100 →
                                        // surplus 10, time left 60, slack 20; neither holds, so 30
                                        // is returned and bSoma keeps the caller's value.
                                        int iRestoTMPE = iTempoUlt - iCiclo;
                                        int iRestoTMPEd = iCiclo - iEstagio;
                                        if (iRestoTMPEd <= iRestoTMPE)
                                        {
                                            iEstagio = (int)dCiclos - iEstagio;
                                            if (bLogFull) AddLog("Cabe em TMPE 2c: " + iTempoUlt.ToString() + " / Resto TMPE: " + iRestoTMPEd.ToString() + " /  Resto: " + iEstagio.ToString());
                                            bSoma = true;
                                        }
                                        else
                                        {
                                            if (iRestoTMPE > iRestoTVS)
                                            {
                                                iEstagio = (int)dCiclos - iEstagio;
                                                if (bLogFull) AddLog("Inverte Resto TMPE 2d: " + iTempoUlt.ToString() + " > Resto TVS: " + iRestoTVS.ToString() + " /  Resto: " + iEstagio.ToString());
                                                bSoma = true;
                                            }
                                        }
                                    }
                                }
                                else  // VD em andamento
                                {
                                    // Still inside the intergreen: the seconds left of it are
                                    // tested first against the TMPE surplus. Example: 3 s in,
                                    // intergreen 5 → 2 left; with a surplus of 10 it fits and
                                    // bSoma is true.
                                    int iRestoC = iEstagio;
                                    iEstagio = iTempoUltEnt - iEstagio; // Tira o Entreverde
                                    if (bLogFull)
                                    {
                                        AddLog("Resto 2(bcd): " + iEstagio.ToString() + " seg / Completando EntVerde: " + iTempoUltEnt.ToString());
                                        AddLog("Tempo até Inicio do Plano: " + iEstagio.ToString());
                                    }
                                    int iRestoTMPE = iTempoUlt - iCiclo;
                                    if (iEstagio <= iRestoTMPE)
                                    {
                                        if (bLogFull) AddLog("Cabe em TMPE 2b: " + iTempoUlt.ToString() + " / Resto TMPE: " + iRestoTMPE.ToString() + " /  Resto: " + iEstagio.ToString());
                                        bSoma = true;
                                    }
                                    else
                                    {
                                        // If not, the cycle minus that remainder is returned with
                                        // bSoma false when it fits the TVS slack or the slack
                                        // beats the surplus; both tests need bAcreConv.
                                        int iRestoTVS = iCiclo - iTempoTotal;
                                        if (iEstagio <= iRestoTVS && bAcreConv)
                                        {
                                            iEstagio = (int)dCiclos - iEstagio;
                                            if (bLogFull) AddLog("Cabe em TVS 2c: " + iTempoTotal.ToString() + " / Resto TVS: " + iRestoTVS.ToString() + " /  Resto: " + iEstagio.ToString());
                                            bSoma = false;
                                        }
                                        else
                                        {
                                            if (iRestoTVS > iRestoTMPE && bAcreConv)
                                            {
                                                iEstagio = (int)dCiclos - iEstagio;
                                                if (bLogFull) AddLog("Inverte Resto TVS 2d: " + iRestoTVS.ToString() + " > Resto TMPE: " + iTempoUlt.ToString() + " /  Resto: " + iEstagio.ToString());
                                                bSoma = false;
                                            }
                                            else
                                            {
                                                // In the last case iEstagio goes back to the seconds
                                                // left of the intergreen, with bSoma true.
                                                iEstagio = iTempoUltEnt - iRestoC;
                                                if (bLogFull) AddLog("Cabe em TMPE 2e: " + iTempoUlt.ToString() + " / Resto TMPE: " + iRestoTMPE.ToString() + " /  Resto: " + iEstagio.ToString());
                                                bSoma = true;
                                            }
                                        }
                                    }
                                }
                            }
                            else // Mantem EntVerde
                            {
                                if (bLogFull)
                                {
                                    AddLog("Resto 2(cde): " + iEstagio.ToString() + " seg / Mantem EntVerde: " + iTempoUltEnt.ToString());
                                    AddLog("Tempo decorrido do Clico: " + iEstagio.ToString());
                                }
                                // Intergreen kept: the elapsed time is tested as it is against the
                                // TVS slack. The TMPE surplus here subtracts 5 from iTempoUlt,
                                // which was not reduced above in this case.
                                int iRestoTVS = iCiclo - iTempoTotal;
                                if (iEstagio <= iRestoTVS && bAcreConv)
                                {
                                    if (bLogFull) AddLog("Cabe em TVS 2c: " + iTempoTotal.ToString() + " / Resto TVS: " + iRestoTVS.ToString() + " /  Resto: " + iEstagio.ToString());
                                    bSoma = false;
                                }
                                else
                                {
                                    int iRestoTMPE = iTempoUlt - 5 - iCiclo;
                                    int iRestoTMPEd = iCiclo - iEstagio;
                                    if (iRestoTMPEd <= iRestoTMPE)
                                    {
                                        // The TMPE cases return the time left in the cycle plus
                                        // the intergreen. Example: cycle 90, 80 elapsed,
                                        // intergreen 5 → 15.
                                        iEstagio = (int)dCiclos - iEstagio + iTempoUltEnt;
                                        if (bLogFull) AddLog("Cabe em TMPE 2d: " + iTempoUlt.ToString() + " / Resto TMPE: " + iRestoTMPE.ToString() + " /  Resto: " + iEstagio.ToString());
                                        bSoma = true;
                                    }
                                    else
                                    {
                                        if (iRestoTMPE > iRestoTVS)
                                        {
                                            iEstagio = (int)dCiclos - iEstagio + iTempoUltEnt;
                                            if (bLogFull) AddLog("Inverte Resto TMPE 2e: " + iTempoUlt.ToString() + " > Resto TVS: " + iRestoTVS.ToString() + " /  Resto: " + iEstagio.ToString());
                                            bSoma = true;
                                        }
                                        else
                                        {
                                            // Last case: the time left in the cycle without the
                                            // intergreen, still with bSoma true.
                                            iEstagio = (int)dCiclos - iEstagio;
                                            if (bLogFull) AddLog("Inverte Resto TMPE 2f: " + iTempoUlt.ToString() + " > Resto TVS: " + iRestoTVS.ToString() + " /  Resto: " + iEstagio.ToString());
                                            bSoma = true;
                                        }
                                    }
                                }
                            }
                            // This line is logged every time, not only with bLogFull.
                            AddLog("Tempo desde o Inicio do Plano: " + iEstagio.ToString());
                        }
                        else
                        {
                            if (bLogFull) AddLog("Horário Plano posterior ao Horário Local");
                            // Aligned start still ahead: the wait until it, modulo the cycle, plus
                            // the intergreen. Example: 30 s ahead, intergreen 5 → 35.
                            dTempo = (int)(dtPlano - dt).TotalSeconds;
                            iEstagio = (int)(dTempo % dCiclos);
                            if (bLogFull) AddLog("Resto 1(cdef): " + iEstagio.ToString() + " seg");
                            iEstagio = iEstagio + iTempoUltEnt;
                            if (bLogFull)
                            {
                                AddLog("Resto 2c: " + iEstagio.ToString() + " seg / Somado EntVerde: " + iTempoUltEnt.ToString());
                                AddLog("Hora para Plano: " + dtPlano.ToLongTimeString() + " > Local: " + dt.ToLongTimeString() + " / Tempo: " + iEstagio.ToString() + " / Ciclo: " + dCiclos.ToString());
                            }
                            // A sum that reaches a full cycle wraps. Example: 88 + 5 = 93 with
                            // cycle 90 → 3.
                            if (iEstagio >= dCiclos)
                            {
                                iEstagio = iEstagio - (int)dCiclos;
                                if (bLogFull) AddLog("Resto 3c: " + iEstagio.ToString() + " seg / Descontado Ciclo: " + dCiclos.ToString());
                                // After the wrap the same split applies. Past the intergreen, the
                                // rest is tested against the TVS slack and then against the TMPE
                                // surplus (iTempoUlt − 5 − cycle).
                                if (iEstagio >= iTempoUltEnt)  //  VD contado
                                {
                                    iEstagio = iEstagio - iTempoUltEnt; // Tira o Entreverde
                                    if (bLogFull) AddLog("Resto 3d: " + iEstagio.ToString() + " seg / Descontado EntVerde: " + iTempoUltEnt.ToString());
                                    // Caso Esteja contado volta para overlap
                                    int iRestoTVS = iCiclo - iTempoTotal;
                                    if (iEstagio <= iRestoTVS && bAcreConv)
                                    {
                                        if (bLogFull) AddLog("Cabe em TVS 3d: " + iTempoTotal.ToString() + " / Resto TVS: " + iRestoTVS.ToString() + " /  Resto: " + iEstagio.ToString());
                                        bSoma = false;
                                    }
                                    else
                                    {
                                        int iRestoTMPE = iTempoUlt - 5 - iCiclo;
                                        int iRestoTMPEd = iCiclo - iEstagio;
                                        if (iRestoTMPEd <= iRestoTMPE)
                                        {
                                            iEstagio = (int)dCiclos - iEstagio + iTempoUltEnt;
                                            // A result no larger than the cycle becomes the cycle
                                            // minus it. Example: cycle 90, 90 − 30 + 5 = 65 → 25.
                                            if (iEstagio <= iCiclo) iEstagio = iCiclo - iEstagio;
                                            if (bLogFull) AddLog("Cabe em TMPE 3e: " + iTempoUlt.ToString() + " / Resto TMPE: " + iRestoTMPE.ToString() + " /  Resto: " + iEstagio.ToString());
                                            bSoma = true;
                                        }
                                        else
                                        {
                                            if (iRestoTMPE > iRestoTVS)
                                            {
                                                iEstagio = (int)dCiclos - iEstagio + iTempoUltEnt;
                                                if (iEstagio <= iCiclo) iEstagio = iCiclo - iEstagio;
                                                if (bLogFull) AddLog("Inverte Resto TMPE 3f: " + iTempoUlt.ToString() + " > Resto TVS: " + iRestoTVS.ToString() + " /  Resto: " + iEstagio.ToString());
                                                bSoma = true;
                                            }
                                            else
                                            {
                                                iEstagio = (int)dCiclos - iEstagio;
                                                if (iEstagio <= iCiclo) iEstagio = iCiclo - iEstagio;
                                                if (bLogFull) AddLog("Inverte Resto TMPE 3g: " + iTempoUlt.ToString() + " > Resto TVS: " + iRestoTVS.ToString() + " /  Resto: " + iEstagio.ToString());
                                                bSoma = true;
                                            }
                                        }
                                    }
                                } // VD em andamento
                                else
                                {
                                    // Still inside the intergreen after the wrap: iTempoUltEnt
                                    // itself is cut to the seconds left of it, and that becomes
                                    // the position. Example: intergreen 5 and remainder 3 → 2.
                                    // Later uses of iTempoUltEnt in this branch see the reduced
                                    // value.
                                    iTempoUltEnt = iTempoUltEnt - iEstagio;
                                    iEstagio = iTempoUltEnt;
                                    if (bLogFull) AddLog(string.Format("{0:HH:mm:ss}", DateTime.Now) + " : Resto 4c: " + iEstagio.ToString() + " seg / Dimunuido do EntVerde: " + iTempoUltEnt.ToString());
                                    int iRestoTMPE = iTempoUlt - 5 - iCiclo;
                                    if (iEstagio <= iRestoTMPE)
                                    {
                                        if (bLogFull) AddLog("Cabe em TMPE 1c: " + iTempoUlt.ToString() + " / Resto TMPE: " + iRestoTMPE.ToString() + " /  Resto: " + iEstagio.ToString());
                                        bSoma = true;
                                    }
                                    else
                                    {
                                        int iRestoTVS = iCiclo - iTempoTotal;
                                        // The TVS-slack case returns the cycle minus the
                                        // remainder, with bSoma false.
                                        if (iEstagio <= iRestoTVS)
                                        {
                                            iEstagio = (int)dCiclos - iEstagio;
                                            if (bLogFull) AddLog("Cabe em TVS 1d: " + iTempoTotal.ToString() + " / Resto TVS: " + iRestoTVS.ToString() + " /  Resto: " + iEstagio.ToString());
                                            bSoma = false;
                                        }
                                        else
                                        {
                                            if (iRestoTVS > iRestoTMPE && bAcreConv)
                                            {
                                                iEstagio = (int)dCiclos - iEstagio + iTempoUltEnt;
                                                if (iEstagio <= iCiclo) iEstagio = iCiclo - iEstagio;
                                                if (bLogFull) AddLog("Inverte Resto TVS 1e: " + iRestoTVS.ToString() + " > Resto TMPE: " + iTempoUlt.ToString() + " /  Resto: " + iEstagio.ToString());
                                                bSoma = false;
                                            }
                                            else
                                            {
                                                iEstagio = iTempoUltEnt;
                                                if (bLogFull) AddLog("Cabe em TMPE 1f: " + iTempoUlt.ToString() + " / Resto TMPE: " + iRestoTMPE.ToString() + " /  Resto: " + iEstagio.ToString());
                                                bSoma = true;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // No wrap: the sum is tested first against the TMPE surplus and
                                // then against the TVS slack. Example: 35 with surplus 10 and
                                // slack 20 fits neither; if bAcreConv holds, slack 20 exceeds
                                // surplus 10, so 90 − 35 = 55 is returned with bSoma false.
                                // Otherwise 35 is returned with bSoma true.
                                int iRestoTMPE = iTempoUlt - 5 - iCiclo;
                                if (iEstagio <= iRestoTMPE)
                                {
                                    if (bLogFull) AddLog("Cabe em TMPE 4c: " + iTempoUlt.ToString() + " / Resto TMPE: " + iRestoTMPE.ToString() + " /  Resto: " + iEstagio.ToString());
                                    bSoma = true;
                                }
                                else
                                {
                                    int iRestoTVS = iCiclo - iTempoTotal;
                                    if (iEstagio <= iRestoTVS)
                                    {
                                        iEstagio = (int)dCiclos - iEstagio;
                                        if (bLogFull) AddLog("Cabe em TVS 4d: " + iTempoTotal.ToString() + " / Resto TVS: " + iRestoTVS.ToString() + " /  Resto: " + iEstagio.ToString());
                                        bSoma = false;
                                    }
                                    else
                                    {
                                        if (iRestoTVS > iRestoTMPE && bAcreConv)
                                        {
                                            iEstagio = (int)dCiclos - iEstagio;
                                            if (bLogFull) AddLog("Inverte Resto TVS 4e: " + iRestoTVS.ToString() + " > Resto TMPE: " + iTempoUlt.ToString() + " /  Resto: " + iEstagio.ToString());
                                            bSoma = false;
                                        }
                                        else
                                        {
                                            if (bLogFull) AddLog("Cabe em TMPE 4f: " + iTempoUlt.ToString() + " / Resto TMPE: " + iRestoTMPE.ToString() + " /  Resto: " + iEstagio.ToString());
                                            bSoma = true;
                                        }
                                    }
                                }
                            }
                            // This line is logged every time, not only with bLogFull.
                            AddLog("Tempo até Inicio do Plano: " + iEstagio.ToString());
                        }
                    }
                }

                // Eventos
                if ((OnPlano != null))
                    this.OnPlano(sIDPlanoT + "/" + dCiclos.ToString(), iNAnel);

                //
                sCicloP = dCiclos.ToString();
            }
            catch (Exception ex)
            {
                // On failure the position keeps whatever had been computed so far, often 0, and
                // the OnPlano event and the sCicloP update are skipped.
                this.setErro(ex.Message, "definePosicaoAtual");
            }
            // Seconds count for the caller, 0 when the ring is not coordinated or no plan start
            // was found. Before returning, OnPlano is raised with "plan/cycle" text, such as
            // "X/90", or "/0" when no plan was found.
            return iEstagio;
        }

    }
}
