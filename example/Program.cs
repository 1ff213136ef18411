using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Exemplo
{
    /// <summary>
    /// Exemplo das partes de biblioteca (ClsHashMd5F40, ClassSMSDaruma, ClsRotinaSema, RJCodeUI_M1, ProcessaAI, HL): cada uma é chamada como o seu chamador faria.
    /// Sem argumento (ou com um texto): MD5 do texto, código do fornecedor, SMS pelo modem e ClsRotinaSema num plano XML.
    /// "painel": o painel de laços (RJCodeUI_M1); "relatorios": o executor de relatórios (ProcessaAI).
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string sArg = args.Length > 0 ? args[0] : "ProgramadorBBB";
            if (sArg == "painel")
            {
                Application.Run(new RJCodeUI_M1.BrateRen.FrmNewDashBoardLacosPuma());
                return;
            }
            if (sArg == "relatorios")
            {
                Application.Run(new ProcessaAI.FrmExeRelatorios { sTitulo = "Relatórios" });
                return;
            }

            // ClsHashMd5F40 e HL
            byte[] hash = ClsHashMd5F40.clsHasjMd5.ComputeHash(Encoding.ASCII.GetBytes(sArg));
            Console.WriteLine("MD5(\"" + sArg + "\") = " + BitConverter.ToString(hash).Replace("-", ""));
            Console.WriteLine("VendorCode = " + HL.VendorCode.Code);

            // ClassSMSDaruma: duas mensagens na fila do modem e uma sem número
            Sms(sArg == "modem");

            // ClsRotinaSema: um plano de dois estágios escrito em .\Xml\ e simulado uma vez
            RotinaSema();
        }

        static void Sms(bool bDialogo)
        {
            var sms = new ClassSMSDaruma.ClsSMSDaruma();
            sms.OnEnviadoSMS += (sMsg, sNum) => Console.WriteLine(sMsg);
            sms.OnErroSMS += (sNum, sErro) => Console.WriteLine("Erro SMS " + sNum + ": " + sErro);
            // Sem configuração gravada, grava a que o FrmConfModem gravaria, para o exemplo não parar no diálogo
            // (com "./run.sh example modem" o diálogo abre).
            if (sms.Registry.LerValor("ModemOK", "False") == "False" && !bDialogo)
            {
                sms.Registry.GravarValor("PortaModem", "COM1");
                sms.Registry.GravarValor("PortaBaud", "9600");
                sms.Registry.GravarValor("BandejaSIM", "SIM1");
                sms.Registry.GravarValor("ModemOK", "True");
            }
            if (!sms.iniModem(bDialogo))
            {
                Console.WriteLine("Modem: " + sms.sErro);
                return;
            }
            sms.mySMS.Add(new ClassSMSDaruma.ClsSMSDaruma.structSMS { sNumero = "(11) 90000-0001", sMensagem = "Plano PN02 forçado" });
            sms.mySMS.Add(new ClassSMSDaruma.ClsSMSDaruma.structSMS { sNumero = "(11) 90000-0002", sMensagem = "Controlador sem comunicação" });
            for (int i = 0; i < 100 && sms.mySMS.Count > 0; i++) System.Threading.Thread.Sleep(50);
            sms.fimModem();
            if (!sms.envioSMS("Sem número", ""))
                Console.WriteLine("Erro SMS: " + sms.sErro);
        }

        static void gravaXml(string sArq, string sColunas, params string[] linhas)
        {
            DataTable dt = new DataTable("Table");
            foreach (string c in sColunas.Split(',')) dt.Columns.Add(c);
            foreach (string l in linhas) dt.Rows.Add(l.Split(','));
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            ds.WriteXml(Path.Combine("Xml", sArq), XmlWriteMode.WriteSchema);
        }

        static void RotinaSema()
        {
            Directory.CreateDirectory("Xml");
            gravaXml("PlanoEsta.xml", "CodEstagio,IDEstagio,TempoVD,DomTipo", "1,ES01,5,", "2,ES02,4,");
            gravaXml("EstagioComposicao.xml", "CodEstagio,IDEstagio,IDComponente,DomTipoC", "1,ES01,GF01,GF", "2,ES02,GF02,GF");
            gravaXml("EstagioComposicaoInv.xml", "CodEstagio,IDEstagio,IDComponente,DomTipoC", "1,ES01,GF01,GF", "2,ES02,GF02,GF");
            gravaXml("EstaCompSimu.xml", "IDEstagio,IDComponente", "ES01,GF01", "ES02,GF02");
            gravaXml("EntreVerdesVT1.xml", "IDEstagioO,IDEstagioD,IDComponente,TAmarelo,TVermelhoL", "ES01,ES02,GF01,3,1", "ES02,ES01,GF02,3,1");
            gravaXml("EntreVerdesVP1.xml", "IDEstagioO,IDEstagioD,IDComponente,TAmarelo,TVermelhoL");

            Form frm = new Form { Text = "ClsRotinaSema" };
            var est = new[] { "uE01G01", "uE01G02", "uE02G01", "uE02G02" }
                .Select((s, i) => new GrupoFocal.UEstagiosMin { Name = s, Top = 10 + i * 22, Left = 10 }).ToArray();
            var gf = new[] { new GrupoFocal.UGFocal { Name = "ugG01", Left = 150 }, new GrupoFocal.UGFocal { Name = "ugG02", Left = 220 } };
            Label lblTmp = new Label { Top = 110, Left = 10 }, lblCiclo = new Label { Top = 110, Left = 120 };
            frm.Controls.AddRange(est);
            frm.Controls.AddRange(gf);
            frm.Controls.Add(lblTmp);
            frm.Controls.Add(lblCiclo);
            frm.Show();
            var crs = new ClassRotinaSema.ClsRotinaSema { frm = frm, lblTmp = lblTmp, lblCiclo = lblCiclo, EstagiosMin = est, GFocal = gf, iDiv = 20 };
            string sUlt = "";
            Timer t = new Timer { Interval = 10 };
            t.Tick += (s, e) =>
            {
                string sEstado = string.Join(" ", est.Select(u => u.Name + "=" + u.struStatus.ToString().Substring(1)));
                if (sEstado != sUlt) Console.WriteLine("ClsRotinaSema " + lblTmp.Text.PadLeft(5) + "  " + (sUlt = sEstado));
            };
            t.Start();
            crs.RunSemaforo();
            t.Stop();
            frm.Close();
        }
    }
}
