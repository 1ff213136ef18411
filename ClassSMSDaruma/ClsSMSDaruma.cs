/*
 * Sends SMS messages either through a serial GSM modem driven by DarumaFramework native calls or,
 * when bHTTP is set, by raising OnEnviaSMSHTTP for a subscriber to send. iniModem reads port, baud
 * rate and SIM tray from the registry, showing the configuration form first if needed, then
 * configures and initializes the modem and, on success, starts a background worker. The worker
 * polls the synchronized mySMS list, sends the first entry through envioSMS, removes it whether or
 * not sending succeeded, and raises OnEnviadoSMS or OnErroSMS. sErro holds the latest error text
 * and is written by whichever method ran last. fimModem sets bSair and aborts the worker.
 */
using System;
using System.Collections;
using System.Net;
using System.Windows.Forms;
using DarumaFramework_DLL;
using Utility.ModifyRegistry;
using DistributedWorkManager;

namespace ClassSMSDaruma
{
    public class ClsSMSDaruma : System.Windows.Forms.Form
    {
        /// <summary>
        /// Created in the constructor and given this class's Registry object, so the values the
        /// form saves are the ones iniModem later reads.
        /// </summary>
        private FrmConfModem frmM;
        public ModifyRegistry Registry = new ModifyRegistry();
				
		public event ErroSMS OnErroSMS;
		public event EnviadoSMS OnEnviadoSMS;
		/// <summary>
		/// Raised only by envioSMS in HTTP mode. With no subscriber, envioSMS returns false and
		/// nothing is sent.
		/// </summary>
		public event EnviaSMSHTTP OnEnviaSMSHTTP;

        /// <summary>
        /// Replaced each time ThSMSIni runs. It stays null until the first successful modem start.
        /// </summary>
        DistributedThread ThSMS;

        /// <summary>
        /// Becomes true only when eInicializar_MODEM returns 1, or at once in HTTP mode.
        /// </summary>
        public bool configuracaoOK = false;

        /// <summary>
        /// Set by iniModem, envioSMS and bEnviaSMSHTTP2. It is written from the worker thread as
        /// well as from callers, with no locking.
        /// </summary>
        public string sErro = null;
        public bool bSair = false;
        public bool bHTTP = false;

        /// <summary>
        /// The worker casts each entry to structSMS, so callers must add only boxed structSMS
        /// values. The synchronized wrapper lets callers add entries while the worker reads and
        /// removes them.
        /// </summary>
        public ArrayList mySMS = ArrayList.Synchronized(new ArrayList());

        public delegate void ErroSMS(string sNumero, string sErro);
        public delegate void EnviadoSMS(string sMensagem, string sNumero);
        public delegate void EnviaSMSHTTP(string sUsuario, string sSenha, string sNumero, string sMensagem);

        /// <summary>
        /// Only sNumero and sMensagem are read in this class.
        /// </summary>
        public struct structSMS
        {
            public string sNumero;
            public string sMensagem;
            public string sPlaca;
            public string sCodOCR;
        }

        public ClsSMSDaruma()
        {
            frmM = new FrmConfModem();
            frmM.Registry = Registry;
        }

        /// <summary>
        /// Shows the configuration form modally and copies its success flag into configuracaoOK.
        /// </summary>
        public void FrmConfModem()
        {
            frmM.ShowDialog();
            configuracaoOK = frmM.configuracaoOK;
        }

        /// <summary>
        /// Aborts any previous worker before creating a new one. On the first call ThSMS is null,
        /// and the resulting exception is swallowed by the empty catch.
        /// </summary>
        private void ThSMSIni()
        {
            try
            {
                ThSMS.thread.Abort();
            }
            catch { }

            ThSMS = new DistributedThread(ChecaSMS);
            ThSMS.ProcessorAffinity = 0;
            ThSMS.ManagedThread.Name = "ThreadOcr";
            ThSMS.thread.Priority = System.Threading.ThreadPriority.Highest;
            // As a background thread it does not keep the process alive once the foreground
            // threads end.
            ThSMS.thread.IsBackground = true;
            ThSMS.Start();
        }

