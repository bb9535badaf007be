/*
 * Tests the network layer from its byte framing to a full online battle. Covered here: NetThread
 * splitting immediate from frame-bound packets, auth checks and heartbeats against an in-process
 * GameServer, KCP over UDP, giving up on a lost server, a hero moved only by server-echoed input,
 * and raw KCP reliability over a lossy simulated link. The server starts once per process on
 * s_nServerPort for TCP and the next port up for UDP. NetSys.instance is rebuilt only when the PVP
 * channel's transport has to change. Pump advances real-time 20 ms engine frames with sleeps so
 * that socket threads and the server can make progress.
 */
extern alias GameServerAsm;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Proto;
using UdpKcp;
using UnityEngine.SceneManagement;
using Xunit;

[Collection("Engine")]
public class NetTests
{
    /// <summary>
    /// Builds a sub-message of a 2-byte opcode, a 2-byte body length and the protobuf body in
    /// BitConverter's byte order. A 5-byte body gives a 9-byte array, and the short length limits
    /// bodies to 32767 bytes.
    /// </summary>
    static byte[] Sub(GameOpcode eOpcode, object objMsg)
    {
        MemoryStream cBody = new MemoryStream();
        ProtoBuf.Serializer.Serialize(cBody, objMsg);
        byte[] arrOut = new byte[4 + cBody.Length];
        BitConverter.GetBytes((short)eOpcode).CopyTo(arrOut, 0);
        BitConverter.GetBytes((short)cBody.Length).CopyTo(arrOut, 2);
        cBody.ToArray().CopyTo(arrOut, 4);
        return arrOut;
    }

    /// <summary>
    /// Zero until the server has been started; afterwards it holds the TCP port, and port + 1 is
    /// UDP.
    /// </summary>
    static int s_nServerPort;

    // The booted player the other engine tests share (a bare root here would stop them booting).
    static void EnsureRoot()
    {
        if (CGameRoot.instance == null)
        {
            CoinBattle.ToLobby();
        }
    }

    // Runs engine frames (CGameRoot.Update drains MainThreadRunner and updates NetSys) for up to
    // fSeconds, or until funDone.
    static void Pump(Func<bool> funDone, float fSeconds = 5f)
    {
        EnsureRoot();
        // Checks funDone before each frame. With the default 5 s this runs at most 250 frames, and
        // each frame also sleeps 20 ms of real time.
        for (float fTime = 0; fTime < fSeconds && !funDone(); fTime += 0.02f)
        {
            UnityStandIn.EngineLoop.RunFrame(0.02f);
            Thread.Sleep(20);
        }
    }

    // The server stand-in, in this process, once; NetSys initialised again when the PVP channel
    // must change between TCP and UDP (Init fixes it from CGameRoot.mUseUdp).
    static int StartServerAndNet(bool bUdpPvp = true)
    {
        if (s_nServerPort == 0)
        {
            // Binding port 0 finds a free port, which is released at once so the server can take
            // it.
            TcpListener cFree = new TcpListener(IPAddress.Loopback, 0);
            cFree.Start();
            s_nServerPort = ((IPEndPoint)cFree.LocalEndpoint).Port;
            cFree.Stop();
            // UDP on the next port up: the PVP channel goes through KCP.
            string[] arrArgs = { "--tcp-port", s_nServerPort.ToString(), "--udp-port", (s_nServerPort + 1).ToString() };
            // Runs on a background thread so that it does not keep the test process alive. The 300
            // ms sleep gives it time to start listening.
            new Thread(() => GameServerAsm::GameServer.Program.Main(arrArgs)) { IsBackground = true }.Start();
            Thread.Sleep(300);
        }
        EnsureRoot();
        NetChannel cPvp = NetSys.instance.GetChannel(EChannelType.EPvpChannel);
        // NetUClient marks a UDP PVP channel. NetSys is rebuilt when the channel is missing or
        // uses the other transport than the one asked for.
        if (cPvp == null || cPvp.client is NetUClient != bUdpPvp)
        {
            NetSys.instance.Clear();
            CGameRoot.instance.mUseUdp = bUdpPvp;
            NetSys.instance.Init();
        }
        return s_nServerPort;
    }

