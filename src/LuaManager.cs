/*
 * Owns one Lua state. Init loads every asset bundle in the lua cache folder as a search bundle,
 * binds C# types, opens the pb, struct and lpeg libraries, runs Config.lua and caches Main.Update,
 * which Update calls every frame with deltaTime. It also compiles formula text on demand into
 * named Lua functions that take caster and defender attributes. Init must run before any other
 * member is used.
 */
using LuaInterface;
using System.IO;
using UnityEngine;

public class LuaManager : Singleton<LuaManager> {
    /// <summary>
    /// With name F_3Atk, args (a,b) and body a.x*2, this yields a function F_3Atk(a,b) that returns
    /// a.x*2.
    /// </summary>
    public const string FuncFmt = "function {0}{1} \r\n    return {2}\r\nend";
    private LuaState m_cLua;
    private LuaFunction m_cUpdateFunction;

    public LuaManager() {
    }

    public LuaState lua {
        get { return m_cLua; }
    }

    public void Init() {
        m_cLua = new LuaState();
        LuaFileUtils.Instance.beZip = true;

        string cache_root = CResourceSys.GetCacheRoot() + "lua";
        string[] files = Directory.GetFiles(cache_root);
        for (int i = 0; i != files.Length; ++i) {
            AssetBundle bundle = AssetBundle.LoadFromFile(files[i]);
            if (null != bundle) {
                string name = bundle.name;
                // Removing the lua/ prefix registers each bundle under its name inside that
                // folder.
                name = name.Replace("lua/", string.Empty);
                LuaFileUtils.Instance.AddSearchBundle(name, bundle);
            }
        }

        LuaBinder.Bind(m_cLua);
        DelegateFactory.Init();
        OpenLibs();

        m_cLua.Start();
        m_cLua.DoFile("Config.lua");
        // Update skips the call while this lookup returns null.
        m_cUpdateFunction = GetFunction("Main.Update");
    }

    public LuaFunction GetFunction(string funName) {
        return m_cLua.GetFunction(funName, false);
    }

    public LuaTable GetTable(string strName) {
        return m_cLua.GetTable(strName, true);
    }

    public void Update() {
        if (null != m_cUpdateFunction) {
            m_cUpdateFunction.Call<float>(Time.deltaTime);
        }
    }

    public string GetFomulaName(int nId, string strFuncName) {
        // Id 12 with Atk gives F_12Atk.
        return "F_" + nId + strFuncName;
    }

    public int CallFomula(string strFormulaName, string strFomulaText, UnitAttr cCasterAttr, UnitAttr cDefenderAttr = null) {
        // Empty formula text returns 0 without touching Lua.
        if (string.IsNullOrEmpty(strFomulaText)) {
            return 0;
        }

        // A formula is compiled only the first time; later calls with the same name reuse the
        // existing global, even if the text differs.
        LuaFunction func = GetFunction(strFormulaName);
        if (null == func) {
            string fomula = string.Format(FuncFmt, strFormulaName, "(a,b)", strFomulaText);
            m_cLua.DoString(fomula, "LuaState.cs");
            func = GetFunction(strFormulaName);
        }

        // The defender may be null, and the Lua side receives it as b.
        return func.Invoke<UnitAttr, UnitAttr, int>(cCasterAttr, cDefenderAttr);
    }

    private void OpenLibs() {
        m_cLua.OpenLibs(LuaDLL.luaopen_pb);
        m_cLua.OpenLibs(LuaDLL.luaopen_struct);
        m_cLua.OpenLibs(LuaDLL.luaopen_lpeg);
    }
}
