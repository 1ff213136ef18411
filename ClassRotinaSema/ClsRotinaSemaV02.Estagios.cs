/*
 * Runs the step-by-step colour sequence of signal groups and works out green-time budgets for a
 * ring's plan. Each myEstagios entry is paired by index with the CorGrupoF entry that shows its
 * colour. Each runEstagioCor call steps the green (iTVd), amber (iTAm) and red (iTVm) countdowns
 * by one. It pushes the colour and its remaining count through LED and setTempoVDLigado. The plan
 * methods filter bdsPlanoEstagiosF to one ring and plan, walk its rows in order, then sum stage
 * times with getUlttEntreverdes values, check TempoVD against iTVS, or hand out or take back green
 * seconds one at a time; each clears the filter when it finishes normally.
 */
using System;
using GrupoFocal;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace ClassRotinaSema
{
    public partial class ClsRotinaSemaV02
    {
        /// <summary>
        /// Each call handles three kinds of bOK entry: those of sEstagio, those of sEstagioD, and
        /// entries of other stages that still hold time. Within a branch, the first timer that
        /// applies is shown with its current count and then decremented. A count of 3 is therefore
        /// shown as 3, 2, 1 over three calls, and the next timer takes over on the fourth. The
        /// countdown branches pass 1 to setTempoVDLigado while green is shown and 0 for amber or
        /// red. iNAnel is not read.
        /// </summary>
        private void runEstagioCor(int iNAnel, string sEstagio, string sEstagioD, bool bEntreverde, bool bNaoVerde, 
                                   bool bDescontandoTempoL, bool bAcrescentandoTempo)
        {
            try
            {
                // The shared dHAnel field is stamped with the time of this step before any entry
                // is touched.
                dHAnel = DateTime.Now;

                // CorGrupoF[iCont] is the display for myEstagios[iCont]; the two arrays are walked
                // with the same index.
                for (int iCont = 0; iCont < myEstagios.Length; iCont++)
                {
                    // Entries of the stage named by sEstagio. An entry flagged bAntrasoVerde with
                    // iTVm above zero spends that red first; only then do green, amber and red
                    // follow.
                    if (myEstagios[iCont].IDEstagio == sEstagio && myEstagios[iCont].bOK)
                    {
                        // Every entry this call works on has bModoPiscanteFalha cleared before any
                        // colour is set.
                        if (CorGrupoF[iCont] != null) CorGrupoF[iCont].bModoPiscanteFalha = false;

                        if (myEstagios[iCont].bAntrasoVerde && myEstagios[iCont].iTVm > 0)
                        {
                            CorGrupoF[iCont].LED(UGFocal.StructLed.verm, myEstagios[iCont].iTVm);
                            setTempoVDLigado(myEstagios[iCont].IDGrupo,0);
                            myEstagios[iCont].iTVm--;   
                        }
                        else
                        {
                            // Without bEntreverde, green starts only once iTVm is exactly 0. With
                            // bEntreverde, green runs whatever iTVm holds, as long as bNaoVerde is
                            // false.
                            if ((myEstagios[iCont].iTVd > 0 && myEstagios[iCont].iTVm == 0 && !bEntreverde) ||
                                (myEstagios[iCont].iTVd > 0 && bEntreverde && !bNaoVerde))
                            {
                                CorGrupoF[iCont].LED(UGFocal.StructLed.ver, myEstagios[iCont].iTVd);
                                setTempoVDLigado(myEstagios[iCont].IDGrupo,1);

                                myEstagios[iCont].iTVd -= 1;

                                // When green reaches 0 the amber blink is cleared. Entries without
                                // bGrupoV get their red off counter set to 6 and their red on
                                // counter set to 0; bGrupoV entries instead zero their amber on
                                // and off counters.
                                if (myEstagios[iCont].iTVd == 0 && !myEstagios[iCont].bGrupoV)
                                {
                                    CorGrupoF[iCont].bAMPiscante = false;
                                    CorGrupoF[iCont].iVermApagado = 6;
                                    CorGrupoF[iCont].iVermLigado  = 0;
                                }
                                if (myEstagios[iCont].iTVd == 0 && myEstagios[iCont].bGrupoV)
                                {
                                    CorGrupoF[iCont].bAMPiscante = false;
                                    CorGrupoF[iCont].iAmareloApagado = 0;
                                    CorGrupoF[iCont].iAmareloLigado  = 0;
                                }
                            }
                            else
                            {
                                // bNaoVerde stops the amber and red countdowns of this stage.
                                // Green can still count when bEntreverde is false and iTVm is 0.
                                if (myEstagios[iCont].iTAm > 0 && !bNaoVerde)
                                {
                                    CorGrupoF[iCont].LED(UGFocal.StructLed.amar, myEstagios[iCont].iTAm);
                                    setTempoVDLigado(myEstagios[iCont].IDGrupo,0);
                                    myEstagios[iCont].iTAm--;
                                    if (myEstagios[iCont].iTAm == 0 && !myEstagios[iCont].bGrupoV)
                                    {
                                        CorGrupoF[iCont].bAMPiscante = false;
                                        CorGrupoF[iCont].iVermApagado = 0;
                                        CorGrupoF[iCont].iVermLigado = 0;
                                    }
                                    if (myEstagios[iCont].iTAm == 0 && myEstagios[iCont].bGrupoV)
                                    {
                                        CorGrupoF[iCont].bAMPiscante = false;
                                        CorGrupoF[iCont].iAmareloApagado = 0;
                                        CorGrupoF[iCont].iAmareloLigado = 0;
                                    }
                                }
                                else
                                {
                                    if (myEstagios[iCont].iTVm > 0 && !bNaoVerde)
                                    {
                                        CorGrupoF[iCont].LED(UGFocal.StructLed.verm, myEstagios[iCont].iTVm);
                                        setTempoVDLigado(myEstagios[iCont].IDGrupo,0);
                                        myEstagios[iCont].iTVm--;
                                    }
                                    else
                                    {
                                        // All timers that apply are spent here. With bEntreverde
                                        // the entry is held at red and shows iTVm without
                                        // decrementing it. Otherwise, when neither
                                        // bDescontandoTempoL nor bAcrescentandoTempo is set, an
                                        // entry with bNaoVerde and iTVd at 0 is shown green with
                                        // count 0.
                                        if ((!bDescontandoTempoL && !bAcrescentandoTempo) || bEntreverde)
                                        {
                                            if (bEntreverde)
                                            {
                                                CorGrupoF[iCont].LED(UGFocal.StructLed.verm, myEstagios[iCont].iTVm);
                                            }
                                            else
                                            {
                                                if (!bEntreverde)
                                                {
                                                    if (myEstagios[iCont].iTVd == 0 && bNaoVerde) CorGrupoF[iCont].LED(UGFocal.StructLed.ver, myEstagios[iCont].iTVd);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Entries of the stage named by sEstagioD go through the same colour order,
                    // with their own rules below.
                    if (myEstagios[iCont].IDEstagio == sEstagioD && myEstagios[iCont].bOK)
                    {
                        if (CorGrupoF[iCont] != null) CorGrupoF[iCont].bModoPiscanteFalha = false;

                        // bAntecipa lets an entry of the next stage start green while bEntreverde
                        // is set, provided its red is already 0 and it has green left.
                        if (myEstagios[iCont].iTVd > 0 && myEstagios[iCont].iTVm == 0 && bEntreverde && myEstagios[iCont].bAntecipa)
                        {
                            CorGrupoF[iCont].LED(UGFocal.StructLed.ver, myEstagios[iCont].iTVd);
                            setTempoVDLigado(myEstagios[iCont].IDGrupo,1);

                            myEstagios[iCont].iTVd -= 1;
                            if (myEstagios[iCont].iTVd == 0 && !myEstagios[iCont].bGrupoV)
                            {
                                CorGrupoF[iCont].bAMPiscante = false;
                                CorGrupoF[iCont].iVermApagado = 6;
                                CorGrupoF[iCont].iVermLigado = 0;
                            }
                            if (myEstagios[iCont].iTVd == 0 && myEstagios[iCont].bGrupoV)
                            {
                                CorGrupoF[iCont].bAMPiscante = false;
                                CorGrupoF[iCont].iAmareloApagado = 0;
                                CorGrupoF[iCont].iAmareloLigado  = 0;
                            }
                        }
                        else
                        {
                            // Amber and then red are counted here regardless of bNaoVerde and
                            // bEntreverde.
                            if (myEstagios[iCont].iTAm > 0)
                            {
                                CorGrupoF[iCont].LED(UGFocal.StructLed.amar, myEstagios[iCont].iTAm);
                                setTempoVDLigado(myEstagios[iCont].IDGrupo,0);
                                myEstagios[iCont].iTAm--;
                                if (myEstagios[iCont].iTAm == 0 && !myEstagios[iCont].bGrupoV)
                                {
                                    CorGrupoF[iCont].bAMPiscante = false;
                                    CorGrupoF[iCont].iVermApagado = 0;
                                    CorGrupoF[iCont].iVermLigado = 0;
                                }
                                if (myEstagios[iCont].iTAm == 0 && myEstagios[iCont].bGrupoV)
                                {
                                    CorGrupoF[iCont].bAMPiscante = false;
                                    CorGrupoF[iCont].iAmareloApagado = 0;
                                    CorGrupoF[iCont].iAmareloLigado  = 0;
                                }
                            }
                            else
                            {
                                if (myEstagios[iCont].iTVm > 0)
                                {
                                    CorGrupoF[iCont].LED(UGFocal.StructLed.verm, myEstagios[iCont].iTVm);
                                    setTempoVDLigado(myEstagios[iCont].IDGrupo,0);
                                    myEstagios[iCont].iTVm--;
                                }
                                else
                                {
                                    // iTVm is at most 0 at this point. Flagged entries are held at
                                    // red with that value and no countdown.
                                    if (myEstagios[iCont].bAntrasoVerde || myEstagios[iCont].bAntrasoEntVd)
                                    {
                                        CorGrupoF[iCont].LED(UGFocal.StructLed.verm, myEstagios[iCont].iTVm);
                                        setTempoVDLigado(myEstagios[iCont].IDGrupo,0);
                                    }
                                }
                            }
                        }
                    }

                    // Entries outside sEstagio flagged bAntrasoEntVd, with bEntreverde off, no
                    // green left and amber or red still pending, finish amber and then red in this
                    // block.
                    if ((myEstagios[iCont].iTVm != 0 || myEstagios[iCont].iTAm > 0) && myEstagios[iCont].iTVd == 0 &&
                            myEstagios[iCont].IDEstagio != sEstagio &&
                            myEstagios[iCont].bOK &&
                            !bEntreverde &&
                            myEstagios[iCont].bAntrasoEntVd)
                    {
                        if (CorGrupoF[iCont] != null) CorGrupoF[iCont].bModoPiscanteFalha = false;
                        if (myEstagios[iCont].iTVd > 0 && !bEntreverde)
                        {
                            CorGrupoF[iCont].LED(UGFocal.StructLed.ver, myEstagios[iCont].iTVd);
                            setTempoVDLigado(myEstagios[iCont].IDGrupo,1);

                            myEstagios[iCont].iTVd--;
                            if (myEstagios[iCont].iTVd == 0 && !myEstagios[iCont].bGrupoV)
                            {
                                CorGrupoF[iCont].bAMPiscante = false;
                                CorGrupoF[iCont].iVermApagado = 6;
                                CorGrupoF[iCont].iVermLigado = 0;
                            }
                            if (myEstagios[iCont].iTVd == 0 && myEstagios[iCont].bGrupoV)
                            {
                                CorGrupoF[iCont].bAMPiscante = false;
                                CorGrupoF[iCont].iAmareloApagado = 0;
                                CorGrupoF[iCont].iAmareloLigado = 0;
                            }
                        }
                        else
                        {
                            if (myEstagios[iCont].iTAm > 0)
                            {
                                // Amber counts down first. Reaching 0 clears the blink and resets
                                // the red or amber on/off counters, chosen by bGrupoV.
                                CorGrupoF[iCont].LED(UGFocal.StructLed.amar, myEstagios[iCont].iTAm);
                                setTempoVDLigado(myEstagios[iCont].IDGrupo,0);

                                myEstagios[iCont].iTAm--;
                                if (myEstagios[iCont].iTAm == 0 && !myEstagios[iCont].bGrupoV)
                                {
                                    CorGrupoF[iCont].bAMPiscante = false;
                                    CorGrupoF[iCont].iVermApagado = 0;
                                    CorGrupoF[iCont].iVermLigado = 0;
                                }
                                if (myEstagios[iCont].iTAm == 0 && myEstagios[iCont].bGrupoV)
                                {
                                    CorGrupoF[iCont].bAMPiscante = false;
                                    CorGrupoF[iCont].iAmareloApagado = 0;
                                    CorGrupoF[iCont].iAmareloLigado  = 0;
                                }
                            }
                            else
                            {
                                // When red counts down to 0 it is stored as -1. The iTVm != 0 test
                                // then still selects this entry on the next call, which turns it
                                // back to 0 and shows red 0 once more.
                                if (myEstagios[iCont].iTVm > 0)
                                {
                                    CorGrupoF[iCont].LED(UGFocal.StructLed.verm, myEstagios[iCont].iTVm);
                                    setTempoVDLigado(myEstagios[iCont].IDGrupo,0);
                                    myEstagios[iCont].iTVm--;

                                    if (myEstagios[iCont].iTVm == 0) myEstagios[iCont].iTVm = -1;
                                }
                                else
                                {
                                    // -1 is only the marker left when red ran out. It is turned
                                    // back to 0 before display, so this branch never hands -1 to
                                    // LED.
                                    if (myEstagios[iCont].iTVm == -1) myEstagios[iCont].iTVm = 0;

                                    CorGrupoF[iCont].LED(UGFocal.StructLed.verm, myEstagios[iCont].iTVm);
                                    setTempoVDLigado(myEstagios[iCont].IDGrupo,0);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Entries outside sEstagio with neither bAntrasoEntVd nor bAntrasoVerde,
                        // bEntreverde off and any time pending run green, then amber, then red
                        // here.
                        if ((myEstagios[iCont].iTVm != 0 || myEstagios[iCont].iTAm > 0 || myEstagios[iCont].iTVd > 0) &&
                             myEstagios[iCont].IDEstagio != sEstagio &&
                             myEstagios[iCont].bOK &&
                             !bEntreverde &&
                             !myEstagios[iCont].bAntrasoEntVd &&
                             !myEstagios[iCont].bAntrasoVerde)
                        {
                            if (CorGrupoF[iCont] != null) CorGrupoF[iCont].bModoPiscanteFalha = false;
                            if (myEstagios[iCont].iTVd > 0 && !bEntreverde)
                            {
                                // Green is shown with its remaining count and decremented. At 0
                                // the same blink and counter resets as for the running stage
                                // apply.
                                CorGrupoF[iCont].LED(UGFocal.StructLed.ver, myEstagios[iCont].iTVd);
                                setTempoVDLigado(myEstagios[iCont].IDGrupo,1);

                                myEstagios[iCont].iTVd -= 1;
                                if (myEstagios[iCont].iTVd == 0 && !myEstagios[iCont].bGrupoV)
                                {
                                    CorGrupoF[iCont].bAMPiscante = false;
                                    CorGrupoF[iCont].iVermApagado = 6;
                                    CorGrupoF[iCont].iVermLigado = 0;
                                }
                                if (myEstagios[iCont].iTVd == 0 && myEstagios[iCont].bGrupoV)
                                {
                                    CorGrupoF[iCont].bAMPiscante = false;
                                    CorGrupoF[iCont].iAmareloApagado = 0;
                                    CorGrupoF[iCont].iAmareloLigado = 0;
                                }
                            }
                            else
                            {
                                if (myEstagios[iCont].iTAm > 0)
                                {
                                    CorGrupoF[iCont].LED(UGFocal.StructLed.amar, myEstagios[iCont].iTAm);
                                    setTempoVDLigado(myEstagios[iCont].IDGrupo,0);
                                    myEstagios[iCont].iTAm--;
                                    if (myEstagios[iCont].iTAm == 0 && !myEstagios[iCont].bGrupoV)
                                    {
                                        CorGrupoF[iCont].bAMPiscante = false;
                                        CorGrupoF[iCont].iVermApagado = 0;
                                        CorGrupoF[iCont].iVermLigado = 0;
                                    }
                                    if (myEstagios[iCont].iTAm == 0 && myEstagios[iCont].bGrupoV)
                                    {
                                        CorGrupoF[iCont].bAMPiscante = false;
                                        CorGrupoF[iCont].iAmareloApagado = 0;
                                        CorGrupoF[iCont].iAmareloLigado = 0;
                                    }
                                }
                                else
                                {
                                    if (myEstagios[iCont].iTVm > 0)
                                    {
                                        CorGrupoF[iCont].LED(UGFocal.StructLed.verm, myEstagios[iCont].iTVm);
                                        setTempoVDLigado(myEstagios[iCont].IDGrupo,0);
                                        myEstagios[iCont].iTVm--;

                                        // Same -1 marker as in the bAntrasoEntVd block, giving one
                                        // more red-0 display on the following call.
                                        if (myEstagios[iCont].iTVm == 0) myEstagios[iCont].iTVm = -1;
                                    }
                                    else
                                    {
                                        if (myEstagios[iCont].iTVm == -1) myEstagios[iCont].iTVm = 0;

                                        CorGrupoF[iCont].LED(UGFocal.StructLed.verm, myEstagios[iCont].iTVm);
                                        setTempoVDLigado(myEstagios[iCont].IDGrupo,0);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // bAntrasoEntVd entries that the first block skipped land here. These
                            // have green still pending, or iTVm at 0 with no amber left;
                            // bAntrasoVerde entries are excluded.
                            if ((myEstagios[iCont].iTVm != 0 || myEstagios[iCont].iTAm > 0 || myEstagios[iCont].iTVd > 0 ||
                                 (myEstagios[iCont].iTVm == 0 && myEstagios[iCont].bAntrasoEntVd)) &&
                                 myEstagios[iCont].IDEstagio != sEstagio &&
                                 myEstagios[iCont].bOK &&
                                 !bEntreverde &&
                                 myEstagios[iCont].bAntrasoEntVd &&
                                 !myEstagios[iCont].bAntrasoVerde)
                            {
                                if (CorGrupoF[iCont] != null) CorGrupoF[iCont].bModoPiscanteFalha = false;
                                if (myEstagios[iCont].iTVd > 0 && !bEntreverde)
                                {
                                    CorGrupoF[iCont].LED(UGFocal.StructLed.ver, myEstagios[iCont].iTVd);
                                    setTempoVDLigado(myEstagios[iCont].IDGrupo,1);

                                    myEstagios[iCont].iTVd--;

                                    if (myEstagios[iCont].iTVd == 0 && !myEstagios[iCont].bGrupoV)
                                    {
                                        CorGrupoF[iCont].bAMPiscante = false;
                                        CorGrupoF[iCont].iVermApagado = 6;
                                        CorGrupoF[iCont].iVermLigado = 0;
                                    }
                                    if (myEstagios[iCont].iTVd == 0 && myEstagios[iCont].bGrupoV)
                                    {
                                        CorGrupoF[iCont].bAMPiscante = false;
                                        CorGrupoF[iCont].iAmareloApagado = 0;
                                        CorGrupoF[iCont].iAmareloLigado = 0;
                                    }
                                }
                                else
                                {
                                    if (myEstagios[iCont].iTAm > 0)
                                    {
                                        CorGrupoF[iCont].LED(UGFocal.StructLed.amar, myEstagios[iCont].iTAm);
                                        setTempoVDLigado(myEstagios[iCont].IDGrupo, 0);
                                        myEstagios[iCont].iTAm--;
                                        if (myEstagios[iCont].iTAm == 0 && !myEstagios[iCont].bGrupoV)
                                        {
                                            CorGrupoF[iCont].bAMPiscante = false;
                                            CorGrupoF[iCont].iVermApagado = 0;
                                            CorGrupoF[iCont].iVermLigado = 0;
                                        }
                                        if (myEstagios[iCont].iTAm == 0 && myEstagios[iCont].bGrupoV)
                                        {
                                            CorGrupoF[iCont].bAMPiscante = false;
                                            CorGrupoF[iCont].iAmareloApagado = 0;
                                            CorGrupoF[iCont].iAmareloLigado = 0;
                                        }

                                        // If amber ends while red is already 0, iTVm becomes -1,
                                        // so a following call still selects this entry and shows
                                        // red with count 0.
                                        if (myEstagios[iCont].iTVm == 0 && myEstagios[iCont].iTAm == 0) myEstagios[iCont].iTVm = -1;
                                    }
                                    else
                                    {
                                        if (myEstagios[iCont].iTVm > 0)
                                        {
                                            CorGrupoF[iCont].LED(UGFocal.StructLed.verm, myEstagios[iCont].iTVm);
                                            setTempoVDLigado(myEstagios[iCont].IDGrupo,0);
                                            myEstagios[iCont].iTVm--;

                                            // Same -1 marker again; the next call resets it to 0
                                            // and shows red 0.
                                            if (myEstagios[iCont].iTVm == 0) myEstagios[iCont].iTVm = -1;
                                        }
                                        else
                                        {
                                            if (myEstagios[iCont].iTVm == -1) myEstagios[iCont].iTVm = 0;

                                            CorGrupoF[iCont].LED(UGFocal.StructLed.verm, myEstagios[iCont].iTVm);
                                            setTempoVDLigado(myEstagios[iCont].IDGrupo,0);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Once green, amber and red of a bAntrasoEntVd entry are all 0, the flag is
                    // dropped and iTVm is set to -1. A later call can then pick the entry up in
                    // the unflagged other-stage block and show red 0 once before it rests at 0.
                    if (myEstagios[iCont].iTVm == 0 && myEstagios[iCont].iTVd == 0 &&
                        myEstagios[iCont].iTAm == 0 && myEstagios[iCont].bAntrasoEntVd && myEstagios[iCont].bOK)
                    {
                        myEstagios[iCont].bAntrasoEntVd = false;
                        myEstagios[iCont].iTVm = -1;
                    }
                    // limpa antraso verde
                    if (myEstagios[iCont].iTVm == 0 && myEstagios[iCont].iTVd == 0 &&
                        myEstagios[iCont].iTAm == 0 && myEstagios[iCont].bOK && myEstagios[iCont].bAntrasoVerde)
                    {
                        // Same reset for bAntrasoVerde entries. The -1 keeps iTVm != 0 true, so
                        // the entry is selected once more.
                        myEstagios[iCont].bAntrasoVerde = false;
                        myEstagios[iCont].iTVm = -1;
                    }
                }
            }
            catch (Exception err)
            {
                // An exception ends this call for the remaining entries and is reported with the
                // method name. Timers already decremented stay changed.
                this.setErro(err.Message, "runEstagioCor");
            }

        }

        /// <summary>
        /// Returns the largest iTVS among bOK entries of sEstagio, or 0 when none match. For
        /// example, iTVS values 8, 12 and 10 give 12. iNAnel is not read.
        /// </summary>
        private int getVerdeSeg(int iNAnel, string sEstagio)
        {
            int iVerdeSeg = 0;

            try
            {
                for (int iCont = 0; iCont < myEstagios.Length; iCont++)
                {
                    if (myEstagios[iCont].IDEstagio == sEstagio && myEstagios[iCont].bOK)
                    {
                        if (iVerdeSeg == 0) iVerdeSeg = myEstagios[iCont].iTVS;
                        if (iVerdeSeg < myEstagios[iCont].iTVS) iVerdeSeg = myEstagios[iCont].iTVS;
                    }
                }

            }
            catch (Exception err)
            {
                this.setErro(err.Message, "getVerdeSeg");
            }

            return iVerdeSeg;
        }

        /// <summary>
        /// Forces every bOK entry of sEstagio to red with count 0 and clears its failure-blink
        /// flag; no timers are changed. Errors from this method are logged under the label
        /// runEstagioVermelho.
        /// </summary>
        private void setEstagioVermelho(int iNAnel, string sEstagio)
        {
            try
            {
                for (int iCont = 0; iCont < myEstagios.Length; iCont++)
                {
                    if (myEstagios[iCont].IDEstagio == sEstagio && myEstagios[iCont].bOK)
                    {
                        CorGrupoF[iCont].bModoPiscanteFalha = false;
                        CorGrupoF[iCont].LED(UGFocal.StructLed.verm, 0);
                    }
                }
            }
            catch (Exception err)
            {
                this.setErro(err.Message, "runEstagioVermelho");
            }
        }

        /// <summary>
        /// Re-shows each bOK entry of sEstagio in the colour its sStatus already holds, but with
        /// count 0. Any sStatus other than the four below gets no LED call, only the cleared blink
        /// flag.
        /// </summary>
        private void setEstagioZero(int iNAnel, string sEstagio)
        {
            try
            {
                for (int iCont = 0; iCont < myEstagios.Length; iCont++)
                {
                    if (myEstagios[iCont].IDEstagio == sEstagio && myEstagios[iCont].bOK)
                    {
                        CorGrupoF[iCont].bModoPiscanteFalha = false;
                        // Status codes map "001" to red, "010" to amber, "100" to green and "000"
                        // to off.
                        if (CorGrupoF[iCont].sStatus == "001") CorGrupoF[iCont].LED(UGFocal.StructLed.verm, 0);
                        if (CorGrupoF[iCont].sStatus == "010") CorGrupoF[iCont].LED(UGFocal.StructLed.amar, 0);
                        if (CorGrupoF[iCont].sStatus == "100") CorGrupoF[iCont].LED(UGFocal.StructLed.ver, 0);
                        if (CorGrupoF[iCont].sStatus == "000") CorGrupoF[iCont].LED(UGFocal.StructLed.des, 0);
                    }
                }
            }
            catch (Exception err)
            {
                this.setErro(err.Message, "runEstagioVermelho");
            }
        }
        /// <summary>
        /// Turns every bOK entry outside sEstagio to red with count 0. Entries whose sStatus is
        /// already "001" are skipped, so LED is not called again for them.
        /// </summary>
        private void runEstagioVermelho(int iNAnel, string sEstagio)
        {
            try
            {
                for (int iCont = 0; iCont < myEstagios.Length; iCont++)
                {
                    if (myEstagios[iCont].IDEstagio != sEstagio && myEstagios[iCont].bOK)
                    {
                        CorGrupoF[iCont].bModoPiscanteFalha = false;
                        if (CorGrupoF[iCont].sStatus != "001") CorGrupoF[iCont].LED(UGFocal.StructLed.verm, 0);
                    }
                }
            }
            catch (Exception err)
            {
                this.setErro(err.Message, "runEstagioVermelho");
            }

        }
        /// <summary>
        /// Steps forward from now in jumps of iCicloTotal + 1 seconds and asks
        /// selHoraEventoProxPlano for an event time at each step's clock time. On the first step
        /// that lands after the returned time, it returns how many seconds past that time the step
        /// is and writes the previous step's time to sHoraDesconto. Example: at 10:00:00 with
        /// iCicloTotal 89 the steps are 10:01:30 and 10:03:00. An event at 10:02:00 then returns
        /// 60, with sHoraDesconto "10:01:30".
        /// </summary>
        private int analisaProxPlano(int iNAnel,int iCicloTotal, string sIDPlano, ref string sHoraDesconto)
        {
            int iPercorrido = 0;
            DateTime dHoraAtual = DateTime.Now;
            DateTime dHoraAnterior = DateTime.Now;

            string sHoraEvento = "";
            string sHoraAchada = "";
            
            try
            {
                bool bAchou = false;
                int iSomaCiclo = iCicloTotal;
                // There is no step limit: the loop runs until a step passes the event or an empty
                // string comes back. An empty string returns 0 and leaves sHoraDesconto untouched.
                while(!bAchou)
                {
                    dHoraAnterior = dHoraAtual;
                    dHoraAtual = dHoraAtual.AddSeconds(iCicloTotal + 1);

                    sHoraAchada = string.Format("{0:HH:mm:ss}", dHoraAtual);
                    // Only the clock time is passed on, so a step that crosses midnight becomes an
                    // early time of day.
                    sHoraEvento = selHoraEventoProxPlano(sHoraAchada, iNAnel, sIDPlano);

                    if (sHoraEvento != "")
                    {
                        // Convert.ToDateTime gives time-only text the current date, so both sides
                        // are compared as clock times of today.
                        if (Convert.ToDateTime(sHoraAchada) > Convert.ToDateTime(sHoraEvento))
                        {
                            DateTime dHoraFinal = Convert.ToDateTime(sHoraEvento);
 

                            // dHoraAtual is replaced by its parsed clock time, so the subtraction
                            // below uses the same date basis as dHoraFinal.
                            dHoraAtual = Convert.ToDateTime(sHoraAchada);

                            iPercorrido = (int)dHoraAtual.Subtract(dHoraFinal).TotalSeconds;

                            sHoraDesconto = string.Format("{0:HH:mm:ss}", dHoraAnterior);

                            bAchou = true;
                        }
                    }
                    else
                    {
                        break;
                    }

                } 

            }
            catch (Exception err)
            {
                this.setErro(err.Message, "analisaProxPlano");
            }

            return iPercorrido;
        }
        /// <summary>
        /// Tries to give one more green second to every bOK entry of sIDEstagio. A second is
        /// granted while iTempoVd + (ITVDAcre + 1) + 5 stays within the ceiling. Example: TempoVD
        /// 30 and a ceiling of 40 let ITVDAcre reach 5, since the sixth try gives 41. Returns true
        /// if any entry took a second; iNAnel and iVerdeAcrescimoOld are not read.
        /// </summary>
        private bool setTempoVerdeIniCiclo(int iNAnel, string sIDEstagio, int iTempoVd, ref int iVerdeAcrescimo, int iVerdeAcrescimoOld)
        {
            bool bOk = false;

            try
            {
                int iTVdAcrescido = 0;
                int iTVSMax = 1;
                for (int iCont = 0; iCont < myEstagios.Length; iCont++)
                {
                    if (sIDEstagio == myEstagios[iCont].IDEstagio)
                    {
                        // Despite its name, iTVSMax holds the largest iTMPE among the stage's
                        // entries, bOK or not, and never less than 1.
                        if (iTVSMax < myEstagios[iCont].iTMPE) iTVSMax = myEstagios[iCont].iTMPE;
                    }
                }
                
                bOk = false;
                for (int iCont = 0; iCont < myEstagios.Length; iCont++)
                {
                    if (myEstagios[iCont].IDEstagio == sIDEstagio && myEstagios[iCont].bOK)
                    {
                        // iTVTotalAcrescmo records the remaining seconds the first time the entry
                        // is seen at 0, whether or not this call grants one.
                        if (myEstagios[iCont].iTVTotalAcrescmo == 0)
                        {
                            myEstagios[iCont].iTVTotalAcrescmo = iVerdeAcrescimo;
                        }

                        // The grant is allowed only while TempoVD plus the new extension stays at
                        // least 5 below the ceiling.
                        iTVdAcrescido = iTempoVd + (myEstagios[iCont].ITVDAcre + 1) + 5;
                        if (iTVdAcrescido <= iTVSMax)
                        {
                            myEstagios[iCont].ITVDAcre++;
                            myEstagios[iCont].iTVDAcreMax++;
                            bOk = true;

                        }
                        else
                        {
                            // A refused entry ends the scan, so entries after it get no second on
                            // this call even if they have room.
                            break;
                        }
                    }

                    // Sai quando acabar o acrçesimo de tempo verde
                    if (iVerdeAcrescimo < 1)
                    {
                        break;
                    }
                }

            }
            catch (Exception err)
            {
                this.setErro(err.Message, "setTempoVerdeIniCiclo");
            }
            return bOk;
        }
        /// <summary>
        /// Spreads iVerdeAcrescimo extra green seconds over the stages of plan sIDPlano, one second
        /// per plan row per pass, through setTempoVerdeIniCiclo. Passes repeat while some row took
        /// a second and seconds remain. Example: three stages with room and 7 seconds get 3, 3 and
        /// then 1, ending at 3, 2 and 2. Returns the seconds granted, which is fewer than requested
        /// once every stage reaches its ceiling.
        /// </summary>
        private int setEstagioAcrescimoVD(int iNAnel, string sIDPlano, int iVerdeAcrescimo)
        {
            int iTotalAcre = 0;

            try
            {
                int iVerdeAcrescimoOld = iVerdeAcrescimo;
                // The ring number is appended to the literal AN0, so ring 1 filters on 'AN01'.
                bdsPlanoEstagiosF.Filter = "IDAnel = 'AN0" + iNAnel.ToString() + "' and IDPlano = '" + sIDPlano + "'";
                bool bSai = true;
                iTotalAcre = 0;
                for (int iCont = 0; iCont < myEstagios.Length; iCont++)
                {
                    // Earlier extensions are discarded, so the counts built below start from zero
                    // on each call.
                    myEstagios[iCont].ITVDAcre = 0;
                    myEstagios[iCont].iTVDAcreMax = 0;
                }
                while (bSai)
                {
                    bSai = false;
                    bdsPlanoEstagiosF.MoveFirst();
                    for (int i = 0; i < bdsPlanoEstagiosF.Count; i++)
                    {
                        int iTempoVD = getiValor(ref bdsPlanoEstagiosF, "TempoVD");
                        string sIDEstagio = getsValor(ref bdsPlanoEstagiosF, "IDEstagio");

                        if (iVerdeAcrescimo > 0)
                        {
                            if (setTempoVerdeIniCiclo(iNAnel, sIDEstagio, iTempoVD, ref iVerdeAcrescimo, iVerdeAcrescimoOld))
                            {
                                iVerdeAcrescimo--;
                                iTotalAcre++;
                                bSai = true;
                            }
                        }
                        else
                        {
                            // When nothing is left the pass stops. If bSai is still true, the next
                            // pass breaks at its first row with bSai false, and the loop ends.
                            break;
                        }

                        bdsPlanoEstagiosF.MoveNext();
                    }
                }

                // On an exception the catch is reached before this line, so the filter stays set.
                bdsPlanoEstagiosF.Filter = null;
            }
            catch (Exception err)
            {
                this.setErro(err.Message, "AjustaEstagioTempoAcres");
            }
            return iTotalAcre;
        }
        // DESCONTO
        private bool setTempoVerdeFimCiclo(int iNAnel, string sIDEstagio, int iTempoVd, ref int iVerdeDesconto, int iVerdeDescontoOld)
        {
            // Tries to take one green second from every bOK entry of sIDEstagio. A second is
            // removed only while iTempoVd - (iTVDesc + 1) stays at or above the stage's largest
            // iTVS, which is at least 1. Example: TempoVD 20 with iTVS 15 lets iTVDesc reach 5. A
            // refused entry does not stop the scan, unlike the increase path. Returns true if any
            // entry lost a second.
            bool bOk = false;

            try
            {
                int iTVdDescontado = 0;
                int iTVSMax = 1;
                for (int iCont = 0; iCont < myEstagios.Length; iCont++)
                {
                    if (sIDEstagio == myEstagios[iCont].IDEstagio)
                    {
                        // Ceiling is the largest iTVS of the stage's entries, bOK or not, starting
                        // from 1.
                        if (iTVSMax < myEstagios[iCont].iTVS) iTVSMax = myEstagios[iCont].iTVS;
                    }
                }


                bOk = false;
                for (int iCont = 0; iCont < myEstagios.Length; iCont++)
                {
                    if (myEstagios[iCont].IDEstagio == sIDEstagio && myEstagios[iCont].bOK)
                    {
                        iTVdDescontado = iTempoVd - (myEstagios[iCont].iTVDesc + 1);
                        if (iTVdDescontado >= iTVSMax)
                        {
                            // iTVTotalDesconto is set to the starting request only on an entry's
                            // first granted second.
                            if (myEstagios[iCont].iTVTotalDesconto == 0)
                            {
                                myEstagios[iCont].iTVTotalDesconto = iVerdeDescontoOld;
                            }
                            myEstagios[iCont].iTVDesc++;
                            myEstagios[iCont].iTVDescMax++;
                            bOk = true;
                        }
                    }

                    // Sai quando acabar o desconto de tempo verde
                    if (iVerdeDesconto < 1)
                    {
                        break;
                    }
                }
            }
            catch (Exception err)
            {
                this.setErro(err.Message, "setTempoVerdeFimCiclo");
            }
            return bOk;
        }
        /// <summary>
        /// Sums, over the plan rows in order, each stage's largest iTVS (at least 1) plus
        /// getUlttEntreverdes from the previous row's stage. Example: E1 and E2 with iTVS 10 and
        /// 12, and values 4 for E2 to E1 and 5 for E1 to E2, give 10 + 4 + 12 + 5 = 31. bOk is only
        /// ever set to false, so the caller must pass it in as true. There is no try/catch, so an
        /// exception leaves the filter set.
        /// </summary>
        private int getTotalTVS(int iNAnel, string sIDPlano, int iTabela, ref bool bOk)
        {
            string sEstagioPlano = "";

            bdsPlanoEstagiosF.Filter = "IDAnel = 'AN0" + iNAnel.ToString() + "' and IDPlano = '" + sIDPlano + "'";

            int iTotal = 0;
            int iTVD = 0;

            bdsPlanoEstagiosF.MoveLast();
            // The last row's stage is the predecessor of the first row, which treats the plan as a
            // cycle.
            string sEstagioAnterior = getsValor(ref bdsPlanoEstagiosF, "IDEstagio");

            // volta ao início do plano
            bdsPlanoEstagiosF.MoveFirst();
            int iTVSBD = 0;
            for (int iCont = 0; iCont < bdsPlanoEstagiosF.Count; iCont++)
            {
                int iTVSMax = 1;
                sEstagioPlano = getsValor(ref bdsPlanoEstagiosF, "IDEstagio");

                iTVD = getiValor(ref bdsPlanoEstagiosF, "TempoVD");
                for (int iCont2 = 0; iCont2 < myEstagios.Length; iCont2++)
                {
                    if (sEstagioPlano == myEstagios[iCont2].IDEstagio)
                    {
                        if (iTVSMax < myEstagios[iCont2].iTVS) iTVSMax = myEstagios[iCont2].iTVS;
                        iTVSBD = myEstagios[iCont2].iTVS;

                        // The check uses each matching entry's own iTVS rather than the stage
                        // maximum. It clears bOk when TempoVD is at or below that value.
                        if (iTVD <= iTVSBD) bOk = false;
                    }
                }

                // Called with the previous and the current stage; the current stage then becomes
                // the previous one for the next row.
                int iEntreverdes = getUlttEntreverdes(iNAnel, iTabela, sEstagioAnterior, sEstagioPlano);

                sEstagioAnterior = sEstagioPlano;

                iTotal += iTVSMax;
                iTotal += iEntreverdes;

                bdsPlanoEstagiosF.MoveNext();
            }

            bdsPlanoEstagiosF.Filter = null;

            return iTotal;
        }
        /// <summary>
        /// Returns false if any plan row's TempoVD is at or below the iTVS of an entry of its
        /// stage. Each offending row is logged at most once, and the scan carries on through all
        /// rows, so every such row appears in the log.
        /// </summary>
        private bool getTVSLimite(int iNAnel, string sIDPlano, int iTabela)
        {
            bool bOk = true;
            string sEstagioPlano = "";

            bdsPlanoEstagiosF.Filter = "IDAnel = 'AN0" + iNAnel.ToString() + "' and IDPlano = '" + sIDPlano + "'";


            bdsPlanoEstagiosF.MoveFirst();

            int iTVD = 0;
            int iTVS = 0;

            for (int iCont = 0; iCont < bdsPlanoEstagiosF.Count; iCont++)
            {
                iTVD = getiValor(ref bdsPlanoEstagiosF, "TempoVD");
                sEstagioPlano = getsValor(ref bdsPlanoEstagiosF, "IDEstagio");

                for (int iCont2 = 0; iCont2 < myEstagios.Length; iCont2++)
                {
                    if (sEstagioPlano == myEstagios[iCont2].IDEstagio)
                    {
                        iTVS = myEstagios[iCont2].iTVS;

                        if (iTVD <= iTVS)
                        {
                            AddLog("Estágio : " + sEstagioPlano + " TempoVD " +
                                 iTVD.ToString() + " seg, inferior ou Igual ao TVS " +
                                 iTVS.ToString() + " seg");
                            bOk = false;
                            break;
                        }
                    }
                }

                bdsPlanoEstagiosF.MoveNext();
            }

            // The cursor is put back on the first row before the filter is removed.
            bdsPlanoEstagiosF.MoveFirst();
            bdsPlanoEstagiosF.Filter = null;

            return bOk;
        }

        /// <summary>
        /// Returns the TMPE that getiValor reads from bdsEstagios under a ring-and-stage filter.
        /// That filter stays applied after return, so later reads of bdsEstagios see the same
        /// selection until it is changed. iTabela plays no part here.
        /// </summary>
        private int getSimplesTMPE(int iNAnel, string sEstagio)
        {

            bdsEstagios.Filter = "IDAnel = 'AN0" + iNAnel.ToString() + "' and IDEstagio = '" + sEstagio + "'";

            return getiValor(ref bdsEstagios, "TMPE");
        }

        /// <summary>
        /// Same cyclic walk as getTotalTVS, adding each stage's largest iTMPE (at least 1) and
        /// getUlttEntreverdes from the previous stage. With iTMPE 40 and 50 and the same values 4
        /// and 5, the result is 40 + 4 + 50 + 5 = 99.
        /// </summary>
        private int getTotalTMPE(int iNAnel, string sIDPlano, int iTabela)
        {
            string sEstagioPlano = "";

            bdsPlanoEstagiosF.Filter = "IDAnel = 'AN0" + iNAnel.ToString() + "' and IDPlano = '" + sIDPlano + "'";

            int iTotal = 0;

            bdsPlanoEstagiosF.MoveLast();
            // Starting from the last row closes the cycle, so the first stage also gets the value
            // for entering it.
            string sEstagioAnterior = getsValor(ref bdsPlanoEstagiosF, "IDEstagio");

            // volta ao início do plano
            bdsPlanoEstagiosF.MoveFirst();
            for (int iCont = 0; iCont < bdsPlanoEstagiosF.Count; iCont++)
            {
                int iTMPEMax = 1;
                sEstagioPlano = getsValor(ref bdsPlanoEstagiosF, "IDEstagio");

                for (int iCont2 = 0; iCont2 < myEstagios.Length; iCont2++)
                {
                    if (sEstagioPlano == myEstagios[iCont2].IDEstagio)
                    {
                        if (iTMPEMax < myEstagios[iCont2].iTMPE) iTMPEMax = myEstagios[iCont2].iTMPE;
                    }
                }

                int iEntreverdes = getUlttEntreverdes(iNAnel, iTabela, sEstagioAnterior, sEstagioPlano);

                sEstagioAnterior = sEstagioPlano;

                iTotal += iTMPEMax;
                iTotal += iEntreverdes;

                bdsPlanoEstagiosF.MoveNext();
            }

            bdsPlanoEstagiosF.Filter = null;

            return iTotal;
        }

        /// <summary>
        /// Mirror of setEstagioAcrescimoVD for removing green. Each pass offers one second per plan
        /// row to setTempoVerdeFimCiclo, until a pass removes nothing or iVerdeDesconto reaches 0.
        /// Returns the starting value minus what is left; for example, 10 requested with room for
        /// only 6 returns 6.
        /// </summary>
        private int setEstagioDescontoVD(int iNAnel, string sIDPlano, int iVerdeDesconto)
        {
            int iTotalDesco = 0;

            try
            {
               
                int iVerdeDescontoOld = iVerdeDesconto;
                bdsPlanoEstagiosF.Filter = "IDAnel = 'AN0" + iNAnel.ToString() + "' and IDPlano = '" + sIDPlano + "'";

 
                bool bSai = true;

                bSai = true;

                // limpa os descontos antigos
                for (int iCont = 0; iCont < myEstagios.Length; iCont++)
                {
                    // Old reductions are cleared, so iTVDesc counts only what this call removes.
                    myEstagios[iCont].iTVDesc = 0;
                    myEstagios[iCont].iTVDescMax = 0;
                }
                while (bSai)
                {

                    bSai = false;
                    bdsPlanoEstagiosF.MoveFirst();
                    for (int i = 0; i < bdsPlanoEstagiosF.Count; i++)
                    {
                        int iTempoVD = getiValor(ref bdsPlanoEstagiosF, "TempoVD");
                        string sIDEstagio = getsValor(ref bdsPlanoEstagiosF, "IDEstagio");


                        if (iVerdeDesconto > 0)
                        {
                            if (setTempoVerdeFimCiclo(iNAnel, sIDEstagio, iTempoVD, ref iVerdeDesconto, iVerdeDescontoOld))
                            {
                                iVerdeDesconto--;
                                // Any removal in this pass causes one more pass over the plan
                                // rows.
                                if (!bSai) bSai = true;
                            }
                        }
                        else
                        {
                            // bSai is cleared before the break, so the outer loop stops without
                            // another pass.
                            bSai = false;
                            break;
                        }

                        bdsPlanoEstagiosF.MoveNext();
                    }
                }

                 iTotalDesco = iVerdeDescontoOld - iVerdeDesconto;

                bdsPlanoEstagiosF.Filter = null;
            }
            catch (Exception err)
            {
                this.setErro(err.Message, "setEstagioDescontoVD");
            }
            return iTotalDesco;
        }



    }
}
