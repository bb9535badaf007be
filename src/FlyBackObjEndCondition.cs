/*
 * Latches true once an OnFlyBackObjEnd event arrives between Begin and End; Begin subscribes and
 * clears the flag, End unsubscribes.
 */
using UnityEngine;

public class FlyBackObjEndCondition : SkillConditionBase {
    
    private bool m_bIsMeet;

    public FlyBackObjEndCondition(SkillPhase cSkillPhase, SkillConditionData cConditionData) : base(cSkillPhase, cConditionData) 
    {
    }

    public override void Begin()
    {
        Singleton<EventSys>.instance.AddEvent(EEventType.OnFlyBackObjEnd, OnFlyBackEnd, EventEntry.EntryPriority.NORMAL);
        m_bIsMeet = false;
    }

    protected override bool Check()
    {
        return m_bIsMeet;
    }

    /// <summary>
    /// The event id and arguments are ignored, so the end of any fly-back object sets the flag.
    /// </summary>
    private void OnFlyBackEnd(int eventId, System.Object args)
    {
        m_bIsMeet = true;
    }

    public override void End()
    {
        Singleton<EventSys>.instance.RemoveEvent(EEventType.OnFlyBackObjEnd, OnFlyBackEnd);
    }
}
