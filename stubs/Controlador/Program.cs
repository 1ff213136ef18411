// Stand-in for the traffic-signal controller (a device that can't be had) on the live-view TCP
// protocol of FrmEmulador/FrmEmuladorV2: frames "$#CODE#...#CRC#$", CRC checked with the
// program's own Crc16Ccitt. Answers 0001 (group states) and 0002 (ring state); after 2001 it
// pushes both every second until 2002 or the connection ends. States come from its own clock
// and a fixed stage sequence (green, 3 s yellow, 2 s all red per stage).
// Commands of FrmCentralOn/FrmCmdArea, kept per controller name: 0006 forces a plan (ring 0 or 1;
// the 0002 state then reports that plan, "ON" and the start time), 0007 releases it, 0012 sets the
// time zone of the clock it reports; each is acknowledged with "OK" (or "NOK" and why).
// Usage: mono Controlador.exe <port> [<reverse port>]   (listens on 127.0.0.1; the port is the one
// PPSelPortaControlador gives for the controller). On the reverse port (5999, the central server of
// the reverse mode) it stands for the server: frames are answered only after "#name#LOGINS#ref#".
using System;
using System.Collections.Generic;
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

        // Plano forçado, anel, início e fuso de cada controlador (pelo nome).
        class Comandos { public string sPlano, sAnel, sInicio; public int? iFuso; }
        static readonly Dictionary<string, Comandos> Controladores = new Dictionary<string, Comandos>();

        static Comandos Cmd(string sNome)
        {
            lock (Controladores)
            {
                Comandos c;
                if (!Controladores.TryGetValue(sNome ?? "", out c)) Controladores[sNome ?? ""] = c = new Comandos();
                return c;
            }
        }

        static void Main(string[] args)
        {
            for (int i = args.Length - 1; i >= 0; i--)
            {
                TcpListener srv = new TcpListener(IPAddress.Loopback, Convert.ToInt32(args[i]));
                srv.Start();
                bool bReverso = i > 0;
                Console.WriteLine("Controlador (stand-in) em 127.0.0.1:" + args[i] + (bReverso ? " (reverso)" : ""));
                Thread t = new Thread(() =>
                {
                    while (true)
                    {
                        TcpClient cli = srv.AcceptTcpClient();
                        new Thread(() => Atende(cli, bReverso)) { IsBackground = true }.Start();
                    }
                });
                if (i > 0) { t.IsBackground = true; t.Start(); } else t.Start();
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
            Comandos cmd = Cmd(sNome);
            DateTime agora = cmd.iFuso.HasValue ? DateTime.UtcNow.AddHours(cmd.iFuso.Value) : DateTime.Now;
            int t = (int)agora.TimeOfDay.TotalSeconds;
            string sRelogio = agora.ToString("yyyy-MM-dd HH:mm:ss");
            StringBuilder sb = new StringBuilder("#" + sCodigo + "#" + sNome + "#");
            if (sCodigo == "0001")
                for (int g = 1; g <= 24; g++) sb.Append(Grupo(g, t) + "#");
            else
            {
                int p, s = Estagio(t, out p);
                sb.Append("AN01#" + (cmd.sPlano ?? "PN01") + "#FIXO#LOCAL#" + (cmd.sInicio ?? "00:00:00") + "#" + (cmd.sPlano != null ? "ON" : "OFF") + "#000#000#" + (Verdes[s] + Amarelo + VermelhoGeral - p).ToString("000") + "#E" + (s + 1) + "#000#");
            }
            sb.Append(sRelogio + "#");
            return Quadro(sb.ToString(), crc);
        }

        // Resposta a 0006/0007/0012: "#CODE#nome#status#texto#" (0006: "#0006#nome#plano#anel#status#texto#").
        static string Executa(string[] c, string sNome)
        {
            Comandos cmd = Cmd(sNome);
            if (c[1] == "0006")
            {
                string sPlano = "PN" + c[2];
                if (c[3] != "0" && c[3] != "1")
                    return "#0006#" + sNome + "#" + sPlano + "#" + c[3] + "#NOK#Anel inexistente#";
                cmd.sPlano = sPlano;
                cmd.sAnel = c[3];
                cmd.sInicio = c[8];
                return "#0006#" + sNome + "#" + sPlano + "#" + c[3] + "#OK#Plano forcado ate " + c[9] + "#";
            }
            if (c[1] == "0007")
            {
                string sPlano = cmd.sPlano;
                cmd.sPlano = cmd.sAnel = cmd.sInicio = null;
                return "#0007#" + sNome + "#OK#" + (sPlano == null ? "Sem plano forçado" : sPlano + " liberado") + "#";
            }
            int iFuso;
            if (!int.TryParse(c[2], out iFuso) || iFuso < -12 || iFuso > 14)
                return "#0012#" + sNome + "#NOK#Fuso invalido " + c[2] + "#";
            cmd.iFuso = iFuso;
            return "#0012#" + sNome + "#OK#Fuso " + c[2] + "#";
        }

        static void Atende(TcpClient cli, bool bReverso)
        {
            bool bLogado = !bReverso;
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
                    // Login do modo reverso, texto sem CRC: #nome#LOGINS#referência#
                    int iLogin = sRecebido.IndexOf("#LOGINS#");
                    if (iLogin > 0 && sRecebido.IndexOf('#', iLogin + 8) > 0)
                    {
                        int iFimLogin = sRecebido.IndexOf('#', iLogin + 8);
                        Console.WriteLine("Login " + sRecebido.Substring(1, iLogin - 1) + " ref " + sRecebido.Substring(iLogin + 8, iFimLogin - iLogin - 8));
                        bLogado = true;
                        sRecebido = sRecebido.Substring(iFimLogin + 1);
                    }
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
                        if (c.Length < 5) continue;
                        Console.WriteLine("Recebido " + c[1] + " de " + c[c.Length - 3] + (bLogado ? "" : " (sem login)"));
                        if (!bLogado) continue;
                        sNome = c[c.Length - 3];
                        if ((c[1] == "0006" && c.Length > 14) || c[1] == "0007" || (c[1] == "0012" && c.Length > 6))
                            envia(Quadro(Executa(c, sNome), crc));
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
