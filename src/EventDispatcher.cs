/*
 * Dispatches events by integer id to handlers held in three priority buckets, running the HIGH
 * bucket first and the handlers within a bucket in the order they were added. While a dispatch is
 * in progress, AddEvent and RemoveEvent park pooled entries in _pendings, Dispatch queues further
 * calls in _dispatchPendings, and Clear only sets _isClear. When the handler loop ends, a deferred
 * Clear wipes everything; otherwise the pending adds and removes are applied and then one queued
 * dispatch runs. Entry, parameter and queued-dispatch objects come from pools shared by every
 * instance.
 */
using System;
using System.Collections.Generic;


/// <summary>
/// param对象
/// </summary>
public class EventParam : IPoolable
{
    public object[] Arg
    {
        get;
        private set;
    }

    /// <summary>
    /// Arg keeps the array passed in; Reset drops it so a pooled instance holds no stale arguments.
    /// </summary>
    public void Init(params object[] arg)
    {
        this.Arg = arg;
    }

    public void Reset()
    {
        Arg = null;
    }
}

/// <summary>
/// 事件handler句柄的封装
/// </summary>
public class EventEntry : IPoolable
{
    public enum EntryPriority
    {
        LOW = 0,    //低优先级
        NORMAL = 1, //一般优先级
        HIGH = 2,   //高优先级
        /// <summary>
        /// COUNT is not a usable priority; AddEvent uses it to create one bucket per priority,
        /// indices 0 to 2.
        /// </summary>
        COUNT = 3,  //优先级个数
    }
    public enum EntryStatus
    {
        IDLE = 0,    //空闲
        ACTIVE = 1, //有效
        /// <summary>
        /// TOINSERT and TODELETE mark entries parked in _pendings during a dispatch; ACTIVE entries
        /// sit in a bucket.
        /// </summary>
        TOINSERT = 2, //待插入（运行中）
        TODELETE = 3,
    };

    protected int _name;
    protected EventHandler _handler;
    protected EntryStatus _status = EntryStatus.IDLE;
    protected EntryPriority _priority = EntryPriority.NORMAL;

    public EventEntry()
    {
    }

    public void Reset()
    {
        _name = 0;
        _handler = null;
        _status = EntryStatus.IDLE;
        _priority = EntryPriority.NORMAL;
    }

    public int Name
    {
        get
        {
            return _name;
        }
        set
        {
            this._name = value;
        }
    }

    public EventHandler Handler
    {
        get
        {
            return _handler;
        }
        set
        {
            this._handler = value;
        }
    }

    public EntryStatus Status
    {
        get
        {
            return _status;
        }
        set
        {
            this._status = value;
        }
    }

    public EntryPriority Priority
    {
        get
        {
            return _priority;
        }
        set
        {
            this._priority = value;
        }
    }
}

/// <summary>
/// 分发的对象
/// </summary>
public class DispatchEntry : IPoolable
{
    public DispatchEntry() { }

    public int NotifyName { get; set; }
    public System.Object Args { get; set; }

    /// <summary>
    /// Only Args is cleared; NotifyName keeps its old value until the next use overwrites it.
    /// </summary>
    public void Reset()
    {
        Args = null;
    }
}

public class EventDispatcher
{
    //使用对象池
    protected static CObjectPool<DispatchEntry> _poolDispatch;    //dispatch时的等待dispatch的（等待派发的派发对象）
    /// <summary>
    /// These pools are static, so the constructor fills each from its Singleton once, on the first
    /// EventDispatcher created, and every instance shares it.
    /// </summary>
    protected static CObjectPool<EventEntry> _pool;     //事件Entry
    protected static CObjectPool<EventParam> _poolParam;//参数（时间：2016-7-11 策划认为笔数不多但是参数不定，所以换成对象池）


    //事件监听列表的字典（eventId -> 每个优先的事件列表）
    protected Dictionary<int, List<List<EventEntry>>> _listeners;
    /// <summary>
    /// True only while the handler loop of Dispatch runs; it decides whether changes apply now or
    /// are deferred.
    /// </summary>
    protected bool _isDispatching;//是否在派发事件中（发送中）
    protected List<EventEntry> _pendings;    //运行时未完成的事件
    protected Queue<DispatchEntry> _dispatchPendings;    //dispatch时的等待dispatch的

