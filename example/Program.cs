using System;
using UnityEngine;

/// <summary>
/// The host's part: builds the scene that the game's scripts expect and runs frames,
/// then does what the game's other scripts do at one game over, and buys one item for gold coins.
/// </summary>
public class Program
{
    public static GameObject[] BuildScene()
    {
        GameObject canvas = new GameObject("Canvas");
        GameObject javaInterface = new GameObject("JavaInterface");
        javaInterface.AddComponent<JavaInterface>();
        GameObject sdkManager = new GameObject("SDKManager");
        sdkManager.AddComponent<SDKManager>();
        GameObject aldeniaManager = new GameObject("AldeniaManager");
        aldeniaManager.AddComponent<AldeniaManager>();
        GameObject rankManager = new GameObject("RankManager");
        rankManager.AddComponent<RankManager>();
        return new GameObject[] { canvas, javaInterface, sdkManager, aldeniaManager, rankManager };
    }

    public static void Main(string[] args)
    {
        int score = args.Length > 0 ? int.Parse(args[0]) : 1200;

        BuildScene();
        Host.Frame();

        // other players on the rank server
        AldeniaRankServer.Submit("u1001", "小明", 3000);
        AldeniaRankServer.Submit("u1002", "小红", 800);

        // game over
        PlayerPrefs.SetInt(G_DataType.G_DATA_SCORE_VALUE.ToString(), score);
        DynamicData.RunDistance = score / 10;
        RankManager rank = RankManager.instance;
        rank.HandlePlayerScoreOnDie(text => Console.WriteLine("死亡: " + text));
        rank.HandlePlayerScoreOnGameOver(score);
        rank.GetGameRank(() =>
        {
            Console.WriteLine("排行榜 剩余" + rank.overTime + " 玩家" + rank.userCount + " 我的排名" + rank.mUserInfo.rank + " 积分" + rank.mUserInfo.score);
            foreach (AldeniaUserInfo user in rank.rankUsersInfo)
            {
                Console.WriteLine(user.rank + ". " + user.nickName + " " + user.score);
            }
        });

        // the coins picked up in the run, then a buy in the shop
        ItemManager.instance.AddItem(ItemID.COIN_GOLD, 150);
        PayConfigItem payItem = new PayConfigItem();
        payItem.priceInCoin = 100;
        PayLogicManager.dealBuy(payItem, 201, 1, PayPos.商店界面, result =>
            Console.WriteLine("金币购买: " + result + " 剩余金币: " + ItemManager.instance.GetItem(ItemID.COIN_GOLD).Count));
        Host.Frame();
    }
}
