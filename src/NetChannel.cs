/*
 * Wraps one NetClient connection per channel type, routes received messages to handlers, keeps a
 * heartbeat and reconnects with re-authentication. Received data enters through
 * EnqueueNotFrameData or EnqueueFrameData and is buffered under locks. RunNotFrameMsg or
 * RunFrameMsg, the latter once per frame, hands it out on the caller's thread. Each message goes
 * to attribute-discovered MsgBase handlers, then to object callbacks, then to raw-byte callbacks.
 * Update must be called regularly: it sends heartbeats, detects timeouts or net errors and drives
 * reconnect attempts. Reconnecting reuses the address stored by ConnectServer and the credentials
 * stored by CheckCode, and reports through OnReconnect with 0 for success or -1 for failure.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System;
using System.Text;
using System.Reflection;
using System.Linq;

public class NetChannel
{

    public delegate void NetChannelReconnectHandler(NetChannel netChannel, int reconnectCode);

    /// <summary>
    /// Milliseconds, compared against DateTime differences in Update; an attempt still unresolved
    /// after 4 seconds triggers the next one.
    /// </summary>
    public const float RECONNECT_TIME = 4000f;
    /// <summary>
    /// Reconnect gives up once the attempt count exceeds this, so at most five connection attempts
    /// are made before OnReconnect receives -1.
    /// </summary>
    public const int MAX_RECONNECT_COUNT = 5;

    EChannelType m_eChannelType;
    NetClient m_cClient;
    string m_strIpAddr;
    int m_nPort;
    /// <summary>
    /// Heartbeat state is touched by EnqueueNotFrameData as well as Update, hence volatile;
    /// m_bUpdatePing is true when a new heartbeat may be sent, which after the first send means the
    /// previous one was answered.
    /// </summary>
    volatile bool m_bUseHeartBeat;    
    volatile int m_nPing;
    volatile bool m_bUpdatePing;
    /// <summary>
    /// Two clocks for the last heartbeat send: DateTime gives the ping in milliseconds, Unity
    /// Time.time gives the timeout check in seconds.
    /// </summary>
    DateTime m_sLastHeartBeatTime;
    float m_fLastHeartBeatUnityTime;
    DateTime m_sStartReConnectTime;
    /// <summary>
    /// Seconds without a heartbeat reply before Update starts reconnecting, compared against
    /// Time.time differences.
    /// </summary>
    float m_fOutOfTime = 5f;//对服务器操作 超时的时间


    /// <summary>
    /// Attempts in the current reconnect cycle; any value above zero means a reconnect is in
    /// progress.
    /// </summary>
    int m_nReconnectCount;
    //服务器验证数据
    ulong m_userId;
    /// <summary>
    /// Saved by the first CheckCode and reused after reconnecting; both must be nonzero for a
    /// replay.
    /// </summary>
    uint m_nAuthCode;
    /// <summary>
    /// Pending auth result handler, consumed by CheckCodeResult or dropped by CloseConnect,
    /// Reconnect or RemoveCheckCodeCallback.
    /// </summary>
    Action<int> m_funcAuthCodeCallback;

    //注册的事件处理函数
    Dictionary<short, List<ISeverMessage>> m_dicEvent = new Dictionary<short, List<ISeverMessage>>(); 
    //code,发送回调
    public EDynamicDispatcher m_cCmdToObjDispatcher = new EDynamicDispatcher();
    /// <summary>
    /// Dispatches raw byte arrays to MsgRecvCallback handlers, whereas m_cCmdToObjDispatcher passes
    /// the deserialized object.
    /// </summary>
    EDynamicDispatcher m_cCmdToStrDispatcher = new EDynamicDispatcher();

    //1，接受到数据时放入。 2，帧同步模块从这个Map里捉出消息发送
    //nFrame, List
    Dictionary<int, Queue<RecvData>> m_dicRecvData = new Dictionary<int, Queue<RecvData>>();

    //1，非帧同步数据
    Queue<RecvData> m_queRecvData = new Queue<RecvData>();

	/// <summary>
	/// One heartbeat message instance reused for every send.
	/// </summary>
	Proto.Msg_BatterHeartBeatData m_msgHertBeatData = new Proto.Msg_BatterHeartBeatData();

    public event NetChannelReconnectHandler OnReconnect;

    public NetChannel(EChannelType eType, NetClient cClient)
    {
        m_eChannelType = eType;
        m_cClient = cClient;
        // Records on the client which channel owns it.
        m_cClient.attachChannel = m_eChannelType;
        m_bUseHeartBeat = false;
        m_nPing = 0;
        m_bUpdatePing = true;
        m_sLastHeartBeatTime = DateTime.Now;
        m_fLastHeartBeatUnityTime = Time.time;

        m_userId = 0;
        m_nAuthCode = 0;
        m_nReconnectCount = 0;

        // Handler discovery runs only here, so after Clear nothing in this class refills
        // m_dicEvent.
        LoadMessageEvent();
    }


    public EChannelType channelType
    {
        get { return m_eChannelType; }
    }

    public NetClient client
    {
        get { return m_cClient; }
    }

    public int ping
    {
        get { return m_nPing; }
    }

    public bool isReconnect
    {
        get { return m_nReconnectCount > 0; }
    }

    void LoadMessageEvent()
    {
        m_dicEvent.Clear();
        // Scans the assembly containing NetSys for classes marked with MessageAttribute and
        // creates one instance of each through its parameterless constructor.
        Assembly assembly = typeof(NetSys).Assembly;

        Type[] typeList = assembly.GetTypes();
        foreach (var type in typeList)
        {
            var msgs = type.GetCustomAttributes(typeof(MessageAttribute), false);
            if (msgs.Length == 0)
                continue;

            var obj = System.Activator.CreateInstance(type);

            var baseType = type.BaseType;

            // Requires the marked class to derive directly from a generic base such as MsgBase<T>;
            // the opcode comes from T's name with every Data removed, e.g. S2C_AuthCheckResultData
            // maps to GameOpcode.S2C_AuthCheckResult, and Enum.Parse throws when no opcode has
            // that name.
            var gernericType = baseType.GetGenericArguments()[0];
            var name = gernericType.Name;

            Proto.GameOpcode msgType = (Proto.GameOpcode)Enum.Parse(typeof(Proto.GameOpcode), name.Replace("Data", string.Empty));

            short msg = (short)msgType;

            List<ISeverMessage> mgs = null;
            // Several handlers may share an opcode; RunMsg calls them in discovery order.
            if (!m_dicEvent.TryGetValue(msg, out mgs))
            {
                mgs = new List<ISeverMessage>();
                m_dicEvent.Add(msg, mgs);
            }

            mgs.Add(obj as ISeverMessage);

        }
    }

    /// <summary>
    /// 开启心跳连接
    /// </summary>
    /// <param name="useHeartBeat"></param>
    public void StartHeartBeat(bool useHeartBeat)
    {
        // Resetting both clocks opens a fresh timeout window, and m_bUpdatePing lets the first
        // Update more than a second later send a heartbeat.
        m_bUseHeartBeat = useHeartBeat;
        m_bUpdatePing = true;
        m_sLastHeartBeatTime = DateTime.Now;
        m_fLastHeartBeatUnityTime = Time.time;
    }

    /// <summary>
    /// Also restarts the timeout window, so the new limit is measured from now.
    /// </summary>
    public void SetOutOfTime(float outOfTime)
    {
        CUility.LogColor(this.channelType + "更改心跳时间为:" + outOfTime, "#ff0000");
        m_sLastHeartBeatTime = DateTime.Now;
        m_fLastHeartBeatUnityTime = Time.time;
        this.m_fOutOfTime = outOfTime;

        
    }

    /// <summary>
    /// Stores address and port so the parameterless ConnectServer overload and reconnects reach the
    /// same server.
    /// </summary>
    public void ConnectServer(string strIpAddr, int nPort, System.Action<bool> funHandler)
    {
        m_strIpAddr = strIpAddr;
        m_nPort = nPort;
        m_cClient.ConnectServer(strIpAddr, nPort, funHandler);
    }

    /// <summary>
    /// Sends an auth check only when connected, saving the credentials for later reconnects;
    /// otherwise reports -1 at once. The result arrives through a one-shot S2C_AuthCheckResult
    /// callback.
    /// </summary>
    public void CheckCode(ulong userId, uint authCode, System.Action<int> funcHandler)
    {
        if (client.IsConnected())
        {
            m_userId = userId;
            m_nAuthCode = authCode;
            Proto.C2S_AuthCheckData msg = new Proto.C2S_AuthCheckData();
            msg.actID = userId;
            msg.authCode = authCode;
            m_funcAuthCodeCallback = funcHandler;
            AddMsgCallback((short)Proto.GameOpcode.S2C_AuthCheckResult, CheckCodeResult, true);
            client.SendMsg(msg, (short)Proto.GameOpcode.C2S_AuthCheck);
        }
        else
        {
            funcHandler(-1);
        }
    }
    /// <summary>
    /// Replays the saved credentials; reports -1 if either is zero or the client is disconnected.
    /// </summary>
    public void CheckCode(System.Action<int> funcHandler)
    {
        if (m_userId <= 0 || m_nAuthCode <= 0 || !client.IsConnected())
        {
            funcHandler(-1);
            return;
        }
        Proto.C2S_AuthCheckData msg = new Proto.C2S_AuthCheckData();
        msg.actID = m_userId;
        msg.authCode = m_nAuthCode;
        m_funcAuthCodeCallback = funcHandler;
        AddMsgCallback((short)Proto.GameOpcode.S2C_AuthCheckResult, CheckCodeResult, true);
        client.SendMsg(msg, (short)Proto.GameOpcode.C2S_AuthCheck);
    }

    public void RemoveCheckCodeCallback()
    {
        m_funcAuthCodeCallback = null;
    }

    /// <summary>
    /// Clears the stored handler before calling it, so the handler may start another check without
    /// having it wiped; with no handler the result is ignored.
    /// </summary>
    void CheckCodeResult(object objMsg)
    {
        var msg = objMsg as Proto.S2C_AuthCheckResultData;
        if(m_funcAuthCodeCallback!=null)
        {
            var temp = m_funcAuthCodeCallback;
            m_funcAuthCodeCallback = null;
            temp(msg.result);
        }
    }

    public void RemoveConnectCallback()
    {
        m_cClient.RemoveConnectCallback();
    }

    /// <summary>
    /// Reports false when no address was ever stored.
    /// </summary>
    public void ConnectServer(System.Action<bool> funHandler)
    {
        if (string.IsNullOrEmpty(m_strIpAddr))
        {
            funHandler(false);
            return;
        }
        m_cClient.ConnectServer(m_strIpAddr, m_nPort, funHandler);
    }

    /// <summary>
    /// Also ends any reconnect cycle and stops the heartbeat, so Update does nothing until
    /// StartHeartBeat is called again.
    /// </summary>
    public void CloseConnect()
    {
        m_cClient.CloseConnect();
        
        m_funcAuthCodeCallback = null;
        m_nReconnectCount = 0;
        m_bUseHeartBeat = false;
        CUility.LogColor("CloseConnect", "#ff0000");
    }

    /// <summary>
    /// 清理所有连接
    /// </summary>
    public void Clear()
    {
        // Drops handlers, both dispatchers, buffered frame data and OnReconnect subscribers; the
        // non-frame queue is left as is.
        m_dicEvent.Clear();
        m_cCmdToObjDispatcher.Clear();
        m_cCmdToStrDispatcher.Clear();
        ClearFrameData();
        OnReconnect = null;
    }

    #region 回调处理：主线程回调，和需要序列化的回调
    /// <summary>
    /// Object callback entry; RemoveMsgCallback finds it by matching the delegate alone.
    /// </summary>
    public struct CmdToObjCallback : IDynamicDispatcherObj
    {
        public bool once;
        public Action<object> callback;

        /// <summary>
        /// Invokes the callback and returns false for once-only entries and true otherwise; with no
        /// callback it returns false without invoking.
        /// </summary>
        public bool OnDispatcher(object obj)
        {
            if (callback != null)
            {
                callback(obj);
                return !once;
            }

            return false;
        }

        #region 重写
        /// <summary>
        /// Equality looks only at the delegate, so a lookup value built with just callback set
        /// matches an entry whatever its once flag.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj.GetType() != this.GetType())
                return false;

            CmdToObjCallback param = (CmdToObjCallback)(obj);
            return this.callback == param.callback;
        }

        public override int GetHashCode()
        {
            return this.callback.GetHashCode();
        }

        public bool EqualOther(IDynamicDispatcherObj dispatcherObj)
        {
            return this.Equals(dispatcherObj);
        }

        // 增加 == 和 != 运算符重载  
        public static bool operator ==(CmdToObjCallback lhs, CmdToObjCallback rhs)
        {
            return lhs.Equals(rhs);
        }

        public static bool operator !=(CmdToObjCallback lhs, CmdToObjCallback rhs)
        {
            return !(lhs == rhs);
        }

        #endregion
    }

    /// <summary>
    /// once marks a callback meant for a single message, as CheckCode uses for the auth result.
    /// </summary>
    public void AddMsgCallback(short eResCmd, Action<object> callback, bool once)
    {
        CmdToObjCallback value = new CmdToObjCallback();
        value.callback = callback;
        value.once = once;
        m_cCmdToObjDispatcher.AddDispatcherObj((int)eResCmd, value, DynamicDispatcherObjEntry.EntryPriority.NORMAL);
    }

    public void RemoveMsgCallback(short eResCmd, Action<object> callback)
    {
        CmdToObjCallback value = new CmdToObjCallback();
        value.callback = callback;
        m_cCmdToObjDispatcher.RemoveDispatcherObj(eResCmd, value);
    }

    /// <summary>
    /// Byte callback entry; passes its stored context object and the raw bytes to the delegate.
    /// </summary>
    public struct CmdToStrCallback : IDynamicDispatcherObj
    {
        public bool once;
        public MsgCallback callback;
        public bool OnDispatcher(object obj)
        {
            // Casts the dispatched value to byte[], which RunMsg supplies from arrData.
            callback.mMsgCallback(callback.mObj, (byte[])obj);
            return !once;
        }

        #region 重写
        /// <summary>
        /// Only the delegate counts, so removal ignores the context object.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj.GetType() != this.GetType())
                return false;

            CmdToStrCallback param = (CmdToStrCallback)(obj);
            return this.callback.mMsgCallback == param.callback.mMsgCallback;
        }

        public override int GetHashCode()
        {
            return this.callback.mMsgCallback.GetHashCode();
        }

        public bool EqualOther(IDynamicDispatcherObj dispatcherObj)
        {
            return this.Equals(dispatcherObj);
        }

        // 增加 == 和 != 运算符重载  
        public static bool operator ==(CmdToStrCallback lhs, CmdToStrCallback rhs)
        {
            return lhs.Equals(rhs);
        }

        public static bool operator !=(CmdToStrCallback lhs, CmdToStrCallback rhs)
        {
            return !(lhs == rhs);
        }

        #endregion

    }

    public void AddMsgCallback(short eResCmd, MsgRecvCallback callback, object obj, bool once)
    {
        CmdToStrCallback value = new CmdToStrCallback();
        value.callback = new MsgCallback() { mMsgCallback = callback, mObj = obj };
        value.once = once;
        m_cCmdToStrDispatcher.AddDispatcherObj((int)eResCmd, value, DynamicDispatcherObjEntry.EntryPriority.NORMAL);
    }

    public void RemoveMsgCallback(short eResCmd, MsgRecvCallback callback)
    {
        CmdToStrCallback value = new CmdToStrCallback();
        value.callback = new MsgCallback() { mMsgCallback = callback };
        m_cCmdToStrDispatcher.RemoveDispatcherObj(eResCmd, value);
    }

    /// <summary>
    /// Tells the receiving side whether raw bytes are needed for this opcode, since only byte
    /// callbacks use them.
    /// </summary>
    public bool NeedBytesData(short eOpcode)
    {
        return m_cCmdToStrDispatcher.HasKey(eOpcode);
    }
    #endregion
    //接收到数据
    public void EnqueueNotFrameData(RecvData sData)
    {
        // A heartbeat reply is consumed here rather than queued: its round trip since the last
        // send becomes the ping, and the next heartbeat is allowed.
        if (CheckHeartBeat(sData.eOpcode))
        {
            //统计延迟毫秒数
            m_nPing = (int)(DateTime.Now - m_sLastHeartBeatTime).TotalMilliseconds;
            m_bUpdatePing = true;
        }
        else
        {
            // The lock pairs with the one in RunNotFrameMsg around each dequeue.
            lock (m_queRecvData)
            {
                m_queRecvData.Enqueue(sData);
            }
        }
    }

    bool CheckHeartBeat(short opcode)
    {
        return m_bUseHeartBeat && (int)opcode == (int)Proto.GameOpcode.Msg_BatterHeartBeat;
    }

    public void EnqueueFrameData(int curFrameId, RecvData sData)
    {
        // Messages are grouped by frame id so RunFrameMsg can run exactly one frame's batch.
        lock (m_dicRecvData)
        {
            Queue<RecvData> sList = null;
            if (!m_dicRecvData.TryGetValue(curFrameId, out sList))
            {
                sList = new Queue<RecvData>();
                m_dicRecvData.Add(curFrameId, sList);
            }
            sList.Enqueue(sData);
        }
    }

    /// <summary>
    /// 开战前的数据要清空: start=0表示全部清零
    /// </summary>
    public void ClearFrameData(int start = 0)
    {
        lock (m_dicRecvData)
        {
            if (start == 0)
            {
                m_dicRecvData.Clear();
            }
            else
            {
                //for match notify start frameId to 0
                for (int i = start; m_dicRecvData.ContainsKey(i); i++)
                {
                    m_dicRecvData.Remove(i);
                }
            }
        }
    }

    public void Update()
    {
        //已经处理服务器连接断开的情况
        if (isReconnect)
        {
            // While reconnecting only the 4 second attempt timeout is checked; heartbeats are off
            // because Reconnect cleared m_bUseHeartBeat.
            if ((DateTime.Now - m_sStartReConnectTime).TotalMilliseconds > RECONNECT_TIME)//重连时间超时，直接重连
            {
                Debug.Log("重连时间超时，重连失败");
                Reconnect();
            }
        }
        else if (m_bUseHeartBeat)
        {
            // Seconds since the last heartbeat send; since the next send waits for a reply, an
            // unanswered heartbeat lets this grow past m_fOutOfTime, e.g. sent at 10 s with a 5 s
            // limit, reconnecting starts just after 15 s.
            float time = Time.time - m_fLastHeartBeatUnityTime;
            //连接中，才开启超时断开
            if (client.IsConnected())
            {
                if (time > m_fOutOfTime || client.netError)
                {
                    CUility.Log("BeginReconnect:offsetTime=" + time + ",m_fOutOfTime="+ m_fOutOfTime + ",client.netError=" + client.netError);
                    BeginReconnect();
                    return;
                }
            }
            // Heartbeats go out at most about once a second and only while connected and after the
            // previous one was answered.
            if (m_bUpdatePing && time > 1 && client.IsConnected())
            {
                m_bUpdatePing = false;
                //记录发送心跳时间点
                m_sLastHeartBeatTime = DateTime.Now;
                m_fLastHeartBeatUnityTime = Time.time;
                client.SendMsg(m_msgHertBeatData, (short)Proto.GameOpcode.Msg_BatterHeartBeat);
            }
        }
    }
    //开始重连
    public void BeginReconnect()
    {
        // Starts a fresh cycle; Reconnect raises the count to 1, which makes isReconnect true.
        m_nReconnectCount = 0;
        Reconnect();
    }
    //重连服务器
    private void Reconnect(int resultCode = 0)
    {
        // Each attempt stops the heartbeat, resets the ping, timestamps itself for Update's 4
        // second check, and tears down the old connection and the pending auth callback.
        m_bUseHeartBeat = false;
        m_nPing = 0;
        m_nReconnectCount++;
        m_sStartReConnectTime = DateTime.Now;

        client.CloseConnect();
        client.RemoveConnectCallback();
        RemoveMsgCallback((short)Proto.GameOpcode.S2C_AuthCheckResult, CheckCodeResult);
        m_funcAuthCodeCallback = null;

        // A nonzero result code or too many attempts ends the cycle; listeners then always receive
        // -1, whatever code came in.
        if (resultCode != 0 || m_nReconnectCount > MAX_RECONNECT_COUNT)
        {
            m_nReconnectCount = 0;
            resultCode = -1;
            if (OnReconnect != null)
            {
                OnReconnect(this, resultCode);
            }
        }
        else
        {
            Debug.Log("开始重连服务器");
            // The parameterless ConnectServer reuses the stored address.
            ConnectServer(OnReConnectResult);
        }

    }
    //重连结果
    private void OnReConnectResult(bool bSuccess)
    {
        if (bSuccess)
        {
            Debug.Log(channelType + "重连成功!");
            // Re-authenticates only when an earlier CheckCode saved credentials; otherwise the
            // reconnect counts as done.
            if (m_userId > 0 && m_nAuthCode > 0)
                CheckCode(OnCheckAuthCode);
            else
                OnReconnectSucc();
        }
        else
        {
            Debug.Log(channelType + "重连失败!");
            // A failed connection goes straight to the next attempt, still bounded by
            // MAX_RECONNECT_COUNT.
            Reconnect();
        }
    }
    //验证授权码
    private void OnCheckAuthCode(int resultCode)
    {
        if (resultCode == (int)Proto.AuthCheck.EAR_SUCCESS)
        {
            Debug.Log(channelType + "重连验证成功!");
            OnReconnectSucc();
        }
        else
        {
            Debug.Log(channelType + "重连验证失败,code=" + resultCode);
            // Pushing the count past the limit, together with the nonzero code, makes Reconnect
            // stop and report -1 instead of retrying.
            m_nReconnectCount = MAX_RECONNECT_COUNT+1;//不想重连接
            Reconnect(resultCode);
        }
    }
    //验证成功
    private void OnReconnectSucc()
    {
        // Restarts heartbeats and ends the cycle before telling listeners, who receive 0.
        StartHeartBeat(true);
        m_nReconnectCount = 0;
        if (OnReconnect != null)
        {
            OnReconnect(this, 0);
        }
    }

    //由主线程调用
    public void RunNotFrameMsg()
    {
        // Runs queued messages on the calling thread; the lock covers only each dequeue, so
        // handlers run outside it.
        while (m_queRecvData.Count > 0)
        {
            RecvData data;
            lock (m_queRecvData)
            {
                data = m_queRecvData.Dequeue();
            }
            RunMsg(data);
        }
    }

    public void RunFrameMsg(int nFrame)
    {
        // Handlers run while m_dicRecvData is locked; a frame with no entry returns at once,
        // otherwise its entry is removed after the queue drains.
        lock (m_dicRecvData)
        {
            Queue<RecvData> sList = null;
            if (!m_dicRecvData.TryGetValue(nFrame, out sList))
            {
                return;
            }
            while (sList.Count > 0)
            {
                var item = sList.Dequeue();
                RunMsg(item);
                // With frame-state monitoring on, each message with a payload is also recorded as
                // a readable frame event.
                if (CGameRoot.instance.mMonitorFrameState && item.objData != null)
                {
                    GenFrameEvent(nFrame, item.objData);
                }
            }

            m_dicRecvData.Remove(nFrame);
        }
    }

    /// <summary>
    /// Per message: attribute-discovered handlers get the object first, then object callbacks, then
    /// byte callbacks with arrData.
    /// </summary>
    void RunMsg(RecvData msgData)
    {
        List<ISeverMessage> events = null;
        if (m_dicEvent.TryGetValue(msgData.eOpcode, out events))
        {
            for (int i = 0; i != events.Count; i++)
            {
                events[i].RunMsg(msgData.objData);
            }
        }

        m_cCmdToObjDispatcher.Dispatch(msgData.eOpcode, msgData.objData);
        m_cCmdToStrDispatcher.Dispatch(msgData.eOpcode, msgData.arrData);
    }

    void GenFrameEvent(int nFrame, object obj)
    {
        // Builds one line from the payload's ToString followed by each public property as
        // name:value.
        StringBuilder tempEvent = new StringBuilder(obj.ToString());
        tempEvent.Append("  ");
        //获取属性值
        var pros = obj.GetType().GetProperties();
        for (int i = 0; i != pros.Length; i++)
        {
            var item = pros[i];
            tempEvent.Append("  " + item.Name);
            var value = item.GetValue(obj, null);
            if (value == null)
            {
                tempEvent.Append(":null");
            }
            else if (value.ToString().IndexOf("List")>=0)
            {
                // Values whose text contains List are tried as a CSPoint list and written as x,z
                // pairs; any other list falls back to its ToString.
                var points = value as List<Proto.CSPoint>;
                if(points != null)
                {
                    for(int j=0; j!=points.Count; j++)
                    {
                        tempEvent.Append(" " + points[j].x);
                        tempEvent.Append("," + points[j].z);
                    }
                }
                else
                {
                    tempEvent.Append(":" + value);
                }
            }
            else
            {
                tempEvent.Append(":" + value);
            }
        }

        // Stores the line under its frame id in the GameFrameState singleton.
        Singleton<GameFrameState>.instance.AddFrameEvent(nFrame, tempEvent.ToString());
    }
}
