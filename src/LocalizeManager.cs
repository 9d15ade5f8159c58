/*
 * Loads per-channel key/value string tables from the "localize" config and keeps two of them in
 * static maps: the current channel's entries and a fallback channel's entries. GetString answers
 * lookups by falling back from the current channel to the fallback channel to a caller-supplied
 * value. The static constructor fills both maps on first use of the class, taking the current
 * channel from GameDataManager. CreateDefault writes a template config, and CreateResCls turns
 * every distinct key into a named constant in a generated Res class.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System;
using System.Xml.Serialization;
using System.Linq.Expressions;
using System.Linq;

/// <summary>
/// One channel's string table; the channel value decides which map, if any, its items go into.
/// </summary>
[Serializable]
public class Localize
{
    public List<LocalizeItem> items;
    public string channel = "";
}
public class LocalizeItem
{
    public string key = "";
    public string value = "";
}

public class LocalizeManager
{
    /// <summary>
    /// Channel whose entries fill the fallback map, used when the current channel lacks a key or
    /// maps it to an empty value.
    /// </summary>
    private const string DefaultChannel = "9999999";
    public static void CreateDefault()
    {
        List<Localize> lists = new List<Localize>();
        Localize localize = new Localize();
        localize.channel = "0002160";
        localize.items = new List<LocalizeItem>();
        localize.items.Add(new LocalizeItem());
        localize.items.Add(new LocalizeItem());
        lists.Add(localize);

        localize = new Localize();
        localize.channel = "999999";
        localize.items = new List<LocalizeItem>();
        localize.items.Add(new LocalizeItem());
        localize.items.Add(new LocalizeItem());
        lists.Add(localize);

        FileUtil.writeConfigToFile("localize", lists, false);
    }

    /// <summary>
    /// Keys are gathered in first-seen order across every channel, so a key present in only one
    /// channel still gets a constant.
    /// </summary>
    public static void CreateResCls(string clsPath)
    {
        List<Localize> lists = new List<Localize>();
        FileUtil.loadConfig("localize", ref lists, null, false);
        List<string> keys = new List<string>();
        if (lists != null)
        {
            int count = lists.Count;
            for (int i = 0; i < count; i++)
            {
                Localize item = lists[i];
                int itemCount = item.items.Count;
                for (int j = 0; j < itemCount; j++)
                {
                    var localizeItem = item.items[j];
                    if (!keys.Contains(localizeItem.key))
                        keys.Add(localizeItem.key);
                }
            }
        }

        //创建脚本
        string filePath = clsPath + "/Res.cs";
        FileInfo fileInfo = new FileInfo(filePath);
        // CreateNew throws if the file already exists, so the old file is deleted first.
        if (fileInfo.Exists)
        {
            File.Delete(filePath);
        }
        FileStream fileStream = new FileStream(filePath, FileMode.CreateNew);
        StreamWriter sw = new StreamWriter(fileStream);

        sw.WriteLine("public class Res {\n");
        //写字符串
        int keyCount = keys.Count;
        for (int i = 0; i < keyCount; i++)
        {
            string key = keys[i];
            // A key "title" yields the line: public const string title = "title"; so keys must be
            // valid C# identifiers for Res.cs to compile.
            sw.WriteLine("\t\tpublic const string " + key + " = \"" + key + "\";\n");
        }

        sw.WriteLine("}");

        //关闭流
        sw.Close();
        fileStream.Close();
    }

    private static Dictionary<string, string> mLocalizeMap = new Dictionary<string, string>();
    private static Dictionary<string, string> mDefaultLocalizeMap = new Dictionary<string, string>();
    /// <summary>
    /// For each matching group, the first occurrence of a key wins and later duplicates are
    /// skipped. Because the default branch is an else-if, when the current channel equals
    /// DefaultChannel its entries fill only mLocalizeMap and the fallback map stays empty.
    /// </summary>
    static LocalizeManager()
    {
        List<Localize> lists = new List<Localize>();
        FileUtil.loadConfig("localize", ref lists, null, false);
        string channel = GameDataManager.getValstr(G_DataType.CHANNEL, false);
        if (lists != null)
        {
            int count = lists.Count;
            for (int i = 0; i < count; i++)
            {
                Localize item = lists[i];
                if (item.channel.Equals(channel))
                {
                    int itemCount = item.items.Count;
                    for (int j = 0; j < itemCount; j++)
                    {
                        var localizeItem = item.items[j];
                        if (!mLocalizeMap.ContainsKey(localizeItem.key))
                            mLocalizeMap.Add(localizeItem.key, localizeItem.value);
                    }
                }
                else if (DefaultChannel.Equals(item.channel))
                {
                    int itemCount = item.items.Count;
                    for (int j = 0; j < itemCount; j++)
                    {
                        var localizeItem = item.items[j];
                        if (!mDefaultLocalizeMap.ContainsKey(localizeItem.key))
                            mDefaultLocalizeMap.Add(localizeItem.key, localizeItem.value);
                    }
                }
            }
        }
    }

    /// <summary>
    /// An empty string counts as missing at each step: a key mapped to "" in the current channel
    /// and "OK" in the fallback returns "OK", and a key found in neither returns defaultVal.
    /// </summary>
    public static string GetString(string key, string defaultVal)
    {
        string str = "";
        if (mLocalizeMap.ContainsKey(key))
            str = mLocalizeMap[key];

        if (string.IsNullOrEmpty(str) && mDefaultLocalizeMap.ContainsKey(key))
            str = mDefaultLocalizeMap[key];

        if (string.IsNullOrEmpty(str))
            str = defaultVal;


        return str;
    }
}
