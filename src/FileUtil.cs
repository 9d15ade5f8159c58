/*
 * Saves and loads configuration objects of any XML-serializable type T as files named after the
 * given name plus .xml in the Config folder. XmlSerializer for T handles both directions, so a
 * file written by writeConfigToFile under a name can be read back by loadConfig with the same name
 * and type. The folder and encrypt arguments take no part in either path.
 */
using System;
using System.IO;
using System.Xml.Serialization;

public class FileUtil
{
    /// <summary>
    /// 配置文件夹，在程序集旁
    /// </summary>
    public static string configPath = Path.Combine(AppContext.BaseDirectory, "Config");

    /// <summary>
    /// 写配置为XML文件；游戏的配置都是明文，encrypt只取false
    /// </summary>
    public static void writeConfigToFile<T>(string name, T config, bool encrypt)
    {
        // Creating the folder first lets the first write succeed when Config does not exist yet;
        // it does nothing if the folder is already there.
        Directory.CreateDirectory(configPath);
        using (StreamWriter writer = new StreamWriter(Path.Combine(configPath, name + ".xml")))
        {
            new XmlSerializer(typeof(T)).Serialize(writer, config);
        }
    }

    /// <summary>
    /// 读XML配置；文件不存在时config不变。游戏只读配置文件夹里的明文文件，folder为null，encrypt为false
    /// </summary>
    public static void loadConfig<T>(string name, ref T config, string folder, bool encrypt)
    {
        string path = Path.Combine(configPath, name + ".xml");
        if (!File.Exists(path))
        {
            Log.d("config not found: " + path);
            return;
        }
        using (StreamReader reader = new StreamReader(path))
        {
            // The caller's reference is replaced by a newly built object, so values set on the old
            // object are kept only if the file itself carries them.
            config = (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }
    }
}
