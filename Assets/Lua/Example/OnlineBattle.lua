-- Example (GAME_LUA_EXAMPLE=Example.OnlineBattle): an online battle as the lobby starts it. Connects
-- the PVP channel, passes the auth check, starts the heartbeat, fills BattleInfo, loads the battle
-- scene and switches to CoreGaming (or MobaGaming with GAME_BATTLE_STATE=MobaGaming).
-- Settings come from the environment; the server is the loopback stand-in unless told otherwise:
-- GAME_SERVER_IP (127.0.0.1), GAME_SERVER_TCP_PORT (9200), GAME_SERVER_UDP_PORT (9201, used when
-- CGameRoot.mUseUdp is set), GAME_USER_ID (each client its own; random when unset), GAME_RANDOM_SEED
-- (the same on all clients, 7 when unset).
local SceneManager = UnityEngine.SceneManagement.SceneManager

BattleInfo.Clear()
BattleInfo.serverIp = os.getenv("GAME_SERVER_IP") or "127.0.0.1"
BattleInfo.serverTcpPort = tonumber(os.getenv("GAME_SERVER_TCP_PORT") or "9200")
BattleInfo.serverUdpPort = tonumber(os.getenv("GAME_SERVER_UDP_PORT") or "9201")
BattleInfo.useTcp = not CGameRoot.instance.mUseUdp
BattleInfo.userId = tonumber(os.getenv("GAME_USER_ID") or math.random(1000, 999999))
BattleInfo.authCode = 1
BattleInfo.nickName = "Player" .. BattleInfo.userId
BattleInfo.selectHeroSkinId = 1
BattleInfo.sceneId = 1001
BattleInfo.sessionId = 2
BattleInfo.randomSeed = tonumber(os.getenv("GAME_RANDOM_SEED") or "7")
BattleInfo.lastExitFrameIndex = -1
BattleInfo.isStandAlone = false
CGameRoot.instance.isStandAlone = false
BattleInfo.gameType = (os.getenv("GAME_BATTLE_STATE") == "MobaGaming") and EStateType.MobaGaming or EStateType.CoreGaming

local function StartBattle()
    local function OnLoaded(scene, mode)
        SceneManager.sceneLoaded = SceneManager.sceneLoaded - OnLoaded
        CGameRoot.SwitchToState(BattleInfo.gameType)
    end
    SceneManager.sceneLoaded = SceneManager.sceneLoaded + OnLoaded
    SceneManager.LoadScene("Scene1")
end

-- A lost connection is retried by the channel; EReconnect comes when it is back or given up.
EventSys.instance:AddEvent(EEventType.EReconnect, function(id, args)
    print("OnlineBattle: reconnect ended")
end)

local nPort = BattleInfo.useTcp and BattleInfo.serverTcpPort or BattleInfo.serverUdpPort
NetSys.instance:Init()
NetSys.instance:ConnectServer(EChannelType.EPvpChannel, BattleInfo.serverIp, nPort, function(bConnected)
    print("OnlineBattle: connected " .. tostring(bConnected))
    if not bConnected then
        return
    end
    NetSys.instance:CheckCode(EChannelType.EPvpChannel, BattleInfo.userId, BattleInfo.authCode, function(nResult)
        print("OnlineBattle: auth check " .. nResult)
        if nResult ~= 0 then
            return
        end
        NetSys.instance:GetChannel(EChannelType.EPvpChannel):StartHeartBeat(true)
        StartBattle()
    end)
end)
