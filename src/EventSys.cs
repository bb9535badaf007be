/*
 * Exposes one shared EventDispatcher through a singleton, turning EEventType values into the
 * dispatcher's integer ids and giving Lua callers a parallel set of methods that take raw integer
 * types.
 */
using System;

public class EventSys : Singleton<EventSys>
{
    private EventDispatcher m_cDispatcher = new EventDispatcher();


    public void AddEvent(EEventType eType, EventHandler handler, EventEntry.EntryPriority priorty = EventEntry.EntryPriority.NORMAL)
    {
        m_cDispatcher.AddEvent((int)eType, handler, priorty);
    }
    public void RemoveEvent(EEventType eType, EventHandler handler)
    {
        m_cDispatcher.RemoveEvent((int)eType, handler);
    }

    public void DispatchByParam(EEventType eType, params object[] arg)
    {
        m_cDispatcher.DispatchByParam((int)eType, arg);
    }

    public void Dispatch(EEventType eType, object args = null)
    {
        m_cDispatcher.Dispatch((int)eType, args);
    }

    public bool HasEvent(EEventType eType, EventHandler handler)
    {
        return m_cDispatcher.HasEvent((int)eType, handler);
    }

    //=================custom==========================
    public void AddLuaEvent(int nType, EventHandler handler, EventEntry.EntryPriority priorty = EventEntry.EntryPriority.NORMAL)
    {
        // Lua types are shifted by 45 before use, so nType 3 registers under id 48; the matching
        // Remove, Dispatch and Has methods apply the same shift, and all of them share the
        // dispatcher used by the EEventType methods.
        m_cDispatcher.AddEvent(45 + nType, handler, priorty);
    }

    public void RemoveLuaEvent(int nType, EventHandler handler)
    {
        m_cDispatcher.RemoveEvent(45 + nType, handler);
    }

    public void DispatchLuaByParam(int nType, params object[] arg)
    {
        m_cDispatcher.DispatchByParam(45 + nType, arg);
    }

    public void DispatchLua(int nType, object args = null)
    {
        m_cDispatcher.Dispatch(45 + nType, args);
    }
    public bool HasLuaEvent(int nType, EventHandler handler)
    {
        return m_cDispatcher.HasEvent(45 + nType, handler);
    }




}
