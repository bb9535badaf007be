/*
 * Must run once on a LuaState before Lua uses any bound type. BeginModule and EndModule calls nest
 * like brackets: null opens the global module, and each name opens a sub-table of the module open
 * at that moment. Register calls run in alphabetical order, which is why a base class can come
 * after its derived class.
 */
using LuaInterface;

/// <summary>
/// Binds every wrap in the build to Lua: all bound types sit in the global module, SceneManager
/// under UnityEngine.SceneManagement. A base class may be registered after its derived class.
/// </summary>
public static class LuaBinder
{
    public static void Bind(LuaState L)
    {
        // Opens the global table. Every Register call until the next BeginModule puts its type
        // directly in it.
        L.BeginModule(null);
        AudioSysWrap.Register(L);
        BaseGamingStatisticsWrap.Register(L);
        BaseStatisticsDataWrap.Register(L);
        BattleCampWrap.Register(L);
        BattleInfoWrap.Register(L);
        BattleTeamWrap.Register(L);
        CGStatisticsDataWrap.Register(L);
        CGameObjectPoolWrap.Register(L);
        CGameRootWrap.Register(L);
        CGameSystemWrap.Register(L);
        CResourceSysWrap.Register(L);
        ChangedContainerWrap.Register(L);
        CoreGamingRankWrap.Register(L);
        DynamicNumberWrap.Register(L);
        EBuffActionTypeWrap.Register(L);
        ECampWrap.Register(L);
        ECastTypeWrap.Register(L);
        EChannelTypeWrap.Register(L);
        EConsumeTypeWrap.Register(L);
        EEventTypeWrap.Register(L);
        EGamingSysCompTypeWrap.Register(L);
        EResTypeWrap.Register(L);
        EStateTypeWrap.Register(L);
        EUnitTypeWrap.Register(L);
        EffectManagerWrap.Register(L);
        EventButtonListererWrap.Register(L);
        EventDispatcherWrap.Register(L);
        EventSysWrap.Register(L);
        EventTriggerListenerWrap.Register(L);
        GamingSysBaseWrap.Register(L);
        HeroWrap.Register(L);
        ItemWrap.Register(L);
        JoystickWrap.Register(L);
        LocalStorageWrap.Register(L);
        NetChannelWrap.Register(L);
        NetSysWrap.Register(L);
        PvpLoginInfoWrap.Register(L);
        // The Singleton_ wraps bind the generic Singleton base of each system under their own
        // names, alongside the wraps of the systems themselves.
        Singleton_AudioSysWrap.Register(L);
        Singleton_CGameObjectPoolWrap.Register(L);
        Singleton_CResourceSysWrap.Register(L);
        Singleton_EffectManagerWrap.Register(L);
        Singleton_EventSysWrap.Register(L);
        Singleton_FrameSyncSysWrap.Register(L);
        Singleton_LocalStorageWrap.Register(L);
        Singleton_NetSysWrap.Register(L);
        Singleton_SkillDataMgrWrap.Register(L);
        Singleton_SkillIndicatorWrap.Register(L);
        Singleton_ViewSysWrap.Register(L);
        SkillDataMgrWrap.Register(L);
        SkillDataWrap.Register(L);
        UIViewUtilWrap.Register(L);
        UnitAttackWrap.Register(L);
        UnitAttrTypeWrap.Register(L);
        UnitAttrWrap.Register(L);
        ViewParamWrap.Register(L);
        ViewSysWrap.Register(L);
        // These two nested modules make SceneManager reachable as
        // UnityEngine.SceneManagement.SceneManager.
        L.BeginModule("UnityEngine");
        L.BeginModule("SceneManagement");
        UnityEngine_SceneManagement_SceneManagerWrap.Register(L);
        L.EndModule();
        L.EndModule();
        // The three EndModule calls close SceneManagement, then UnityEngine, then the global
        // module. Every BeginModule needs a matching EndModule.
        L.EndModule();
    }
}
