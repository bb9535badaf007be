-- Run first by LuaManager.Init (DoFile); loads the scripts the C# side calls.
print("Config.lua")
require "Main"
require "NameMgr"
