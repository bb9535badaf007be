/*
 * Owns the login, PVP and world channels and the background NetThread that reads their sockets.
 * Incoming messages arrive through AddMsg on that thread and are deserialized by opcode. Each is
 * then queued on its channel either as a frame message, tagged with the current network frame id,
 * or as a message to run right away. Update drains the immediate queue each tick, and
 * RunMsg(nFrame) drains the frame queue. Sends go out only while the channel's client is
 * connected, and the callback overloads register a reply handler only after a successful send.
 * Init must run first, since a channel exists only once CreateChannel has made it.
 */
using UnityEngine;
using System;
using System.Net.Sockets;
using System.Collections.Generic;
using Proto;
using LuaInterface;

public class NetSys : Singleton<NetSys>
{
    public const float OUT_OF_TIME = 4000;
    public const float OUT_OF_RECONNECT_TIME = 5000;

    private Dictionary<EChannelType, NetChannel> m_dicChannel = new Dictionary<EChannelType, NetChannel>();
    private List<NetChannel> m_lstChannel = new List<NetChannel>();
    private NetThread m_cNetThread = new NetThread();

    private MsgExecute m_cMsgExecute;

    /// <summary>
    /// Network frame id, written by NetThread. It is set from each frame packet header and advanced
    /// by one once all messages of that packet are parsed; -1 means no frame has been received
    /// since Init or the last PVP connect or close.
    /// </summary>
    private int m_nNetFrameId;

    //__attribute

    public MsgExecute msgExecute
    {
        get { return m_cMsgExecute; }
        set { m_cMsgExecute = value; }
    }

    public int netFrameId
    {
        get { return m_nNetFrameId; }
        set
        {
            if (m_nNetFrameId != value)
            {
                m_nNetFrameId = value;
            }
        }
    }

    public void Init()
    {
        {
            NetChannel cNetChannel = CreateChannel(EChannelType.ELoginChannel);
            // Every channel reports reconnects through OnReconnect, which rebroadcasts them as an
            // EReconnect event carrying the channel type and the code.
            cNetChannel.OnReconnect += OnReconnect;
        }

        {
            NetChannel cNetChannel = CreateChannel(EChannelType.EPvpChannel);
            cNetChannel.OnReconnect += OnReconnect;
        }

        {
            NetChannel cNetChannel = CreateChannel(EChannelType.EWorldChannel);
            cNetChannel.OnReconnect += OnReconnect;
        }

        m_nNetFrameId = -1;

        // Polling starts now, but a client joins the poll list only when ConnectServer is called
        // for its channel.
        m_cNetThread.Start();
    }

    private void OnReconnect(NetChannel channel, int reconnectCode)
    {
        Singleton<EventSys>.instance.DispatchByParam(EEventType.EReconnect, channel.channelType, reconnectCode);
    }

    public void Clear()
    {
        foreach (NetChannel one in m_dicChannel.Values)
        {
            one.CloseConnect();
            one.Clear();
        }

        m_dicChannel.Clear();
        m_lstChannel.Clear();

        // The thread is not joined. It stops at its next check of isOver, after the current
        // polling pass. A fresh one waits for the next Init.
        m_cNetThread.isOver = true;
        m_cNetThread = new NetThread();
    }

    public void Update()
    {
        // Non-frame messages run every tick, whatever the frame state.
        RunNotFrameMsg();
        UpdateChannel();
    }

    public bool CanUpdateFrame(int nCurFrame)
    {
        // True only when all of that frame's messages are in. For example, after the header of
        // frame 10 is parsed netFrameId is 10, and it becomes 11 once that packet's last message
        // arrives, so frame 10 passes only then.
        return nCurFrame < m_nNetFrameId;
    }