    [Fact]
    public void NetThreadSplitsImmediateAndFramePackets()
    {
        TcpListener cListener = new TcpListener(IPAddress.Loopback, 0);
        cListener.Start();
        // This channel is driven by its own NetThread instead of NetSys, and this test's listener
        // plays the server.
        NetChannel cChannel = NetSys.instance.CreateChannel(EChannelType.EWorldChannel);
        bool bConnected = false;
        cChannel.ConnectServer("127.0.0.1", ((IPEndPoint)cListener.LocalEndpoint).Port, b => bConnected = b);
        NetThread cThread = new NetThread();
        cThread.AddNetClient(cChannel.client);
        cThread.Start();
        // AcceptTcpClient blocks until the channel's connect arrives.
        Stream cServer = cListener.AcceptTcpClient().GetStream();
        Pump(() => bConnected);

        object objImmediate = null;
        object objFramed = null;
        cChannel.AddMsgCallback((short)GameOpcode.S2C_AuthCheckResult, o => objImmediate = o, true);
        cChannel.AddMsgCallback((short)GameOpcode.C2S_AuthCheck, o => objFramed = o, true);
        // [0][opcode][len][body], then frame 4 holding one message: [1][count][frameId][opcode][len][body].
        byte[] arrImmediate = Sub(GameOpcode.S2C_AuthCheckResult, new S2C_AuthCheckResultData { result = 3 });
        byte[] arrFramed = Sub(GameOpcode.C2S_AuthCheck, new C2S_AuthCheckData { actID = 42, authCode = 7 });
        byte[] arrAll = new byte[] { 0 }.Concat(arrImmediate).Concat(new byte[] { 1, 1, 0, 4, 0, 0, 0 }).Concat(arrFramed).ToArray();
        // Cut inside the first header, so the reader has to wait for the rest.
        cServer.Write(arrAll, 0, 3);
        // The pause lets the reader see the first 3 bytes alone before the rest arrives.
        Thread.Sleep(50);
        cServer.Write(arrAll, 3, arrAll.Length - 3);
        // Waits until the immediate message has been delivered and netFrameId has reached 5 after
        // frame 4's packet.
        Pump(() => objImmediate != null && NetSys.instance.netFrameId == 5);

        Assert.Equal(3, ((S2C_AuthCheckResultData)objImmediate).result);
        // The frame-bound message is held until RunMsg(4) runs frame 4, while the immediate one is
        // delivered by itself.
        Assert.Null(objFramed);
        NetSys.instance.RunMsg(4);
        Assert.Equal(42ul, ((C2S_AuthCheckData)objFramed).actID);
        // isOver stops the NetThread before the socket and listener are closed.
        cThread.isOver = true;
        cChannel.CloseConnect();
        cListener.Stop();
    }

    [Fact]
    public void AuthCheckAndHeartbeatHoldAgainstServer()
    {
        int nPort = StartServerAndNet();
        bool bConnected = false;
        NetSys.instance.ConnectServer(EChannelType.ELoginChannel, "127.0.0.1", nPort, b => bConnected = b);
        Pump(() => bConnected);
        // -2 marks that no reply has come yet, so the wait ends on any answer.
        int nResult = -2;
        NetSys.instance.CheckCode(EChannelType.ELoginChannel, 11, 5, r => nResult = r);
        Pump(() => nResult != -2);
        Assert.Equal((int)AuthCheck.EAR_SUCCESS, nResult);

        // Unanswered heartbeats would start a reconnect 1.5 s after the first one (sent at 1 s).
        NetChannel cChannel = NetSys.instance.GetChannel(EChannelType.ELoginChannel);
        int nReconnects = 0;
        cChannel.OnReconnect += (c, code) => ++nReconnects;
        cChannel.SetOutOfTime(1.5f);
        cChannel.StartHeartBeat(true);
        // With the server answering, 3 s of heartbeats with a 1.5 s timeout must cause no
        // reconnect.
        Pump(() => false, 3f);
        Assert.Equal(0, nReconnects);
        Assert.True(cChannel.client.IsConnected());
        NetSys.instance.CloseConnect(EChannelType.ELoginChannel);
    }