        private void ChecaSMS()
        {
			while (!bSair)
			{
                if (mySMS.Count > 0)
                {
                    // Reads the head item without removing it. It is removed only after the send
                    // attempt finishes.
                    structSMS istruct = (structSMS)mySMS[0];

                    // Strips formatting, so "(11) 9876-5432" becomes "1198765432". Semicolons are
                    // kept, which lets one entry carry several numbers for envioSMS to split.
                    string sNumero = istruct.sNumero.Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "").Trim();
                    
                    if (envioSMS(istruct.sMensagem, sNumero))
                    {
                        mySMS.RemoveAt(0);
                        if (OnEnviadoSMS != null)
                            OnEnviadoSMS("Sucesso SMS: " + sNumero + ": " + istruct.sMensagem, sNumero);
                    }
                    else
                    {
                        // A failed item is dropped, not retried. OnErroSMS receives the original
                        // unstripped number.
                        mySMS.RemoveAt(0);
                        if (OnErroSMS != null)
                            OnErroSMS(istruct.sNumero, sErro);
                    }
                }
                else
                    System.Threading.Thread.Sleep(250);
			}
        }

		//encerra modem
		public void fimModem()
		{
			// Set before the abort, so the loop still exits on its next check even if the abort
			// throws.
			bSair = true;

            try
            { 
                 if (ThSMS != null)
                     ThSMS.thread.Abort();
            }
            catch{}
		}

        public void showModem()
        {
            frmM.ShowDialog();
        }

        //Inicia Modem
        public bool iniModem(bool Open = false, bool bStart = true)
        {
            int iRetorno;
            // HTTP mode skips the modem and the registry entirely and reports success. It does not
            // start the worker thread.
            if (bHTTP)
            {
                configuracaoOK = true; 
                return configuracaoOK;
            }

            try
            {
                sErro = null;

                bool ModemOK = true;

                //le chave para saber se esta configurada
                string ModemOK2 = Registry.LerValor("ModemOK", "False");
                // The form opens when the registry has no "ModemOK" value (the default is "False")
                // or when the caller passes Open. The non-short-circuit | evaluates both sides,
                // with the same result.
                if (ModemOK2 == "False" | Open)
                {
                    //Abrir Form de configurar modem
                    frmM.ShowDialog();

                    ModemOK = frmM.configuracaoOK;

                    if (!ModemOK)
                        sErro = "Falha Configuraçao do Modem!";
                }

                if (ModemOK)
                {
                    // Cleared so a failure at any later step leaves the method returning false.
                    configuracaoOK = false;

                    //Pegar variaveis de Registry
                    string modem = Registry.LerValor("PortaModem", "COM1");
                    string baud = Registry.LerValor("PortaBaud", "9600");
                    string sim = Registry.LerValor("BandejaSIM", "SIM1");

                    try
                    {
                        // Failures of these setup calls only set sErro and do not stop the
                        // sequence. A later error overwrites an earlier one, and if initialization
                        // still returns 1 the method returns true with the earlier sErro left in
                        // place.
                        iRetorno = DarumaFramework_Declaracoes_CSharp.eDefinirProduto_Daruma("MODEM");
                        if (iRetorno != 1)
                        {
                            switch (iRetorno)
                            {
                                case -2:
                                    sErro = "Linhas e Colunas inválidas";
                                    break;
                                case -1:
                                    sErro = "Erro de atualização de Chave";
                                    break;
                                case 0:
                                    sErro = "Erro de comunicação, não foi possível enviar o método";
                                    break;
                                case -99:
                                    sErro = "Método não executado, parâmetro inválido";
                                    break;
                            }
                        }

                        iRetorno = DarumaFramework_Declaracoes_CSharp.regPorta_MODEM_DarumaFramework(modem);
                        if (iRetorno != 1)
                        {
                            switch (iRetorno)
                            {
                                case -1:
                                    sErro = "Erro de atualização de Chave";
                                    break;
                                case 0:
                                    sErro = "Erro de comunicação, não foi possível enviar o método";
                                    break;
                            }

                        }

                        iRetorno = DarumaFramework_Declaracoes_CSharp.regVelocidade_MODEM_DarumaFramework(baud);
                        if (iRetorno != 1)
                        {
                            switch (iRetorno)
                            {
                                case -1:
                                    sErro = "Erro de atualização de Chave";
                                    break;
                                case 0:
                                    sErro = "Erro de comunicação, não foi possível enviar o método";
                                    break;
                            }

                        }

                        iRetorno = DarumaFramework_Declaracoes_CSharp.regBandejaInicio_MODEM_DarumaFramework(sim);
                        if (iRetorno != 1)
                        {
                            switch (iRetorno)
                            {
                                case -1:
                                    sErro = "Erro de atualização de Chave";
                                    break;
                                case 0:
                                    sErro = "Erro de comunicação, não foi possível enviar o método";
                                    break;
                            }

                        }

                        // On failure the error is also reported through OnEnviadoSMS with an empty
                        // number.
                        iRetorno = DarumaFramework_Declaracoes_CSharp.eInicializar_MODEM_DarumaFramework();
                        if (iRetorno != 1)
                        {
                            switch (iRetorno)
                            {
                                case 0:
                                    sErro = "Erro de comunicação, não foi possível enviar o método";
                                    break;
                                case -1:
                                    sErro = "Erro na comunicação serial.";
                                    break;
                                case -2:
                                    sErro = "Modem retornou erro.";
                                    break;
                                case -3:
                                    sErro = "Modem retornou caractere(s) invalido(s).";
                                    break;
                                case -4:
                                    sErro = "Modem não conectado na rede GSM";
                                    break;
                            }
                            if (OnEnviadoSMS != null)
                                OnEnviadoSMS("Erro SMS: " + sErro, "");
                        }
                        else if (iRetorno == 1)
                        {
                            //inicio iniciou sistema ok
                            configuracaoOK = true;
                            // envioSMS passes bStart false when it reinitializes from the worker
                            // thread. ThSMSIni would otherwise abort that very thread.
                            if (bStart)
                                ThSMSIni();
                        }
                        else
                            sErro = "Falha ao inicializar o modem!";
                    }
                    catch { sErro = "Erro de execução no aplicativo"; }
                }
            }
            catch (Exception myErro)
            {
                sErro = "Erro (iniModem):\r\n" + myErro.Message;
            }

            return configuracaoOK;
        }