    /// <summary>
    /// 收到服务器推送消息
    /// </summary>
    public void AddMsg(EChannelType channelType, short eOpcode, byte[] arrByte, int nOffset, int nCount, bool bNotFrameMsg)
    {
        System.Type cDataType = null;
        // Maps the opcode to its GameOpcode name and looks for a type named Proto.<name>Data. When
        // no such type is found, objData is left unset and only the opcode, plus the raw bytes if
        // the channel wants them, reach the channel.
        string strOpcodeName = System.Enum.GetName(typeof(Proto.GameOpcode), eOpcode);
        cDataType = System.Type.GetType("Proto." + strOpcodeName + "Data");
        RecvData cedp = new RecvData();
        cedp.eOpcode = eOpcode;
        cedp.arrData = null;
        if (cDataType != null)
        {
            cedp.objData = ProtobufHelper.FromBytes(cDataType, arrByte, nOffset, nCount);
        }

        NetChannel channel = GetChannel(channelType);
        // The payload is copied because arrByte is NetThread's receive buffer, which gets shifted
        // and overwritten as soon as this call returns.
        if (channel.NeedBytesData(eOpcode))
        {
            cedp.arrData = new byte[nCount];
            System.Array.Copy(arrByte, nOffset, cedp.arrData, 0, nCount);
        }

        if (bNotFrameMsg)
        {
            channel.EnqueueNotFrameData(cedp);
        }
        else
        {
            // AddMsg runs on the network thread before the frame counter is advanced, so each
            // message of a frame packet is tagged with that packet's frame id.
            channel.EnqueueFrameData(m_nNetFrameId, cedp);
        }
    }

    /// <summary>
    /// 按帧执行逻辑
    /// </summary>
    public void RunMsg(int nFrame)
    {
        // Each channel runs its queued frame messages for nFrame, in creation order, which after
        // Init is login, PVP, world.
        for (int i = m_lstChannel.Count, j = 0; j < i; ++j)
        {
            m_lstChannel[j].RunFrameMsg(nFrame);
        }
    }

    /*发送协议到服务器*/

    /// <summary>
    /// 发送PVP协议，打包好的二进制
    /// </summary>
    /// <param name="arrData"></param>
    public void SendPvpMsg(byte[] arrData, short eReqCmd)
    {
        SendMsg(arrData, EChannelType.EPvpChannel, eReqCmd);
    }

    /// <summary>
    /// NoToLuaAttribute keeps these object overloads out of the Lua bindings, which leaves Lua with
    /// the byte[] overloads of these names.
    /// </summary>
    [NoToLuaAttribute]
    /// 发送pvp协议，phoro类型
    public void SendPvpMsg(object obj, Proto.GameOpcode eReqCmd)
    {
        SendMsg(obj, EChannelType.EPvpChannel, (short)eReqCmd);
    }

    /// <summary>
    /// 发送大厅协议, 打包好的二进制
    /// </summary>
    /// <param name="arrData"></param>
    public void SendWorldMsg(byte[] arrData, short eReqCmd)
    {
        SendMsg(arrData, EChannelType.EWorldChannel, eReqCmd);
    }

    [NoToLuaAttribute]
    /// 发送大厅协议，phoro类型
    public void SendWorldMsg(object obj, Proto.GameOpcode eReqCmd)
    {
        SendMsg(obj, EChannelType.EWorldChannel, (short)eReqCmd);
    }

    /// <summary>
    /// 登陆协议, 打包好的二进制
    /// </summary>
    /// <param name="arrData"></param>
    public void SendLoginMsg(byte[] arrData, short nReqCmd)
    {
        SendMsg(arrData, EChannelType.ELoginChannel, nReqCmd);
    }

    [NoToLuaAttribute]
    /// 登陆协议, phoro类型
    public void SendLoginMsg(object obj, Proto.GameOpcode eReqCmd)
    {
        SendMsg(obj, EChannelType.ELoginChannel, (short)eReqCmd);
    }

    [NoToLuaAttribute]
    /// 发送协议，phoro类型
    public bool SendMsg(object obj, EChannelType eType, short eReqCmd)
    {
        return SendMsgInner(obj, eType, eReqCmd);
    }

    [NoToLuaAttribute]
    // 发送协议，打包好的二进制
    public bool SendMsg(byte[] arrData, EChannelType eType, short eReqCmd)
    {
        return SendMsgInner(arrData, eType, eReqCmd);
    }

    bool SendMsgInner(object obj, EChannelType eType, short eReqCmd)
    {
        NetChannel channel = GetChannel(eType);
        // Returns false when the channel was never created or its client is not connected; nothing
        // is queued for later.
        if (channel != null && channel.client.IsConnected())
        {
            channel.client.SendMsg(obj, eReqCmd);
            return true;
        }
        else
        {
            return false;
        }
    }

    bool SendMsgInner(byte[] arrData, EChannelType eType, short eReqCmd)
    {
        NetChannel channel = GetChannel(eType);
        if (channel != null && channel.client.IsConnected())
        {
            // The whole array is sent as the payload.
            channel.client.SendMsg(arrData, arrData.Length, eReqCmd);
            return true;
        }
        else
        {
            return false;
        }
    }

