// Stand-in for the traffic-signal controller (a device that can't be had) on the live-view TCP
// protocol of FrmEmulador/FrmEmuladorV2: frames "$#CODE#...#CRC#$", CRC checked with the
// program's own Crc16Ccitt. Answers 0001 (group states) and 0002 (ring state); after 2001 it
// pushes both every second until 2002 or the connection ends. States come from its own clock
// and a fixed stage sequence (green, 3 s yellow, 2 s all red per stage).
// Usage: mono Controlador.exe <port>   (listens on 127.0.0.1; the port is the one
// PPSelPortaControlador gives for the controller)
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ProgramadorBBB;

namespace Controlador
{
    class Program
    {
        // Estágios: grupos em verde e tempo de verde. Grupos 1-6 veiculares, 7-8 de pedestres.
        static readonly int[][] Estagios = { new[] { 1, 2, 8 }, new[] { 3, 4, 7 }, new[] { 5, 6 } };
        static readonly int[] Verdes = { 20, 15, 10 };
        const int Amarelo = 3, VermelhoGeral = 2, Grupos = 8;
        static int Ciclo
        {
            get { int c = 0; foreach (int v in Verdes) c += v + Amarelo + VermelhoGeral; return c; }
        }

        static void Main(string[] args)
        {
            TcpListener srv = new TcpListener(IPAddress.Loopback, Convert.ToInt32(args[0]));
            srv.Start();
            Console.WriteLine("Controlador (stand-in) em 127.0.0.1:" + args[0]);
            while (true)
            {
                TcpClient cli = srv.AcceptTcpClient();
                new Thread(() => Atende(cli)) { IsBackground = true }.Start();
            }
        }

        // Estágio e segundo dentro dele no instante t do ciclo.
        static int Estagio(int t, out int p)
        {
            int s = 0;
            p = t % Ciclo;
            while (p >= Verdes[s] + Amarelo + VermelhoGeral) { p -= Verdes[s] + Amarelo + VermelhoGeral; s++; }
            return s;
        }

        static string Cor(int g, int t)
        {
            int p, s = Estagio(t, out p);
            if (Array.IndexOf(Estagios[s], g) < 0 || p >= Verdes[s] + Amarelo) return "100";
            if (p < Verdes[s]) return "001";
            return g > 6 ? "100" : "010";
        }

        static string Grupo(int g, int t)
        {
            if (g > Grupos) return "I000";
            string c = Cor(g, t);
            int d = 1;
            while (d < Ciclo && Cor(g, t + d) == c) d++;
            return (g > 6 ? "P" : "V") + c + d.ToString("000");
        }

        static string Quadro(string sPayload, Crc16Ccitt crc)
        {
            byte[] b = crc.ComputeChecksumBytes(Encoding.ASCII.GetBytes(sPayload));
            return "$" + sPayload + crc.ByteArrayToString(new byte[] { b[1] }) + crc.ByteArrayToString(new byte[] { b[0] }) + "#$";
        }

        static string Estado(string sCodigo, string sNome, Crc16Ccitt crc)
        {
            DateTime agora = DateTime.Now;
            int t = (int)agora.TimeOfDay.TotalSeconds;
            string sRelogio = agora.ToString("yyyy-MM-dd HH:mm:ss");
            StringBuilder sb = new StringBuilder("#" + sCodigo + "#" + sNome + "#");
            if (sCodigo == "0001")
                for (int g = 1; g <= 24; g++) sb.Append(Grupo(g, t) + "#");
            else
            {
                int p, s = Estagio(t, out p);
                sb.Append("AN01#PN01#FIXO#LOCAL#00:00:00#OFF#000#000#" + (Verdes[s] + Amarelo + VermelhoGeral - p).ToString("000") + "#E" + (s + 1) + "#000#");
            }
            sb.Append(sRelogio + "#");
            return Quadro(sb.ToString(), crc);
        }

        static void Atende(TcpClient cli)
        {
            Crc16Ccitt crc = new Crc16Ccitt(InitialCrcValue.NonZero1);
            NetworkStream ns = cli.GetStream();
            object trava = new object();
            string sNome = null;
            bool bAssinado = false, bAtivo = true;
            Action<string> envia = s =>
            {
                byte[] b = Encoding.ASCII.GetBytes(s);
                lock (trava) ns.Write(b, 0, b.Length);
            };
            new Thread(() =>
            {
                try
                {
                    while (bAtivo)
                    {
                        if (bAssinado) envia(Estado("0001", sNome, crc) + "&" + Estado("0002", sNome, crc) + "&");
                        Thread.Sleep(1000);
                    }
                }
                catch { }
            }) { IsBackground = true }.Start();
            try
            {
                byte[] buf = new byte[4096];
                string sRecebido = "";
                int n;
                while ((n = ns.Read(buf, 0, buf.Length)) > 0)
                {
                    sRecebido += Encoding.ASCII.GetString(buf, 0, n);
                    int iFim;
                    while ((iFim = sRecebido.IndexOf("#$")) >= 0)
                    {
                        string sQuadro = sRecebido.Substring(0, iFim + 2);
                        sRecebido = sRecebido.Substring(iFim + 2);
                        sQuadro = sQuadro.Substring(Math.Max(0, sQuadro.IndexOf('$')));
                        if (!crc.ValidaPacote(ref sQuadro))
                        {
                            Console.WriteLine("CRC inválido: " + sQuadro);
                            continue;
                        }
                        string[] c = sQuadro.Trim('$').Split('#');
                        Console.WriteLine("Recebido " + c[1] + " de " + (c.Length > 3 ? c[3] : ""));
                        if (c.Length > 3) sNome = c[3];
                        if (c[1] == "2001") bAssinado = true;
                        if (c[1] == "2002") bAssinado = false;
                        if (c[1] == "0001" || c[1] == "0002") envia(Estado(c[1], sNome, crc) + "&");
                    }
                }
            }
            catch { }
            bAtivo = false;
            cli.Close();
        }
    }
}