    [Fact]
    public void AuthCheckOverUdpKcp()
    {
        // The UDP port is one above the TCP port.
        int nPort = StartServerAndNet() + 1;
        bool bConnected = false;
        NetSys.instance.ConnectServer(EChannelType.EPvpChannel, "127.0.0.1", nPort, b => bConnected = b);
        // The UDP connect reports success without any pumping.
        Assert.True(bConnected);
        int nResult = -2;
        NetSys.instance.CheckCode(EChannelType.EPvpChannel, 12, 0, r => nResult = r);
        Pump(() => nResult != -2);
        // Here the server answers with EAR_FAILED, and the reply still has to travel over KCP.
        Assert.Equal((int)AuthCheck.EAR_FAILED, nResult);
        NetSys.instance.CloseConnect(EChannelType.EPvpChannel);
    }

    [Fact]
    public void LostServerIsRetriedThenGivenUp()
    {
        StartServerAndNet();
        TcpListener cListener = new TcpListener(IPAddress.Loopback, 0);
        cListener.Start();
        bool bConnected = false;
        NetSys.instance.ConnectServer(EChannelType.EWorldChannel, "127.0.0.1", ((IPEndPoint)cListener.LocalEndpoint).Port, b => bConnected = b);
        TcpClient cAccepted = cListener.AcceptTcpClient();
        Pump(() => bConnected);
        // The server goes away: heartbeats go unanswered and every new connect is refused.
        cAccepted.Close();
        cListener.Stop();
        NetChannel cChannel = NetSys.instance.GetChannel(EChannelType.EWorldChannel);
        List<int> lstCode = new List<int>();
        cChannel.OnReconnect += (c, code) => lstCode.Add(code);
        cChannel.SetOutOfTime(0.5f);
        cChannel.StartHeartBeat(true);
        Pump(() => lstCode.Count > 0);
        // Exactly one reconnect callback arrives, carrying code -1, once the retries end.
        Assert.Equal(new List<int> { -1 }, lstCode);
        NetSys.instance.CloseConnect(EChannelType.EWorldChannel);
    }

    // As the lobby's Lua starts an online battle (Assets/Lua/Example/OnlineBattle.lua); the hero
    // moves only when the server echoes the input back in a frame.
    [Theory]
    [InlineData(false, 301ul)]
    [InlineData(true, 302ul)]
    public void OnlineBattleHeroMovesByTheInputEchoedInAFrame(bool bUdp, ulong ulUserId)
    {
        // The TCP case connects to the server's TCP port, and the UDP case to port + 1.
        int nPort = StartServerAndNet(bUdp) + (bUdp ? 1 : 0);
        CoinBattle.ToLobby();
        bool bConnected = false;
        NetSys.instance.ConnectServer(EChannelType.EPvpChannel, "127.0.0.1", nPort, b => bConnected = b);
        Pump(() => bConnected);
        int nResult = -2;
        NetSys.instance.CheckCode(EChannelType.EPvpChannel, ulUserId, 1, r => nResult = r);
        Pump(() => nResult != -2);
        Assert.Equal((int)AuthCheck.EAR_SUCCESS, nResult);

        BattleInfo.Clear();
        BattleInfo.gameType = EStateType.CoreGaming;
        BattleInfo.userId = ulUserId;
        BattleInfo.selectHeroSkinId = 1;
        BattleInfo.sceneId = 1001;
        BattleInfo.sessionId = 2;
        BattleInfo.randomSeed = 7;
        // Same setup as CoinBattle.Start, but with isStandAlone false in both BattleInfo and
        // CGameRoot, so frames come from the server.
        BattleInfo.lastExitFrameIndex = -1;
        BattleInfo.isStandAlone = false;
        CGameRoot.instance.isStandAlone = false;
        SceneManager.LoadScene("Scene1");
        CGameRoot.SwitchToState(EStateType.CoreGaming);
        Pump(() => BattleScene.instance.mainHero != null);
        Hero cHero = BattleScene.instance.mainHero;
        SVector3 sStart = cHero.curPosition;
        NetSys.instance.msgExecute.ReqMoveForward(cHero.id, new SVector3(1000, 0, 0));
        // The request alone does not move the hero; the position changes only once the server
        // echoes the input back in a frame.
        Assert.Equal(sStart.x, cHero.curPosition.x);
        Pump(() => cHero.curPosition.x != sStart.x);
        Assert.True(cHero.curPosition.x > sStart.x);
        // Goes back to the lobby and restores standalone mode so that later engine tests start
        // from the state they expect.
        CGameRoot.SwitchToState(EStateType.Lobby);
        CGameRoot.instance.isStandAlone = true;
    }