        /// <summary>
        /// Sends a GET request, writes the status and body to the console, and returns true. Any
        /// request exception propagates to the caller.
        /// </summary>
        public static bool resquestSMS(String url)
        {
            /*acesso remoto a internet para enviar sms*/
            WebRequest req = WebRequest.Create(url);
            req.Method = "GET";

            WebResponse response = req.GetResponse();
            System.Console.WriteLine(((HttpWebResponse)response).StatusDescription);

            using (System.IO.Stream dataStream = response.GetResponseStream())
            {

                System.IO.StreamReader reader = new System.IO.StreamReader(dataStream);
                string responseFromServer = reader.ReadToEnd();
                System.Console.WriteLine(responseFromServer);

            }

            response.Close();
            return true;
        }

        /// <summary>
        /// Returns true for any response GetResponse yields, and the body is read and discarded. An
        /// error status makes HttpWebRequest throw WebException, which is caught and turned into
        /// false.
        /// </summary>
        public static bool putSMS(String url)
        {
            try
            {
                System.IO.Stream sResponse;
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);

                HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse();
                sResponse = response.GetResponseStream();
                string test = new System.IO.StreamReader(sResponse).ReadToEnd();

                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }

        public bool bEnviaSMSHTTP(string sUsuario, string sSenha, string sNumero, string sMensagem)
        {
           // The base URL comes from the "SMSHTTP" app setting. Each parameter is escaped, and
           // null becomes an empty string.
           string url = (System.Configuration.ConfigurationManager.AppSettings["SMSHTTP"] + "/painel/api.ashx?action=sendsms&lgn=" + Uri.EscapeDataString(sUsuario ?? "") + "&pwd=" + Uri.EscapeDataString(sSenha ?? "") + "&msg=" + Uri.EscapeDataString(sMensagem ?? "") + "&numbers=" + Uri.EscapeDataString(sNumero ?? ""));


            return putSMS(url);

        }

