/*
 * Drives the battle's sound, camera and on-hero effects from game events. Enter reads the audio
 * ids from GameConst, subscribes eight handlers to EventSys, points ChaseCamera at the main hero
 * if one exists, and starts the background track. The handlers start and stop area audio as the
 * main hero crosses battle and revive areas. They also show or hide a lock effect attached to the
 * main hero and spawn a level-up effect on units. Exit stops all audio, destroys the lock effect
 * and removes the same eight handlers with the same delegates, so Enter and Exit must be kept in
 * step when events are added.
 */
using UnityEngine;

public class CoreGamingView : IGamingSysComponent
{
    /// <summary>
    /// Each area has three ids: the area id is started on entry and stopped on leave and on main
    /// hero death, while the join and leave ids are only ever played. All six stay zero until Enter
    /// runs.
    /// </summary>
    private int m_nJoinBattleAreaAudioId;
    private int m_nBattleAreaAudioId;
    private int m_nLeaveBattleAreaAudioId;

    private int m_nJoinReviveAreaAudioId;
    private int m_nReviveAreaAudioId;
    private int m_nLeaveReviveAreaAudioId;

    /// <summary>
    /// Null until the first OnMainHeroUpdate creates it. After that the same object is re-parented
    /// to whichever hero is current, hidden on death and shown on revive, and destroyed only in
    /// Exit.
    /// </summary>
    private GameObject m_cLockEffect = null;

    public CoreGamingView()
    {

    }

    public void Enter()
    {
        // Constants are re-read on every Enter, so a changed config applies the next time this
        // component is entered.
        m_nJoinBattleAreaAudioId = Singleton<GameConst>.instance.GetIntConst("join_battle_area_audio_id");
        m_nBattleAreaAudioId = Singleton<GameConst>.instance.GetIntConst("battle_area_audio_id");
        m_nLeaveBattleAreaAudioId = Singleton<GameConst>.instance.GetIntConst("leave_battle_area_audio_id");

        m_nJoinReviveAreaAudioId = Singleton<GameConst>.instance.GetIntConst("join_revive_area_audio_id");
        m_nReviveAreaAudioId = Singleton<GameConst>.instance.GetIntConst("revive_area_audio_id");
        m_nLeaveReviveAreaAudioId = Singleton<GameConst>.instance.GetIntConst("leave_revive_area_audio_id");

        Singleton<EventSys>.instance.AddEvent(EEventType.OnMainHeroJoinBattleArea, OnMainHeroJoinBattleArea);
        Singleton<EventSys>.instance.AddEvent(EEventType.OnMainHeroLeaveBattleArea, OnMainHeroLeaveBattleArea);

        Singleton<EventSys>.instance.AddEvent(EEventType.OnMainHeroJoinReviveArea, OnMainHeroJoinReviveArea);
        Singleton<EventSys>.instance.AddEvent(EEventType.OnMainHeroLeaveReviveArea, OnMainHeroLeaveReviveArea);

        Singleton<EventSys>.instance.AddEvent(EEventType.OnUnitDie, OnUnitDie);

        Singleton<EventSys>.instance.AddEvent(EEventType.OnUnitRevive, OnUnitRevive);

        Singleton<EventSys>.instance.AddEvent(EEventType.OnMainHeroUpdate, OnMainHeroUpdate);

        Singleton<EventSys>.instance.AddEvent(EEventType.OnUnitLevelIDChange, OnUnitLevelIDChange);

        // With no main hero yet, the camera is left alone; OnMainHeroUpdate sets the follower once
        // a hero arrives.
        if (Singleton<BattleScene>.instance.mainHero != null)
        {
            Singleton<ChaseCamera>.instance.SetFllower(Singleton<BattleScene>.instance.mainHero, 0.0f);
        }

        Singleton<AudioSys>.instance.Play(Singleton<GameConst>.instance.GetIntConst("battle_bg_id"));
    }

    public void EnterFinish()
    {

    }

    public void Update(int deltaTime)
    {

    }

    public void Exit()
    {
        // Area sounds still running at exit get no leave event, so everything is stopped here
        // instead.
        Singleton<AudioSys>.instance.StopAll();

        // Clearing the field after destroying it makes a later Enter create a fresh effect rather
        // than re-parent a destroyed object.
        if (m_cLockEffect != null)
        {
            Singleton<EffectManager>.instance.Destory(m_cLockEffect);
            m_cLockEffect = null;
        }

        Singleton<EventSys>.instance.RemoveEvent(EEventType.OnMainHeroJoinBattleArea, OnMainHeroJoinBattleArea);
        Singleton<EventSys>.instance.RemoveEvent(EEventType.OnMainHeroLeaveBattleArea, OnMainHeroLeaveBattleArea);

        Singleton<EventSys>.instance.RemoveEvent(EEventType.OnMainHeroJoinReviveArea, OnMainHeroJoinReviveArea);
        Singleton<EventSys>.instance.RemoveEvent(EEventType.OnMainHeroLeaveReviveArea, OnMainHeroLeaveReviveArea);

        Singleton<EventSys>.instance.RemoveEvent(EEventType.OnUnitDie, OnUnitDie);

        Singleton<EventSys>.instance.RemoveEvent(EEventType.OnUnitRevive, OnUnitRevive);

        Singleton<EventSys>.instance.RemoveEvent(EEventType.OnMainHeroUpdate, OnMainHeroUpdate);

        Singleton<EventSys>.instance.RemoveEvent(EEventType.OnUnitLevelIDChange, OnUnitLevelIDChange);
    }