    /// <summary>
    /// Set when Clear is called mid-dispatch so the wipe happens after the handler loop instead of
    /// during it.
    /// </summary>
    protected bool _isClear;//删除所有

    /// <summary>
    /// 初始化
    /// </summary>
    public EventDispatcher()
    {
        if (null == _pool)
        {
            _pool = Singleton<CObjectPool<EventEntry>>.instance;
            _pool.Init(10);
        }

        if (null == _pendings)
        {
            _pendings = new List<EventEntry>();
        }

        if (null == _poolDispatch)
        {
            _poolDispatch = Singleton<CObjectPool<DispatchEntry>>.instance;
            _poolDispatch.Init(10);
        }

        if (null == _poolParam)
        {
            _poolParam = Singleton<CObjectPool<EventParam>>.instance;
            _poolParam.Init(10);
        }
        if (null == _dispatchPendings)
        {
            _dispatchPendings = new Queue<DispatchEntry>();
        }
        _isClear = false;
    }

    /// <summary>
    /// 清除（清除所有自定义事件应该在框架结束时调用）
    /// </summary>
    public void Clear()
    {
        if (_isDispatching)
        {
            _isClear = true;
        }
        else
        {
            if (null != _listeners)
            {
                _listeners.Clear();
            }
            if (null != _pendings)
            {
                _pendings.Clear();
            }
            if (null != _dispatchPendings)
            {
                _dispatchPendings.Clear();
            }
            _isDispatching = false;
            _isClear = false;
        }
    }

    /// <summary>
    /// 自定义事件添加
    /// </summary>
    [LuaInterface.NoToLuaAttribute]
    public void AddEvent(int eventId, EventHandler handler, EventEntry.EntryPriority priorty = EventEntry.EntryPriority.NORMAL)
    {
        // Duplicates are dropped: a handler already registered for this id at any priority,
        // counting pending changes, is not added again.
        if (HasEvent(eventId, handler))
        {
            return;
        }

        if (null == _listeners)
        {
            _listeners = new Dictionary<int, List<List<EventEntry>>>();
        }
        if (!_listeners.ContainsKey(eventId))
        {//没有该事件
            // First use of an id creates the three priority buckets, indexed by the numeric
            // priority value.
            _listeners[eventId] = new List<List<EventEntry>>();
            List<List<EventEntry>> priorityList = _listeners[eventId];
            int count = (int)EventEntry.EntryPriority.COUNT;
            for (int i = 0; i < count; ++i)
            {//number of EntryPriority
                List<EventEntry> temp = new List<EventEntry>();
                priorityList.Add(temp);
            }
        }

        EventEntry eventObj = _pool.GetObject();
        eventObj.Handler = handler;
        eventObj.Priority = priorty;
        eventObj.Name = eventId;
        // An entry added mid-dispatch is not called by that dispatch; it joins its bucket after
        // the handler loop ends.
        if (_isDispatching)
        {//调度中
            eventObj.Status = EventEntry.EntryStatus.TOINSERT;
            _pendings.Add(eventObj);
        }
        else
        {
            //添加到监听列表
            eventObj.Status = EventEntry.EntryStatus.ACTIVE;
            List<List<EventEntry>> priorityList = _listeners[eventId];
            List<EventEntry> tempList = priorityList[(int)priorty];
            //相同id的按优先级放到列表中
            tempList.Add(eventObj);
        }
    }

    /// <summary>
    /// 添加事件 LUA用
    /// </summary>
    /// <param name="eventId"></param>
    /// <param name="handler"></param>
    /// <param name="priorty"></param>
    public void AddEvent(int eventId, EventHandler handler, int priorty)
    {
        // priorty must be 0, 1 or 2; other values index past the bucket list when the entry is
        // stored.
        this.AddEvent(eventId, handler, (EventEntry.EntryPriority)priorty);
    }

