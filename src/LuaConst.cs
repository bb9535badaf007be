using UnityEngine;

/// <summary>
/// Fields initialize once, in textual order, so osDir must stay above luaResDir, which reads it.
/// </summary>
public static class LuaConst {
    /// <summary>
    /// 定义lua文件目录  
    /// </summary>
    public static string luaDir = Application.dataPath + "/ResourcesEx/Lua";
    /// <summary>
    /// ToLua文件目录
    /// </summary>
    public static string toluaDir = Application.dataPath + "/ResourcesEx/Lua/ToLua/";
    /// <summary>
    /// 区分系统
    /// </summary>
    public static string osDir = "Android";
    /// <summary>
    /// Lua代码AssetBundle存储目录
    /// </summary>
    public static string luaResDir = string.Format("{0}/{1}/Lua", Application.persistentDataPath, osDir);

    /// <summary>
    /// Derived once at startup: persistentDataPath + "/Android/Lua/mobdebug/". Changing luaResDir
    /// later leaves it unchanged.
    /// </summary>
    public static string zbsDir = luaResDir + "/mobdebug/";
    /// <summary>
    /// 是否打开socket连接，用于远程调试
    /// </summary>
    public static bool openLuaSocket = true;
    /// <summary>
    /// 是否打开调试工具，开发发布的正式包时需要关闭此开关
    /// </summary>
    public static bool openLuaDebugger = false;
}
