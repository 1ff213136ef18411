/*
 * Connect starts an asynchronous connect. On success, OnConnect fires and a receive loop begins
 * that copies each read into ReceivedBytes and raises OnRead before posting the next read. A
 * zero-byte read or an explicit call ends in Disconnect, which runs only once per instance.
 * Failures in connect, receive or send are reported through OnError, unless Disconnect has already
 * run.
 */
using System;
using System.Net.Sockets;
using System.Text;

namespace TClientSocket
{
    /// <summary>
    /// Cliente TCP assíncrono dos visualizadores e do comando de área: os eventos chegam na thread
    /// do socket; ReceivedBytes guarda só os bytes da última leitura.
    /// </summary>
    public class ClientSocket
    {
        public delegate void ConnectionDelegate(Socket soc);
        public delegate void ErrorDelegate(string ErroMessage, Socket soc, int ErroCode);

        public event ConnectionDelegate OnConnect;
        public event ConnectionDelegate OnRead;
        public event ConnectionDelegate OnDisconnect;
        public event ErrorDelegate OnError;

        private string sHost;
        private int iPorta;
        private Socket soc;
        private byte[] bBuffer = new byte[8192];
        private bool bFechado = false;
        private readonly object oTrava = new object();

        public byte[] ReceivedBytes { get; private set; } = new byte[0];

        public bool Connected
        {
            get { return soc != null && !bFechado && soc.Connected; }
        }

        public ClientSocket(string sHost, int iPorta, bool bBloqueante)
        {
            this.sHost = sHost;
            this.iPorta = iPorta;
        }

        /// <summary>
        /// Returns at once; OnConnect or OnError follows later on a callback thread.
        /// </summary>
        public void Connect()
        {
            try
            {
                soc = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                soc.BeginConnect(sHost, iPorta, new AsyncCallback(Conectou), soc);
            }
            catch (Exception ex)
            {
                Erro(ex);
            }
        }

        /// <summary>
        /// OnConnect fires before the first receive is posted, so its handlers can send before any
        /// data are read.
        /// </summary>
        private void Conectou(IAsyncResult ar)
        {
            try
            {
                ((Socket)ar.AsyncState).EndConnect(ar);
                if (OnConnect != null) OnConnect(soc);
                soc.BeginReceive(bBuffer, 0, bBuffer.Length, SocketFlags.None, new AsyncCallback(Recebeu), soc);
            }
            catch (Exception ex)
            {
                Erro(ex);
            }
        }

        private void Recebeu(IAsyncResult ar)
        {
            try
            {
                int iLidos = ((Socket)ar.AsyncState).EndReceive(ar);
                // A zero-byte read means the peer closed the connection.
                if (iLidos == 0)
                {
                    Disconnect();
                    return;
                }
                // The copy is needed because the next receive overwrites bBuffer. For example, 100
                // bytes read give a 100-byte ReceivedBytes that stays valid through OnRead.
                byte[] bLidos = new byte[iLidos];
                Array.Copy(bBuffer, bLidos, iLidos);
                ReceivedBytes = bLidos;
                if (OnRead != null) OnRead(soc);
                // The next read is posted only after OnRead returns, so OnRead handlers never
                // overlap.
                soc.BeginReceive(bBuffer, 0, bBuffer.Length, SocketFlags.None, new AsyncCallback(Recebeu), soc);
            }
            catch (Exception ex)
            {
                Erro(ex);
            }
        }

        /// <summary>
        /// Errors after Disconnect are dropped, such as a pending receive failing once the socket
        /// is closed. Exceptions that are not SocketException report code 0.
        /// </summary>
        private void Erro(Exception ex)
        {
            if (bFechado) return;
            SocketException se = ex as SocketException;
            if (OnError != null) OnError(ex.Message, soc, se != null ? se.ErrorCode : 0);
        }

        /// <summary>
        /// The lock lets only the first call proceed. Shutdown failures are ignored, and
        /// OnDisconnect runs on the calling thread.
        /// </summary>
        public void Disconnect()
        {
            lock (oTrava)
            {
                if (bFechado || soc == null) return;
                bFechado = true;
            }
            try
            {
                if (soc.Connected) soc.Shutdown(SocketShutdown.Both);
            }
            catch
            {
            }
            soc.Close();
            if (OnDisconnect != null) OnDisconnect(soc);
        }

        /// <summary>
        /// Sends synchronously on the caller's thread. Calling before Connect fails on the null
        /// socket, and that failure reaches OnError with code 0.
        /// </summary>
        public void SendByte(byte[] data)
        {
            try
            {
                soc.Send(data);
            }
            catch (Exception ex)
            {
                Erro(ex);
            }
        }

        /// <summary>
        /// Encoding.ASCII turns every non-ASCII character into '?'.
        /// </summary>
        public void SendText(string text)
        {
            SendByte(Encoding.ASCII.GetBytes(text));
        }
    }
}
