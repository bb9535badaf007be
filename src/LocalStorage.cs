/*
 * Loads every item element of the XML file into a dictionary once, on construction. Reads are
 * served from that dictionary alone. Each setter or delete rewrites the whole file through Save.
 * Numbers are stored as invariant-culture text, so a file written under one locale reads back the
 * same under another.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Linq;
using UnityEngine;

/// <summary>
/// Key/value settings kept in persistentDataPath/LocalStorage.xml; each change is written at once
/// so values survive a restart.
/// </summary>
public class LocalStorage : Singleton<LocalStorage>
{
    private Dictionary<string, string> m_dicData = new Dictionary<string, string>();
    private string m_strPath;

    public LocalStorage()
    {
        m_strPath = Application.persistentDataPath + "/LocalStorage.xml";
        if (File.Exists(m_strPath))
        {
            foreach (XElement cItem in XElement.Load(m_strPath).Elements("item"))
            {
                // If a key appears twice in the file, the later item wins.
                m_dicData[(string)cItem.Attribute("key")] = cItem.Value;
            }
        }
    }

    public string GetString(string key, string def = "")
    {
        string value;
        return m_dicData.TryGetValue(key, out value) ? value : def;
    }

    public void SetString(string key, string value)
    {
        m_dicData[key] = value;
        Save();
    }

    public int GetInt(string key, int def = 0)
    {
        string value;
        int ret;
        // Returns def when the key is missing or its text is not an integer, e.g. "1.5" or "abc".
        return m_dicData.TryGetValue(key, out value) && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out ret) ? ret : def;
    }

    public void SetInt(string key, int value)
    {
        SetString(key, value.ToString(CultureInfo.InvariantCulture));
    }

    public float GetFloat(string key, float def = 0.0f)
    {
        string value;
        float ret;
        return m_dicData.TryGetValue(key, out value) && float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out ret) ? ret : def;
    }

    public void SetFloat(string key, float value)
    {
        // The "R" format round-trips the float, so GetFloat reads back the exact value.
        SetString(key, value.ToString("R", CultureInfo.InvariantCulture));
    }

    public bool HasKey(string key)
    {
        return m_dicData.ContainsKey(key);
    }

    public void DeleteKey(string key)
    {
        // The file is rewritten only when a key was actually removed.
        if (m_dicData.Remove(key))
        {
            Save();
        }
    }

    public void DeleteAllLocalData()
    {
        m_dicData.Clear();
        Save();
    }

    public void Save()
    {
        XElement cRoot = new XElement("LocalStorage");
        foreach (KeyValuePair<string, string> kvp in m_dicData)
        {
            cRoot.Add(new XElement("item", new XAttribute("key", kvp.Key), kvp.Value));
        }
        // Creates the folder if it is missing, then replaces the whole file with the current
        // dictionary.
        Directory.CreateDirectory(Path.GetDirectoryName(m_strPath));
        cRoot.Save(m_strPath);
    }
}
