using System;
using System.Collections.Generic;
using gy;
using PlayerData;
using UnityEngine;
using Xunit;

public class RankTests : SceneTest
{
    private RankManager rank;

    private List<string> texts = new List<string>();

    private void Start(int savedDay, int savedScore)
    {
        PlayerUtils.Save("highestScoreDay", savedDay);
        PlayerUtils.Save("highestScore", MD5Code.Encode(savedScore.ToString()));
        Host.Frame();
        rank = RankManager.instance;
    }

    private void Die(int score)
    {
        PlayerPrefs.SetInt(G_DataType.G_DATA_SCORE_VALUE.ToString(), score);
        rank.HandlePlayerScoreOnDie(text => texts.Add(text));
    }

    [Fact]
    public void ReadResetsTheBestOnANewDay()
    {
        Start(DateTime.Now.Day % 31 + 1, 700);

        Assert.Equal(0, rank.highestScore);
        Assert.NotEqual("0", PlayerUtils.GetString("highestScore", ""));
    }

    [Fact]
    public void ReadKeepsTheBestOnTheSameDay()
    {
        Start(DateTime.Now.Day, 700);

        Assert.Equal(700, rank.highestScore);
    }

    [Fact]
    public void SaveKeepsANewBestAndTheOthersApart()
    {
        Start(DateTime.Now.Day, 500);

        Assert.True(rank.SaveScore(600));
        Assert.Equal(600, rank.highestScore);
        Assert.False(rank.SaveScore(550));
        Assert.Equal(600, rank.MaxScore);
        Assert.Equal(600, rank.highestScore);

        Assert.True(rank.SaveDistance(80));
        Assert.Equal(80, rank.highestDistance);
        Assert.False(rank.SaveDistance(40));
        Assert.Equal(80, rank.MaxDistance);
    }

    [Fact]
    public void GameOverSubmitsANewBest()
    {
        Start(DateTime.Now.Day, 500);

        rank.HandlePlayerScoreOnGameOver(900);
        rank.HandlePlayerScoreOnGameOver(300);

        AldeniaRankServer.Player me = AldeniaRankServer.Ranked()[0];
        Assert.Equal(AldeniaRankServer.PlayerUid, me.uid);
        Assert.Equal(900, me.score);
    }

    [Fact]
    public void DeathOfflineTellsTheNetworkIsDown()
    {
        Start(DateTime.Now.Day, 0);
        AldeniaManager.instance.aldeniaSDK.IsHaveInternet = false;

        Die(100);

        Assert.Equal(new[] { "[000000]网络不通!\n无法获取您的排行信息！[-]" }, texts);
    }

    [Fact]
    public void DeathWithANewBestTellsTheServiceBeatAnswer()
    {
        Start(DateTime.Now.Day, 0);
        AldeniaRankServer.Submit("u1", "a", 3000);
        AldeniaRankServer.Submit("u2", "b", 500);
        DynamicData.RunDistance = 120;

        Die(1000);

        Assert.Equal("[000000]你已经超过了全国[ff0000]50%[-]的玩家。\n距离第一名还差2000积分。", texts[texts.Count - 1]);
        Assert.Equal(120, rank.highestDistance);
        Assert.Equal(50, PlayerPrefs.GetInt("beat_percent", 0));
    }

    [Fact]
    public void DeathWithoutANewBestTellsTheEstimate()
    {
        Start(DateTime.Now.Day, 5000);
        PlayerPrefs.SetInt("beat_percent", 50);
        PlayerPrefs.SetInt("beat_leaveScore", 1000);

        Die(400);

        Assert.Equal("[000000]恭喜你成功打败全国[ff0000]20.00%的玩家。", texts[texts.Count - 1]);
    }

    [Fact]
    public void RankListWithMyRank()
    {
        Start(DateTime.Now.Day, 0);
        AldeniaRankServer.Submit("u1", "a", 3000);
        AldeniaRankServer.Submit("u2", "b", 500);
        AldeniaRankServer.Submit(AldeniaRankServer.PlayerUid, "我", 1000);
        bool answered = false;

        rank.GetGameRank(() => answered = true);

        Assert.True(answered);
        Assert.Equal("3", rank.userCount);
        Assert.NotEqual("", rank.overTime);
        Assert.Equal(2, rank.mUserInfo.rank);
        Assert.Equal("1000", rank.mUserInfo.score);
        Assert.Equal(new[] { "a", "u1", "u2" }, new[] { rank.rankUsersInfo[0].nickName, rank.rankUsersInfo[0].userId, rank.rankUsersInfo[2].userId });
    }

    [Fact]
    public void RankListWithoutMyRankSubmitsMyBest()
    {
        Start(DateTime.Now.Day, 600);
        AldeniaRankServer.Submit("u1", "a", 3000);

        rank.GetGameRank(() => { });

        Assert.False(rank.mUserInfo.mySelf);
        Assert.Single(rank.rankUsersInfo);
        Assert.Equal(600, AldeniaRankServer.Ranked()[1].score);
    }

    [Fact]
    public void TimeFormat()
    {
        Start(DateTime.Now.Day, 0);

        Assert.Equal("1天1时1分", rank.GetTimeFormatStr(90061));
        Assert.Equal("", rank.GetTimeFormatStr(59));
    }

    [Fact]
    public void BeatAnswerForFirstPlaceAndUnreadable()
    {
        Start(DateTime.Now.Day, 0);
        rank.HandlePlayerScoreOnDie(text => texts.Add(text));
        texts.Clear();

        rank.onGotBeatOver("100%_0");
        rank.onGotBeatOver("abc");

        Assert.Equal(new[] { "[000000]恭喜你成功打败全国[ff0000]所有玩家[-]。\n成为第一名！" }, texts);
    }
}
