/*
 * Base class for one server connection. It frames outgoing messages in a shared send buffer and
 * hands the bytes to a transport-specific OnSendMsg. It also owns the receive buffer and parse
 * state that NetThread fills through OnRecvMsg. ConnectServer resets that parse state and stores
 * the result handler, and subclasses open the actual socket.
 */
using System;
using System.IO;

/// <summary>
/// 连接客户端基类
/// </summary>
public abstract class NetClient
{
    public const int MaxPacketSize = 1024 * 8;

    /// <summary>
    /// These are static, so every client instance shares one serialization stream and one framing
    /// buffer, and each send overwrites what the previous send left there.
    /// </summary>
    private static MemoryStream m_cSendStream = new MemoryStream(MaxPacketSize);
    private static ByteBuf m_cSendBuffer = new ByteBuf(MaxPacketSize);

    protected byte[] m_arrRecvBuffer = new byte[MaxPacketSize];
    protected int m_nTotalBytes;  //接收的总字节数

    protected volatile bool m_bIsConnect;  //是否已成功连接
    /// <summary>
    /// Count of unparsed bytes at the front of m_arrRecvBuffer; OnRecvMsg reads new data in
    /// starting here, and NetThread shifts leftovers back to index 0.
    /// </summary>
    protected volatile int m_nRecvBuffOffset;  //缓冲区字节偏移量
    protected int m_nCurPacketMsgCount; //包内包个数
    protected int m_nCurPacketMsgIdx;  //当前包内包序号
    protected volatile bool m_bNetError; //是否发生网络错误
    protected EChannelType m_eAttachChannel; //连接依附的服务器通道
    protected Action<bool> m_funConnectResultHandler;

    //__attribute

    public int totalBytes
    {
        get { return m_nTotalBytes; }
        set { m_nTotalBytes = value; }
    }

    public bool IsConnected()
    {
        return m_bIsConnect;
    }

    public int recvBuffOffset
    {
        get { return m_nRecvBuffOffset; }
        set { m_nRecvBuffOffset = value; }
    }

    public int curPacketMsgCount
    {
        get { return m_nCurPacketMsgCount; }
        set { m_nCurPacketMsgCount = value; }
    }

    public int curPacketMsgIdx
    {
        get { return m_nCurPacketMsgIdx; }
        set { m_nCurPacketMsgIdx = value; }
    }

    public bool netError
    {
        get { return m_bNetError; }
        set { m_bNetError = value; }
    }

    public EChannelType attachChannel
    {
        get { return m_eAttachChannel; }
        set { m_eAttachChannel = value; }
    }

    //___function
    public byte[] GetRecvBuffer()
    {
        return m_arrRecvBuffer;
    }

    ///<summary>
    ///发送数据给服务器
    ///</summary>
    public void SendMsg(object objMessage, short eSendCmd)
    {
        m_cSendStream.SetLength(0);
        ProtoBuf.Serializer.Serialize(m_cSendStream, objMessage);
        // GetBuffer returns the stream's whole backing array, which can be longer than what was
        // written, so the written Length is passed explicitly.
        this.SendMsg(m_cSendStream.GetBuffer(), (int)m_cSendStream.Length, eSendCmd);
    }

    public void SendMsg(byte[] arrData, int nLen, short eSendCmd)
    {
        // The frame is the command, then the payload length written as a short, then the payload;
        // for example, command 7 with a 10-byte payload goes out as header 7, 10 followed by the
        // 10 bytes.
        m_cSendBuffer.SetIndex(0, 0);
        m_cSendBuffer.WriteShortLE(eSendCmd);
        m_cSendBuffer.WriteShortLE((short)nLen);
        m_cSendBuffer.WriteBytes(arrData, 0, nLen);
        this.OnSendMsg(m_cSendBuffer.GetRaw(), m_cSendBuffer.WriterIndex());
    }

    public virtual void ConnectServer(string strAddr, int nPort, System.Action<bool> funHandler)
    {
        m_nRecvBuffOffset = 0;
        m_nCurPacketMsgIdx = 0;
        m_nCurPacketMsgCount = 0;
        m_funConnectResultHandler = funHandler;
    }

    public virtual void CloseConnect()
    {
        m_bIsConnect = false;
        m_funConnectResultHandler = null;
    }

    public void RemoveConnectCallback()
    {
        m_funConnectResultHandler = null;
    }

    public abstract void OnSendMsg(byte[] arrBytes, int nLen);

    public abstract int OnRecvMsg();
}
