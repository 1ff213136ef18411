// Stand-in for the Daruma GSM modem SDK (DarumaFramework_DLL): the modem is a device that is not here.
// It keeps the settings it is given, answers the codes the caller reads (1 = success) and records
// every message it is asked to send in DarumaModem.log in the current folder.
using System;
using System.IO;

namespace DarumaFramework_DLL
{
    public static class DarumaFramework_Declaracoes_CSharp
    {
        static string sProduto, sPorta, sVelocidade, sBandeja;
        static bool bIniciado;

        public static int eDefinirProduto_Daruma(string produto)
        {
            sProduto = produto;
            return produto == "MODEM" ? 1 : -99;
        }

        public static int regPorta_MODEM_DarumaFramework(string porta)
        {
            sPorta = porta;
            return string.IsNullOrEmpty(porta) ? 0 : 1;
        }

        public static int regVelocidade_MODEM_DarumaFramework(string velocidade)
        {
            int v;
            sVelocidade = velocidade;
            return int.TryParse(velocidade, out v) ? 1 : 0;
        }

        public static int regBandejaInicio_MODEM_DarumaFramework(string bandeja)
        {
            sBandeja = bandeja;
            return string.IsNullOrEmpty(bandeja) ? 0 : 1;
        }

        public static int eInicializar_MODEM_DarumaFramework()
        {
            bIniciado = sProduto == "MODEM" && !string.IsNullOrEmpty(sPorta) && !string.IsNullOrEmpty(sVelocidade);
            return bIniciado ? 1 : -1;
        }

        public static int tEnviarSms_MODEM_DarumaFramework(string numero, string mensagem)
        {
            if (!bIniciado)
                return -1;
            foreach (char c in numero)
                if (!char.IsDigit(c) && c != '+')
                    return -3;
            File.AppendAllText("DarumaModem.log", sPorta + " " + sBandeja + " " + numero + ": " + mensagem + Environment.NewLine);
            return 1;
        }
    }
}