    /*发送协议并返回回调*/

    [NoToLuaAttribute]
    /// 向Pvp通道发送协议，并返回回调
    /// phoro类型协议
    public void SendPvpMsg(object obj,
        Proto.GameOpcode eReqCmd, Proto.GameOpcode eResOpcode, System.Action<object> callback)
    {
        SendMsg(obj, EChannelType.EPvpChannel, (short)eReqCmd, (short)eResOpcode, callback);
    }

    /// <summary>
    /// 向Pvp通道发送协议，并返回回调
    /// 打包类型的二进制协议
    /// </summary>
    public void SendPvpMsg(byte[] arrData, short eReqCmd, short eResOpcode, MsgRecvCallback callback, System.Object obj)
    {
        Debug.Log("SendPvpMsg<color='red'>==========================" + eReqCmd + "|" + eResOpcode + "</color>");
        SendMsg(arrData, EChannelType.EPvpChannel, eReqCmd, eResOpcode, callback, obj);
    }

    [NoToLuaAttribute]
    /// 向世界服务器发送协议，并返回回调
    /// phoro类型
    public void SendWorldMsg(object obj,
        Proto.GameOpcode eReqCmd, Proto.GameOpcode eResOpcode, System.Action<object> callback)
    {
        SendMsg(obj, EChannelType.EWorldChannel, (short)eReqCmd, (short)eResOpcode, callback);
    }

    /// 向世界服务器发送协议,并返回回调
    /// 打包类型的二进制协议
    public void SendWorldMsg(byte[] arrData, short eReqCmd, short eResOpcode, MsgRecvCallback callback, System.Object obj)
    {
        SendMsg(arrData, EChannelType.EWorldChannel, eReqCmd, eResOpcode, callback, obj);
    }

    [NoToLuaAttribute]
    /// 向登陆服务器发送协议，并返回回调
    /// phoro类型协议
    public void SendLoginMsg(object obj,
        Proto.GameOpcode eReqCmd, Proto.GameOpcode eResOpcode, System.Action<object> callback)
    {
        SendMsg(obj, EChannelType.ELoginChannel, (short)eReqCmd, (short)eResOpcode, callback);
    }

    /// <summary>
    /// 向登陆服务器发送协议,并返回回调
    /// 打包类型的二进制协议
    /// </summary>
    public void SendLoginMsg(byte[] arrData, short eReqCmd, short eResOpcode, MsgRecvCallback callback, System.Object obj)
    {
        SendMsg(arrData, EChannelType.ELoginChannel, eReqCmd, eResOpcode, callback, obj);
    }

    [NoToLuaAttribute]
    /// 向指定频道发送协议，并返回回调
    /// phoro类型协议
    public void SendMsg(object obj, EChannelType eType,
        short eReqCmd, short eResOpcode, System.Action<object> callback)
    {
        if (SendMsg(obj, eType, eReqCmd))
        {
            // The reply handler is registered only when the send succeeded, with once set to true;
            // a failed send registers nothing.
            this.AddMsgCallback(eType, eResOpcode, callback, true);
        }
    }

    [NoToLuaAttribute]
    // 向指定频道发送协议，并返回回调
    /// 打包类型的二进制协议
    public void SendMsg(byte[] arrData, EChannelType eType,
        short eReqCmd, short eResOpcode, MsgRecvCallback callback, System.Object obj)
    {
        if (SendMsg(arrData, eType, eReqCmd))
        {
            this.AddMsgCallback(eType, eResOpcode, callback, obj, true);
        }
    }

    [NoToLuaAttribute]
    /// 向通道注册协议回调
    /// phoro类型
    public void AddMsgCallback(EChannelType eType, short eResCmd,
        System.Action<object> callback, bool once = false)
    {
        // A null callback or an unknown channel is ignored without notice.
        if (callback == null)
        {
            return;
        }
        NetChannel channel = this.GetChannel(eType);
        if (channel == null)
        {
            return;
        }
        channel.AddMsgCallback(eResCmd, callback, once);
    }

    [NoToLuaAttribute]
    /// 向通道取消协议回调
    public void RemoveMsgCallback(EChannelType eType, short eResCmd, System.Action<object> callback)
    {
        NetChannel channel = this.GetChannel(eType);
        if (channel == null)
        {
            return;
        }
        channel.RemoveMsgCallback(eResCmd, callback);
    }