    /// <summary>
    /// 删除某个自定义事件
    /// </summary>
    public void RemoveEvent(int eventId, EventHandler handler)
    {
        if (null != _listeners && _listeners.ContainsKey(eventId))
        {
            // Mid-dispatch removal parks a pooled TODELETE marker carrying the handler and id; the
            // real removal happens after the handler loop.
            if (_isDispatching)
            {
                EventEntry eventObj = _pool.GetObject();
                eventObj.Handler = handler;
                eventObj.Status = EventEntry.EntryStatus.TODELETE;
                eventObj.Name = eventId;
                _pendings.Add(eventObj);
            }
            else
            {
                SafeRemoveEvent(eventId, handler);
            }
        }
    }

    private void SafeRemoveEvent(int eventId, EventHandler handler)
    {
        if (null != _listeners)
        {
            if (_listeners.ContainsKey(eventId))
            {
                List<List<EventEntry>> priorityList = _listeners[eventId];
                int priorityListCount = priorityList.Count;
                for (int priority = 0; priority < priorityListCount; ++priority)
                {
                    List<EventEntry> tempList = priorityList[priority];
                    int count = tempList.Count;
                    // Walks backward so RemoveAt does not shift unvisited items, removes every
                    // matching entry at every priority and returns each one to the pool.
                    for (int i = count - 1; i > -1; --i)
                    {
                        if (tempList[i].Handler == handler)
                        {
                            _pool.SaveObject(tempList[i]);
                            tempList.RemoveAt(i);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 派发（带参数数组）
    /// </summary>
    /// <param name="eventId"></param>
    /// <param name="arg"></param>
    public void DispatchByParam(int eventId, params object[] arg)
    {
        // Wraps the argument array in a pooled EventParam; Dispatch unwraps it, so handlers
        // receive the object[] itself.
        EventParam param = _poolParam.GetObject();
        param.Init(arg);
        Dispatch(eventId, param);
    }

    //派发
    public void Dispatch(int eventId, System.Object args = null)
    {
        // An id with no entry in _listeners is dropped, even mid-dispatch, so nothing is queued
        // for it.
        if (null == _listeners || !_listeners.ContainsKey(eventId))
        {
            return;
        }
        if (_isDispatching)
        {//正在进行派发中时再次Dispatch暂时将事件放入队列，等待派发完成在进行之前等待的派发
            DispatchEntry entry = _poolDispatch.GetObject();
            entry.NotifyName = eventId;
            entry.Args = args;
            _dispatchPendings.Enqueue(entry);
            return;
        }

        _isDispatching = true;
        List<List<EventEntry>> priorityList = _listeners[eventId];
        // Buckets run from the last index down, so HIGH (2) handlers run before NORMAL (1) and LOW
        // (0).
        int priorityListCount = priorityList.Count;
        int count;
        //渠道优先级由大到小的每个优先级的列表
        for (int i = priorityListCount - 1; i > -1; --i)
        {
            List<EventEntry> tempList = priorityList[i];
            count = tempList.Count;
            //每个优先级由大到小的列表
            for (int j = 0; j < count; ++j)
            {
                EventHandler handler = tempList[j].Handler;
                // Each handler is isolated: an exception is logged and the remaining handlers
                // still run.
                try
                {
                    object tempArgs = args;
                    if (args != null)
                    {
                        if (args is EventParam)
                        {
                            tempArgs = (args as EventParam).Arg;
                        }
                    }
                    // Handlers get the id and either args as passed or, for an EventParam, its Arg
                    // array.
                    handler(eventId, tempArgs);
                }
                catch (Exception e)
                {
                    CUility.LogError(e.ToString());
                }
            }
        }
        _isDispatching = false;
        // A Clear requested during the loop runs now and discards the pending changes and queued
        // dispatches along with everything else.
        if (_isClear)
        {//此时可以删除所有了
            Clear();
        }
        else
        {
            //该之前的删除
            count = _pendings.Count;
            // Pending changes apply in the order they were made. Example: an add then a remove of
            // the same handler leaves it absent, since the add joins its bucket first and the
            // remove then deletes it.
            for (int i = 0; i < count; ++i)
            {
                if (_pendings[i].Status == EventEntry.EntryStatus.TOINSERT)
                {
                    _pendings[i].Status = EventEntry.EntryStatus.ACTIVE;
                    priorityList = _listeners[_pendings[i].Name];
                    List<EventEntry> tempList = priorityList[(int)_pendings[i].Priority];
                    tempList.Add(_pendings[i]);
                }
                else if (_pendings[i].Status == EventEntry.EntryStatus.TODELETE)
                {
                    SafeRemoveEvent(_pendings[i].Name, _pendings[i].Handler);
                    // The TODELETE marker itself goes back to the pool once its removal is done.
                    _pool.SaveObject(_pendings[i]);
                }
            }
            _pendings.Clear();
            if (_dispatchPendings.Count > 0)
            {//继续发
                // Only one queued dispatch runs here; that nested Dispatch takes the next one when
                // it completes its handler loop, so the queue drains first in, first out.
                DispatchEntry entry = _dispatchPendings.Dequeue();
                object tempArgs = entry.Args;
                if (entry.Args != null)
                {
                    if (entry.Args is EventParam)
                    {
                        tempArgs = (entry.Args as EventParam).Arg;
                    }
                }
                this.Dispatch(entry.NotifyName, tempArgs);
                // The entry is returned to the pool only after the nested dispatch returns.
                _poolDispatch.SaveObject(entry);//回收
            }
        }
    }

    /// <summary>
    /// 判断是否已添加该事件
    /// 在运行时考虑_pendings两种标志同时添加和删除不该该两个都有效果返回有，添加了一个删除了一个不该该再有效果的返回无
    /// 同时添加效果的返回有，同时删除不该再有效果的返回无
    /// </summary>
    /// <param name="eventId"></param>
    /// <param name="handler"></param>
    /// <returns></returns>
    public bool HasEvent(int eventId, EventHandler handler)
    {
        //首先查找监听队列
        bool hasEvent = false;
        if (null == _listeners || !_listeners.ContainsKey(eventId))
        {
            return hasEvent;
        }
        List<List<EventEntry>> priorityList = _listeners[eventId];
        int priorityListCount = priorityList.Count;
        int count;
        bool isFind = false;
        // Scans only this id's buckets, so a handler registered under another id does not count.
        for (int i = 0; i < priorityListCount; ++i)
        {
            List<EventEntry> tempList = priorityList[i];
            count = tempList.Count;
            for (int j = 0; j < count; ++j)
            {
                if (tempList[j].Handler == handler)
                {
                    isFind = true;
                    break;
                }
            }
            if (isFind)
            {
                break;
            }
        }
        // Outside a dispatch, or with no pending changes, the bucket scan alone decides the
        // answer.
        if (_isDispatching)
        {//正在派发中查找暂时队列,临时队列优先
            if (_pendings.Count > 0)
            {
                hasEvent = isFind;
                count = _pendings.Count;
                int tempState = 0;
                // Replays matching pending changes in order, adding 1 per add and subtracting 1
                // per delete, clamped to -1..1. Example: a registered handler with a pending
                // delete gives -1 and false; an unregistered one with a pending add gives +1 and
                // true; an add then a delete gives 0 and keeps the bucket result.
                for (int i = 0; i < count; ++i)
                {
                    if (_pendings[i].Handler == handler && _pendings[i].Name == eventId)
                    {//存在临时的添加计+1，删除计-1，多次添加为1，多次删除为-1
                        if (_pendings[i].Status == EventEntry.EntryStatus.TOINSERT)
                        {
                            ++tempState;
                            if (tempState > 1)
                            {
                                tempState = 1;
                            }
                        }
                        else if (_pendings[i].Status == EventEntry.EntryStatus.TODELETE)
                        {
                            --tempState;
                            if (tempState < -1)
                            {
                                tempState = -1;
                            }
                        }
                    }
                }
                // Pending changes override the bucket result only when they point the other way.
                if (hasEvent && tempState < 0)
                {
                    hasEvent = false;
                }
                else if (!hasEvent && tempState > 0)
                {
                    hasEvent = true;
                }
            }
            else
            {
                return isFind;
            }
        }
        else
        {
            return isFind;
        }
        return hasEvent;
    }
}
