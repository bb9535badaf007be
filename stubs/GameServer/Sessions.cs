// Stand-in server connections: TCP, and UDP with KCP (conv 1, clients told apart by endpoint).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UdpKcp;

namespace GameServer
{
    public abstract class Session
    {
        public Player mPlayer;
        protected MemoryStream m_cBuffered = new MemoryStream();
        protected Battle m_cBattle;
        protected bool m_bClosed;

        public abstract void Send(byte[] arrData);
        public abstract void Close();

        /// <summary>
        /// Call under Battle.LOCK.
        /// </summary>
        protected void OnBytes(byte[] arrData, int nOffset, int nLen)
        {
            m_cBuffered.Write(arrData, nOffset, nLen);
            Packets.Parse(m_cBuffered, (nOpcode, arrBody) => m_cBattle.OnMessage(this, nOpcode, arrBody));
        }
    }

    public class TcpSession : Session
    {
        private TcpClient m_cClient;
        private NetworkStream m_cStream;

        public static void Listen(int nPort, Battle cBattle)
        {
            TcpListener cListener = new TcpListener(IPAddress.Loopback, nPort);
            cListener.Start();
            Console.WriteLine("tcp listening on 127.0.0.1:" + nPort);
            new Thread(() =>
            {
                while (true)
                {
                    TcpSession cSession = new TcpSession();
                    cSession.m_cClient = cListener.AcceptTcpClient();
                    cSession.m_cClient.NoDelay = true;
                    cSession.m_cStream = cSession.m_cClient.GetStream();
                    cSession.m_cBattle = cBattle;
                    new Thread(cSession.ReadLoop) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        private void ReadLoop()
        {
            byte[] arrRead = new byte[8192];
            while (true)
            {
                int nRead = 0;
                try
                {
                    nRead = m_cStream.Read(arrRead, 0, arrRead.Length);
                }
                catch (Exception)
                {
                }
                lock (Battle.LOCK)
                {
                    if (nRead <= 0 || m_bClosed)
                    {
                        Close();
                        return;
                    }
                    OnBytes(arrRead, 0, nRead);
                }
            }
        }

        public override void Send(byte[] arrData)
        {
            try
            {
                m_cStream.Write(arrData, 0, arrData.Length);
            }
            catch (Exception)
            {
                Close();
            }
        }

        public override void Close()
        {
            if (!m_bClosed)
            {
                m_bClosed = true;
                m_cClient.Close();
                m_cBattle.OnClosed(this);
            }
        }
    }

    public class KcpSession : Session
    {
        public const int TIMEOUT_MS = 10000;
        private static UdpClient s_cSocket;
        private static Dictionary<IPEndPoint, KcpSession> s_dicSession = new Dictionary<IPEndPoint, KcpSession>();

        private IPEndPoint m_cRemote;
        private Kcp m_cKcp;
        private long m_lLastRecv;
        private bool m_bNeedUpdate;

        private class Output : KcpOutput
        {
            public IPEndPoint mRemote;

            public override void output(ByteBuf msg, Kcp kcp, object user)
            {
                s_cSocket.Send(msg.GetRaw(), msg.ReadableBytes(), mRemote);
            }
        }

        public static void Listen(int nPort, Battle cBattle)
        {
            s_cSocket = new UdpClient(new IPEndPoint(IPAddress.Loopback, nPort));
            Console.WriteLine("udp listening on 127.0.0.1:" + nPort);
            new Thread(() => Loop(cBattle)) { IsBackground = true }.Start();
        }

        private static void Loop(Battle cBattle)
        {
            while (true)
            {
                bool bReady = s_cSocket.Client.Poll(5000, SelectMode.SelectRead);
                lock (Battle.LOCK)
                {
                    int nNow = Environment.TickCount;
                    if (bReady)
                    {
                        IPEndPoint cFrom = new IPEndPoint(IPAddress.Any, 0);
                        byte[] arrData = null;
                        try
                        {
                            arrData = s_cSocket.Receive(ref cFrom);
                        }
                        catch (SocketException)
                        {
                            // The port of a closed client answered unreachable.
                        }
                        if (arrData != null)
                        {
                            KcpSession cSession;
                            if (!s_dicSession.TryGetValue(cFrom, out cSession))
                            {
                                cSession = new KcpSession(cFrom, cBattle);
                                s_dicSession.Add(cFrom, cSession);
                                Console.WriteLine("kcp client " + cFrom);
                            }
                            cSession.Input(arrData, nNow);
                        }
                    }
                    foreach (KcpSession cSession in new List<KcpSession>(s_dicSession.Values))
                    {
                        cSession.Tick(nNow);
                    }
                }
            }
        }

        private KcpSession(IPEndPoint cRemote, Battle cBattle)
        {
            m_cRemote = cRemote;
            m_cBattle = cBattle;
            m_cKcp = new Kcp(1, new Output() { mRemote = cRemote });
            m_cKcp.NoDelay(1, 10, 2, 1);
            m_cKcp.WndSize(512, 512);
        }

        private void Input(byte[] arrData, int nNow)
        {
            m_lLastRecv = nNow;
            m_cKcp.Input(new ByteBuf(arrData));
            m_bNeedUpdate = true;
            int nSize;
            while ((nSize = m_cKcp.PeekSize()) > 0)
            {
                ByteBuf cMsg = new ByteBuf(nSize);
                m_cKcp.Receive(cMsg);
                OnBytes(cMsg.GetRaw(), 0, nSize);
                if (m_bClosed)
                {
                    return;
                }
            }
        }

        private void Tick(int nNow)
        {
            if (nNow - m_lLastRecv > TIMEOUT_MS)
            {
                Close();
                return;
            }
            if (m_bNeedUpdate || nNow - m_cKcp.GetNextUpdate() >= 0)
            {
                m_cKcp.Update(nNow);
                m_cKcp.SetNextUpdate(m_cKcp.Check(nNow));
                m_bNeedUpdate = false;
            }
        }

        /// <summary>
        /// The client reads KCP messages as one byte stream, so long data goes in pieces.
        /// </summary>
        public override void Send(byte[] arrData)
        {
            const int PIECE = 32 * 1024;
            for (int nOffset = 0; nOffset < arrData.Length; nOffset += PIECE)
            {
                ByteBuf cBuf = new ByteBuf(Math.Min(PIECE, arrData.Length - nOffset));
                cBuf.WriteBytes(arrData, nOffset, Math.Min(PIECE, arrData.Length - nOffset));
                m_cKcp.Send(cBuf);
            }
            m_bNeedUpdate = true;
        }

        public override void Close()
        {
            if (!m_bClosed)
            {
                m_bClosed = true;
                s_dicSession.Remove(m_cRemote);
                m_cBattle.OnClosed(this);
            }
        }
    }
}