    /// 向通道注册协议回调
    /// 
    public void AddMsgCallback(EChannelType eType, short eResCmd,
        MsgRecvCallback callback, System.Object obj, bool once = false)
    {
        if (callback == null)
        {
            return;
        }
        NetChannel channel = this.GetChannel(eType);
        if (channel == null)
        {
            return;
        }
        channel.AddMsgCallback(eResCmd, callback, obj, once);
    }

    /// 向通道取消协议回调
    /// 打包类型的二进制协议
    public void RemoveMsgCallback(EChannelType eType, short eResCmd, MsgRecvCallback callback)
    {
        NetChannel channel = this.GetChannel(eType);
        if (channel == null)
        {
            return;
        }
        channel.RemoveMsgCallback(eResCmd, callback);
    }

    public NetChannel CreateChannel(EChannelType eType)
    {
        NetChannel cRet = this.GetChannel(eType);
        // An existing channel is returned as is, so the dictionary and the list never hold two
        // channels of one type.
        if (cRet != null)
        {
            return cRet;
        }

        NetClient cNetClient = null;
        // PVP uses NetUClient when CGameRoot's mUseUdp flag is set; every other channel, and PVP
        // otherwise, uses the TCP NetTClient.
        if (eType == EChannelType.EPvpChannel &&
            CGameRoot.instance.mUseUdp)
        {
            cNetClient = new NetUClient();
        }
        else
        {
            cNetClient = new NetTClient();
        }
        cRet = new NetChannel(eType, cNetClient);

        m_dicChannel.Add(eType, cRet);
        m_lstChannel.Add(cRet);
        return cRet;
    }

    public void ConnectServer(EChannelType eType, string strIpAddr, int nPort, Action<bool> funHandler)
    {
        NetChannel cRet = this.GetChannel(eType);
        if (cRet == null)
        {
            return;
        }

        // Listeners get EChannelConnect before the connect attempt starts, not after it succeeds.
        Singleton<EventSys>.instance.Dispatch(EEventType.EChannelConnect, eType);
        if (eType == EChannelType.EPvpChannel)
        {
            // A new PVP session starts with no frame received, so CanUpdateFrame stays false until
            // the first frame packet arrives.
            m_nNetFrameId = -1;
        }

        cRet.ConnectServer(strIpAddr, nPort, funHandler);

        // From here on NetThread polls this client, but it reads only from clients reporting
        // IsConnected, so a connect still in progress is skipped.
        m_cNetThread.AddNetClient(cRet.client);
    }

    public void RemoveConnectServerCallback(EChannelType eType)
    {
        NetChannel cRet = this.GetChannel(eType);
        if (cRet == null)
        {
            return;
        }

        cRet.RemoveConnectCallback();
    }

    public void CheckCode(EChannelType eType, UInt64 userId, uint authCode, Action<int> funcHandler)
    {
        NetChannel cRet = this.GetChannel(eType);
        if (cRet == null)
        {
            return;
        }

        cRet.CheckCode(userId, authCode, funcHandler);
    }

    public void RemoveCheckCodeCallback(EChannelType eType)
    {
        NetChannel cRet = this.GetChannel(eType);
        if (cRet == null)
        {
            return;
        }

        cRet.RemoveCheckCodeCallback();
    }

    public void CloseConnect(EChannelType eType)
    {
        NetChannel cRet = this.GetChannel(eType);
        if (cRet == null)
        {
            return;
        }

        Singleton<EventSys>.instance.Dispatch(EEventType.EChannelDisconnect, eType);
        if (eType == EChannelType.EPvpChannel)
        {
            m_nNetFrameId = -1;
        }

        // RemoveNetClient takes the same lock NetThread holds for a whole polling pass, so by the
        // time the socket is closed below, no read on it is in progress.
        m_cNetThread.RemoveNetClient(cRet.client);

        cRet.CloseConnect();
    }

    public NetChannel GetChannel(EChannelType eType)
    {
        NetChannel cRet = null;
        // Null for a type never created, and for every type after Clear.
        m_dicChannel.TryGetValue(eType, out cRet);
        return cRet;
    }

    void RunNotFrameMsg()
    {
        for (int i = m_lstChannel.Count, j = 0; j < i; ++j)
        {
            m_lstChannel[j].RunNotFrameMsg();
        }
    }

    private void UpdateChannel()
    {
        for (int i = m_lstChannel.Count, j = 0; j < i; ++j)
        {
            m_lstChannel[j].Update();
        }
    }
}