    /// <summary>
    /// Stands in for a network link: each KCP output is either dropped or queued, possibly ahead of
    /// the last datagrams. It is seeded, so every run drops and reorders the same way.
    /// </summary>
    class LossyLink : KcpOutput
    {
        public List<byte[]> mLstDatagram = new List<byte[]>();
        Random m_cRandom;

        public LossyLink(int nSeed)
        {
            m_cRandom = new Random(nSeed);
        }

        // Drops one datagram in five and slips the others in among the last few queued.
        public override void output(ByteBuf msg, Kcp kcp, object user)
        {
            // Next(5) is 0 one time in five, which drops the datagram.
            if (m_cRandom.Next(5) == 0)
            {
                return;
            }
            // Copies only the readable bytes of the raw buffer.
            byte[] arrData = msg.GetRaw().Take(msg.ReadableBytes()).ToArray();
            // Next(3) is 0 to 2, so with 5 queued a datagram can land at index 5, 4 or 3.
            mLstDatagram.Insert(Math.Max(0, mLstDatagram.Count - m_cRandom.Next(3)), arrData);
        }
    }

    [Fact]
    public void KcpDeliversWholeMessagesInOrderOverLossyLink()
    {
        LossyLink cAtoB = new LossyLink(1);
        LossyLink cBtoA = new LossyLink(2);
        // Both ends use conversation id 1, and each one's output list is fed by hand into the
        // other's Input.
        Kcp cA = new Kcp(1, cAtoB);
        Kcp cB = new Kcp(1, cBtoA);
        // Nodelay mode with a 10 ms update interval, fast resend after 2 skipped ACKs, and
        // congestion control off.
        cA.NoDelay(1, 10, 2, 1);
        cB.NoDelay(1, 10, 2, 1);
        Random cRandom = new Random(3);
        List<byte[]> lstSent = new List<byte[]>();
        for (int i = 0; i < 100; ++i)
        {
            // Up to 3000 bytes: many messages span several segments.
            byte[] arrMsg = new byte[1 + cRandom.Next(3000)];
            cRandom.NextBytes(arrMsg);
            lstSent.Add(arrMsg);
            ByteBuf cBuf = new ByteBuf(arrMsg.Length);
            cBuf.WriteBytes(arrMsg, 0, arrMsg.Length);
            // Send returns 0 when the message is accepted into the send queue.
            Assert.Equal(0, cA.Send(cBuf));
        }

        List<byte[]> lstGot = new List<byte[]>();
        // Simulated clock in 10 ms steps, capped at 60 s, stopping once every message has arrived.
        for (int nNow = 0; nNow < 60000 && lstGot.Count < lstSent.Count; nNow += 10)
        {
            cA.Update(nNow);
            cB.Update(nNow);
            // Delivers the datagrams queued in this step and then clears them, so each one is
            // input only once.
            cAtoB.mLstDatagram.ForEach(d => cB.Input(new ByteBuf(d)));
            cAtoB.mLstDatagram.Clear();
            cBtoA.mLstDatagram.ForEach(d => cA.Input(new ByteBuf(d)));
            cBtoA.mLstDatagram.Clear();
            int nSize;
            // A positive PeekSize means a whole message is ready, so Receive returns exactly that
            // many bytes.
            while ((nSize = cB.PeekSize()) > 0)
            {
                ByteBuf cBuf = new ByteBuf(nSize);
                Assert.Equal(nSize, cB.Receive(cBuf));
                lstGot.Add(cBuf.GetRaw());
            }
        }
        // Every message must arrive once, byte for byte and in the order sent.
        Assert.Equal(lstSent, lstGot);
    }
}
