using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;


namespace ClassRotinaSema
{
    /// <summary>
    /// Classe para ler os dados dos Semá2
    /// </summary>
    public partial class ClsRotinaSemaV02
    {

        // Retorna dados sobre o tempo de VD para o estágio que não tinha antes
        public Int32 setTempoPlanoDemandaPrioritaria(string sEstagio)
        {
            Int32 iValorRetorno = 0,iTempoTravs = 0;

            
            // Selects only the rows of plan PN97 for the requested stage; single quotes are
            // doubled so the stage id cannot break the filter string, and a null id filters on an
            // empty id.
            bdsPlanoEstagiosF.Filter = "IDPlano = 'PN97' and IDEstagio = '" + (sEstagio ?? "").Replace("'", "''") + "'";

            iTempoTravs = 0;
            // Each matching row adds its TempoVD and a fixed 5 s crossing allowance; getiValor
            // receives the binding source itself, not the loop index.
            for (Int32 I = 0; I < bdsPlanoEstagiosF.Count; I++)
            {
                bdsPlanoEstagiosF.Position = I;
                iValorRetorno += getiValor(ref bdsPlanoEstagiosF, "TempoVD");
                iTempoTravs+=5;
            }

            // With no matching rows the force window is left unchanged and 0 is returned.
            if (bdsPlanoEstagiosF.Count > 0)
            {
                // The window starts one second in the past so a check made right after this call
                // already falls inside it.
                dIniForcaPlano = DateTime.Now.Subtract(new TimeSpan(0,0,1));
                // The window lasts twice the green plus allowance, e.g. two rows with 20 s green
                // each give (40 + 10) * 2 = 100 s.
                dFimForcaPlano = DateTime.Now.AddSeconds((iValorRetorno + iTempoTravs)*2);
            }

            // Only the summed green time is returned; the crossing allowance is used just for the
            // window length.
            return iValorRetorno;
        }



        public delegate void ErroHandler(String sErro, Int32 iAnel);


   
    private static readonly DateTime DataUnix = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
    private static DateTime Data24h = DataUnix;

    public delegate void PlanoHandler(String sPlano,Int32 iAnel);

    public delegate void EstagioHandler(String sEstagio, Int32 Itempo, Int32 iAnel, Boolean dDemanda, Boolean dDemandaL);

    public delegate void EstagioAtmcHandler(Int32 iAnel,Boolean bDemandaGL,String sLc,String sLetra);

    public delegate void VerdeHandler(Int32 Itempo, Int32 iAnel);

    public delegate void CicloHandler(Int32 Itempo, Int32 iAnel,String sDataHora);

    public delegate void DemandaHandler(Int32 iAnel,Boolean bLiga);

    public delegate void ETVHandler(Int32 Itempo, Int32 iAnel);

    public delegate void GpIOHandler(Int32 iGPIO, Boolean bLigado);

    //########################################################################################################################

    protected struct EstagioGruposF
    {
        public Int32 Anel;
        public String IDEstagio;
        public String IDGrupo;
        public Int32 iTMPE;     //iTempo Minimo de passagem de estagio
        public Int32 iTVS;      //Tempo de Vermlho de s
        public Int32 iTVd;      //Tempo de vermelho dispensado
        public Int32 iTAm;      //Tempo de Amarlento
        public Int32 iTVm;      //Tempo de verde minimo

        public bool bGrupoV;       //indica se o grupo no plano atual se torna verde
        public bool bOK;        //indica se o estágio/grupo ja foi processado pelas rotinas de estágio e  grupingeração de tempo de vermelho

        public int iTVDesc;         //Tempo atual de desconto
        public int iTVDescMax;      //Tempo máximo de desconto
        public int iTVTotalDesconto;    //Tempo total de desconto
        public int ITVDAcre;        //tempo atual de acréscimo
        public int iTVDAcreMax;
        public int iTVTotalAcrescmo;     //tempo total de acrscimo


        public bool bAntrasoEntVd;   //indica se o estgio de destino vivrou verde
        public bool bAntrasoVerde;  //indica se o estagio esta verde

        public bool bAntecipa;         //indica se houve estagios que receberam demanda        
        public int iTempoVDLigado;
        /// <summary>
        /// indica se o proximo estagio do destino esta em verde, caso
        /// positivo o grupo não de cidir refazer
        /// </summary>
        public Boolean bVerdeProximoEstagio;        // Indica se o próximoestágio do destino esta em verde (demandado)

        public String sEstagioOrigem;
    }
    #region Eventos

        


    public delegate void FimEstagioAtmc(Int32 iAnel, String sPlano,String sEstagio, Int32 iTempoMaxVd, Int32 iTempoVd);




    #endregion Eventos
}

}
