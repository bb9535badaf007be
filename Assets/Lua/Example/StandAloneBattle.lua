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