    public void ExitFinish()
    {

    }

    /// <summary>
    /// Leaving stops the area sound started by the matching join handler, then plays the one-shot
    /// leave cue.
    /// </summary>
    private void OnMainHeroLeaveReviveArea(int eventId, object args)
    {
        Singleton<AudioSys>.instance.Stop(m_nReviveAreaAudioId);
        Singleton<AudioSys>.instance.Play(m_nLeaveReviveAreaAudioId);
    }
    private void OnMainHeroJoinReviveArea(int eventId, object args)
    {
        Singleton<AudioSys>.instance.Play(m_nReviveAreaAudioId);
        Singleton<AudioSys>.instance.Play(m_nJoinReviveAreaAudioId);
    }
    private void OnMainHeroLeaveBattleArea(int eventId, object args)
    {
        Singleton<AudioSys>.instance.Stop(m_nBattleAreaAudioId);
        Singleton<AudioSys>.instance.Play(m_nLeaveBattleAreaAudioId);
    }
    private void OnMainHeroJoinBattleArea(int eventId, object args)
    {
        Singleton<AudioSys>.instance.Play(m_nBattleAreaAudioId);
        Singleton<AudioSys>.instance.Play(m_nJoinBattleAreaAudioId);
    }

    private void OnUnitRevive(int eventId, object args)
    {
        // args is the revived unit. Only the main hero's revive matters, matched by id, and the
        // effect is shown only if it has already been created.
        Unit unit = (Unit)args;

        if (Singleton<BattleScene>.instance.mainHero != null && unit.id == Singleton<BattleScene>.instance.mainHero.id)
        {
            if (null != m_cLockEffect)
            {
                m_cLockEffect.SetActive(true);
            }
        }
    }

    private void OnUnitDie(int eventId, object args)
    {
        // Here args is a DamageInfo, not a Unit. A null payload is ignored, and the defender is
        // compared to the main hero by id.
        DamageInfo hitInfo = (DamageInfo)args;

        if (hitInfo == null)
        {
            return;
        }

        Unit defence = hitInfo.defence;

        // On the main hero's death the lock effect is hidden and both area sounds are stopped, but
        // only for ids above zero, so an unset id of 0 skips the Stop call.
        if (Singleton<BattleScene>.instance.mainHero != null && defence.id == Singleton<BattleScene>.instance.mainHero.id)
        {
            if (null != m_cLockEffect)
            {
                m_cLockEffect.SetActive(false);
            }

            //Stop main hero battlearea rescource
            if (m_nBattleAreaAudioId > 0)
            {
                Singleton<AudioSys>.instance.Stop(m_nBattleAreaAudioId);
            }
            //Stop main hero revivearea rescource
            if (m_nReviveAreaAudioId > 0)
            {
                Singleton<AudioSys>.instance.Stop(m_nReviveAreaAudioId);
            }
        }
    }

    private void OnMainHeroUpdate(int eventId, object args)
    {
        // A null main hero makes the whole update a no-op. Otherwise the camera is retargeted with
        // 0.0f on every update event.
        Hero hero = Singleton<BattleScene>.instance.mainHero;

        if (hero == null)
        {
            return;
        }

        Singleton<ChaseCamera>.instance.SetFllower(Singleton<BattleScene>.instance.mainHero, 0.0f);

        // The lock effect sits on the hero's "basemiddle" hang point. When an existing effect is
        // re-parented to a possibly different hero, its local position, rotation and scale are
        // reset so it lands exactly on that point.
        Transform transform = hero.unitView.unitHangPoint.GetTransform("basemiddle");

        if (m_cLockEffect == null)
        {
            m_cLockEffect = Singleton<EffectManager>.instance.Create(Singleton<GameConst>.instance.GetStringConst("lock_effect"), false, transform);
        }
        else
        {
            m_cLockEffect.transform.parent = transform;
            m_cLockEffect.transform.localPosition = Vector3.zero;
            m_cLockEffect.transform.localEulerAngles = Vector3.zero;
            m_cLockEffect.transform.localScale = Vector3.one;
        }       
    }

    private void OnUnitLevelIDChange(int eventId, object args)
    {
        // The payload is object[] { unit, fromLevel, toLevel }; the hard casts throw if another
        // layout is sent.
        object[] para = (object[])args;
        Unit unit = (Unit)para[0];
        int from = (int)para[1];
        int to = (int)para[2];

        // The effect plays only on a rise from a positive level: 1→2 plays, 0→1 (first assignment)
        // and 3→2 do not.
        if (from > 0 && to > from)
        {
            string effectpath = Singleton<GameConst>.instance.GetStringConst("hero_level_up_effect");
            // An empty effect path turns the level-up effect off without further lookups.
            if (!string.IsNullOrEmpty(effectpath))
            {
                string hangpoint = Singleton<GameConst>.instance.GetStringConst("hero_level_up_effect_hangpoint");
                Transform parent = unit.unitView.unitHangPoint.GetTransform(hangpoint);
                Singleton<EffectManager>.instance.Create(effectpath, true, parent);
            }
        }
    }
}
