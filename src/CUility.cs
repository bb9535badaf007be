/*
 * Thin helpers over Unity logging, a separator-list parser for ints, an MD5 hex digest, and
 * XmlSerializer reads and writes to files or byte buffers. Each XML call builds a new
 * XmlSerializer for the type it is given.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Logging, parsing, MD5 and the XML (de)serialisers used for GameConfig, the MD5 lists, the
/// tables and SkillData.
/// </summary>
public static class CUility
{
    public static void Log(string msg)
    {
        Debug.Log(msg);
    }

    public static void LogError(string msg)
    {
        Debug.LogError(msg);
    }

    // 带颜色的日志，例如 htmlColor = "#ff0000"
    public static void LogColor(string msg, string htmlColor)
    {
        // The color tag is Unity rich text, so the console shows the message in that colour.
        Debug.Log("<color=" + htmlColor + ">" + msg + "</color>");
    }

    /// <summary>
    /// "1,2,3" with ',' gives {1,2,3}; empty parts are skipped, so "" gives an empty array.
    /// </summary>
    public static int[] ParseArrayToInt(string str, params char[] separators)
    {
        if (string.IsNullOrEmpty(str))
        {
            return new int[0];
        }
        string[] arrStr = str.Split(separators, StringSplitOptions.RemoveEmptyEntries);
        int[] arrRet = new int[arrStr.Length];
        for (int i = 0; i < arrStr.Length; i++)
        {
            // Trim allows input such as " 1, 2". int.Parse throws FormatException on a part like
            // "a" and OverflowException beyond the int range.
            arrRet[i] = int.Parse(arrStr[i].Trim());
        }
        return arrRet;
    }

    public static string MD5String(string str)
    {
        using (MD5 md5 = MD5.Create())
        {
            // Hashes the UTF-8 bytes. Each of the 16 hash bytes becomes two lower-case hex digits,
            // 32 characters in all.
            byte[] arrHash = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < arrHash.Length; i++)
            {
                sb.Append(arrHash[i].ToString("x2"));
            }
            return sb.ToString();
        }
    }

    public static void SerializerObject(string filePath, object obj)
    {
        string strDirectory = Path.GetDirectoryName(filePath);
        // GetDirectoryName is empty for a bare file name, and in that case no directory is
        // created.
        if (!string.IsNullOrEmpty(strDirectory) && !Directory.Exists(strDirectory))
        {
            Directory.CreateDirectory(strDirectory);
        }
        // FileMode.Create truncates an existing file, so the new XML fully replaces the old
        // content.
        using (FileStream fs = File.Open(filePath, FileMode.Create, FileAccess.Write))
        {
            // Uses the runtime type of obj, so a derived object is written with its own members.
            XmlSerializer cSerializer = new XmlSerializer(obj.GetType());
            cSerializer.Serialize(fs, obj);
        }
    }

    public static object DeSerializerObject(string filePath, Type type)
    {
        using (FileStream fs = File.OpenRead(filePath))
        {
            XmlSerializer cSerializer = new XmlSerializer(type);
            return cSerializer.Deserialize(fs);
        }
    }

    public static object DeSerializerObjectFromBuff(byte[] buff, Type type)
    {
        return DeSerializerObjectFromBuff(buff, type, null);
    }

    public static object DeSerializerObjectFromBuff(byte[] buff, Type type, Type[] extraTypes)
    {
        using (MemoryStream ms = new MemoryStream(buff))
        {
            // extraTypes lets the serializer read elements of types it cannot reach from type
            // alone.
            XmlSerializer cSerializer = extraTypes == null ? new XmlSerializer(type) : new XmlSerializer(type, extraTypes);
            return cSerializer.Deserialize(ms);
        }
    }
}
