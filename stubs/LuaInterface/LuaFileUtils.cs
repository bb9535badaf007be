// Stand-in for ToLua's LuaFileUtils: finds Lua source for DoFile and require. In zip mode (beZip) it
// reads from the registered asset bundles: "A.lua" from bundle "lua", "dir/B.lua" from "lua_dir".
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace LuaInterface
{
    public class LuaFileUtils
    {
        static LuaFileUtils s_cInstance;
        public bool beZip = false;
        readonly Dictionary<string, AssetBundle> m_dicZipMap = new Dictionary<string, AssetBundle>();

        public static LuaFileUtils Instance
        {
            get
            {
                if (s_cInstance == null)
                {
                    s_cInstance = new LuaFileUtils();
                }
                return s_cInstance;
            }
            protected set { s_cInstance = value; }
        }

        /// <summary>name is the bundle's name; an extension (".unity3d") is left out.</summary>
        public void AddSearchBundle(string name, AssetBundle bundle)
        {
            int pos = name.IndexOf('.');
            m_dicZipMap[pos >= 0 ? name.Substring(0, pos) : name] = bundle;
        }

        public virtual byte[] ReadFile(string fileName)
        {
            if (!fileName.EndsWith(".lua"))
            {
                fileName += ".lua";
            }
            if (!beZip)
            {
                return File.Exists(fileName) ? File.ReadAllBytes(fileName) : null;
            }
            string zipName = "lua";
            int pos = fileName.LastIndexOf('/');
            if (pos > 0)
            {
                zipName += "_" + fileName.Substring(0, pos).ToLower().Replace('/', '_');
                fileName = fileName.Substring(pos + 1);
            }
            AssetBundle bundle;
            if (!m_dicZipMap.TryGetValue(zipName, out bundle))
            {
                return null;
            }
            TextAsset text = bundle.LoadAsset<TextAsset>(fileName);
            return text == null ? null : text.bytes;
        }
    }
}
