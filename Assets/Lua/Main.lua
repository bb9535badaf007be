-- Entry points called from C#: Main.Init once after start-up (GameUpdateSys), Main.Update(dt) each
-- frame (LuaManager.Update).
Main = {}

local m_nFrame = 0

function Main.Init()
    print("Main.Init")
    -- GAME_LUA_EXAMPLE names an example module to run at start-up, e.g. Example.OnlineBattle.
    local strExample = os.getenv("GAME_LUA_EXAMPLE")
    if strExample ~= nil and strExample ~= "" then
        require(strExample)
    end
end

function Main.Update(dt)
    m_nFrame = m_nFrame + 1
    if m_nFrame == 1 or m_nFrame % 300 == 0 then
        print("Main.Update frame " .. m_nFrame .. " dt " .. dt)
    end
end
