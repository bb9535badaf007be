/// <summary>
/// One message taken off the wire: the opcode, the decoded proto (null when no Proto.XData class
/// matches) and the raw body (only when a byte callback waits for the opcode).
/// </summary>
public struct RecvData
{
    public short eOpcode;
    public object objData;
    public byte[] arrData;
}

/// <summary>
/// Callback for messages handed on as raw bytes (Lua decodes them itself).
/// </summary>
public delegate void MsgRecvCallback(object obj, byte[] data);

public struct MsgCallback
{
    public MsgRecvCallback mMsgCallback;
    public object mObj;
}

/// <summary>
/// A handler registered by opcode; MsgBase&lt;T&gt; implements it.
/// </summary>
public interface ISeverMessage
{
    void RunMsg(object objData);
}
