using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

public class LocalizeTests
{
    public LocalizeTests()
    {
        // the channel is read once, when the texts load
        PlayerPrefs.SetString(G_DataType.CHANNEL.ToString(), "0002160");
        RuntimeHelpers.RunClassConstructor(typeof(LocalizeManager).TypeHandle);
    }

    [Fact]
    public void GetStringOfTheChannelElseTheDefaultChannelElseTheDefault()
    {
        Assert.Equal("全国排行榜", LocalizeManager.GetString("rank_title", "-"));
        Assert.Equal("网络不通!", LocalizeManager.GetString("no_network", "-"));
        Assert.Equal("-", LocalizeManager.GetString("unknown", "-"));
    }

    [Fact]
    public void CreateDefaultWritesTheTemplate()
    {
        string shipped = FileUtil.configPath;
        FileUtil.configPath = Directory.CreateTempSubdirectory().FullName;
        try
        {
            LocalizeManager.CreateDefault();

            List<Localize> lists = null;
            FileUtil.loadConfig("localize", ref lists, null, false);
            Assert.Equal(new[] { "0002160", "999999" }, lists.ConvertAll(l => l.channel));
            Assert.Equal(2, lists[1].items.Count);
        }
        finally
        {
            FileUtil.configPath = shipped;
        }
    }

    [Fact]
    public void CreateResClsWritesAConstantAKey()
    {
        string folder = Directory.CreateTempSubdirectory().FullName;

        LocalizeManager.CreateResCls(folder);

        string res = File.ReadAllText(Path.Combine(folder, "Res.cs"));
        Assert.Equal(1, res.Split("public const string rank_title = \"rank_title\";").Length - 1);
        Assert.Contains("public const string no_network = \"no_network\";", res);
    }
}
