using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System;
using System.Xml.Serialization;
using System.Linq.Expressions;
using System.Linq;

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
                int _count = item.items.Count;
                for (int j = 0; j < _count; j++)
                {
                    var _item = item.items[j];
                    if (!keys.Contains(_item.key))
                        keys.Add(_item.key);
                }
            }
        }

        //创建脚本
        string _filePath = clsPath + "/Res.cs";
        FileInfo t = new FileInfo(_filePath);
        if (t.Exists)
        {
            File.Delete(_filePath);
        }
        FileStream fs1 = new FileStream(_filePath, FileMode.CreateNew);
        StreamWriter sw = new StreamWriter(fs1);

        sw.WriteLine("public class Res {\n");
        //写字符串
        int _count2 = keys.Count;
        for (int i = 0; i < _count2; i++)
        {
            string key = keys[i];
            sw.WriteLine("\t\tpublic const string " + key + " = \"" + key + "\";\n");
        }

        sw.WriteLine("}");

        //关闭流
        sw.Close();
        fs1.Close();
    }

    private static Dictionary<string, string> mLocalizeMap = new Dictionary<string, string>();
    private static Dictionary<string, string> mDefaultLocalizeMap = new Dictionary<string, string>();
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
                    int _count = item.items.Count;
                    for (int j = 0; j < _count; j++)
                    {
                        var item2 = item.items[j];
                        if (!mLocalizeMap.ContainsKey(item2.key))
                            mLocalizeMap.Add(item2.key, item2.value);
                    }
                }
                else if (DefaultChannel.Equals(item.channel))
                {
                    int _count = item.items.Count;
                    for (int j = 0; j < _count; j++)
                    {
                        var item2 = item.items[j];
                        if (!mDefaultLocalizeMap.ContainsKey(item2.key))
                            mDefaultLocalizeMap.Add(item2.key, item2.value);
                    }
                }
            }
        }
    }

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