        /// <summary>
        /// Joins the escaped numbers with commas: {"119","218"} gives "119,218". An empty array
        /// makes Substring(0, -1) throw, and a null array throws too; both land in the catch and
        /// return false with sErro set.
        /// </summary>
        public bool bEnviaSMSHTTP2(string sUsuario, string sSenha, string[] sNumero, string sMensagem)
        {
            try
            {
                string sTemp = "";
                for (int i = 0; i < sNumero.Length; i++)
                {
                    sTemp = sTemp + Uri.EscapeDataString(sNumero[i] ?? "") + ",";
                }
                sTemp = sTemp.Substring(0, sTemp.Length - 1);

                string sCMD = System.Configuration.ConfigurationManager.AppSettings["SMSHTTP"] + "/webservices/smslote.php?usuario=" + Uri.EscapeDataString(sUsuario ?? "") + "&senha=" + Uri.EscapeDataString(sSenha ?? "") + "&mensagem=" +
                    Uri.EscapeDataString(sMensagem ?? "") + "&celular=" + sTemp;

                return putSMS(sCMD);
            }
            catch (Exception ex)
            {
                sErro = "Erro (bEnviaSMSHTTP2):\r\n" + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// In modem mode it returns true if any part succeeded, since a later failure never resets
        /// bRetorno. For "111;222", with the first failing and the second succeeding, the result is
        /// true.
        /// </summary>
        public bool envioSMS(string sMensagem, string sNumero)
        {
            bool bRetorno = false;

            // A part that is empty skips the send but still checks iRetorno, which keeps its
            // previous value. For ";111" the first pass sees -10, raises "Erro SMS: " with an
            // empty sErro, and skips reinitialization. For "111;", a success on "111" counts
            // twice.
            int iRetorno = -10;

            sErro = null;

            try
            {
                // A null message or number throws here, and the exception is turned into sErro by
                // the outer catch.
                if (sMensagem.Equals(String.Empty) || sNumero.Equals(String.Empty))
                {
                    sErro = "Campo de mensagem ou de telefone em branco!";
                }
                else
                {
                    string[] parts = sNumero.Split(';');

                    if (bHTTP)
                    {
                        if (OnEnviaSMSHTTP != null)
                        {
                            // Only the first number is passed, and the credentials come from app
                            // settings. The 2-second sleep paces the sends. The result is true
                            // regardless of what the handler did.
                            OnEnviaSMSHTTP(System.Configuration.ConfigurationManager.AppSettings["SMSUsuario"], System.Configuration.ConfigurationManager.AppSettings["SMSSenha"], parts[0], sMensagem);
                            System.Threading.Thread.Sleep(2000);

                            bRetorno = true;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < parts.Length; i++)
                        {
                            if (parts[i] != "")
                                iRetorno = DarumaFramework_Declaracoes_CSharp.tEnviarSms_MODEM_DarumaFramework(parts[i], sMensagem);

                            if (iRetorno != 1)
                            {
                                sErro = "";

                                switch (iRetorno)
                                {
                                    case 0:
                                        sErro = "Erro de comunicação, não foi possível enviar o método";
                                        break;
                                    case -1:
                                        sErro = "Erro de comunicação da serial";
                                        break;
                                    case -2:
                                        sErro = "Modem retornou erro";
                                        break;
                                    case -3:
                                        sErro = "Modem retornou caractere(s) invalido(s)";
                                        break;
                                }

                                if (OnEnviadoSMS != null)
                                    OnEnviadoSMS("Erro SMS: " + sErro, sNumero);

                                // Only the listed codes set a nonempty sErro, so unknown codes
                                // skip reinitialization. The call passes bStart false so the
                                // worker is not restarted.
                                if (sErro != "")
                                {
                                    //tenta re-inicie o Modem
                                    iniModem(false, false);
                                }
                            }
                            else
                                bRetorno = true;
                        }
                    }
                }
            }
            catch (Exception myErro)
            {
                sErro = "Erro (envioSMS):\r\n" + myErro.Message;
            }

            return bRetorno;
        }
    }//FIM Classe ClsSMSDaruma
}
