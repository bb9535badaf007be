-- Example (GAME_LUA_EXAMPLE=Example.StandAloneBattle): a standalone coin battle as the lobby starts
-- it: BattleInfo filled, the battle scene loaded, then the state CoreGaming.
local SceneManager = UnityEngine.SceneManagement.SceneManager
BattleInfo.Clear()
BattleInfo.gameType = EStateType.CoreGaming
BattleInfo.userId = 1
BattleInfo.nickName = 'Me'
BattleInfo.selectHeroSkinId = 1
BattleInfo.sceneId = 1001
BattleInfo.sessionId = 2
BattleInfo.randomSeed = 7
CGameRoot.instance.isStandAlone = true
local function OnLoaded(scene, mode)
    SceneManager.sceneLoaded = SceneManager.sceneLoaded - OnLoaded
    CGameRoot.SwitchToState(EStateType.CoreGaming)
end
SceneManager.sceneLoaded = SceneManager.sceneLoaded + OnLoaded
SceneManager.LoadScene('Scene1')

-- What the battle tells the lobby: deaths, food eaten, and the end with the player's statistics.
EventSys.instance:AddEvent(EEventType.OnUnitDie, function(id, args) print('OnUnitDie') end)
EventSys.instance:AddEvent(EEventType.OnUnitHitItem, function(id, args) print('OnUnitHitItem') end)
EventSys.instance:AddEvent(EEventType.OnBattleEnd, function(id, args)
    local stat = BattleInfo.coreGaming:GetSysComp(EGamingSysCompType.Statistics):GetStatisticsData(BattleInfo.userId)
    print('OnBattleEnd ' .. tostring(args) .. ' kill ' .. stat.kill .. ' die ' .. stat.die .. ' food ' .. stat.foodCount)
end)
