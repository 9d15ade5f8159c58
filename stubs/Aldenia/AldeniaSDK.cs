// Stand-in for the Aldenia rank service's SDK: answers from the in-memory AldeniaRankServer,
// getBeatRat through the RankManager GameObject's SendMessage, as the Android side would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using UnityEngine;

public class AldeniaSDK
{
    /// <summary>
    /// True unless a test says otherwise.
    /// </summary>
    public bool IsHaveInternet = true;

    /// <summary>
    /// Answers "P%_L": P the whole per cent of the other players whose best is lower, L the points still to first place.
    /// </summary>
    public void getBeatRat(int score)
    {
        List<AldeniaRankServer.Player> others = AldeniaRankServer.Ranked().FindAll(p => p.uid != AldeniaRankServer.PlayerUid);
        int percent = others.Count == 0 ? 100 : others.Count(p => p.score < score) * 100 / others.Count;
        int leave = others.Count == 0 ? 0 : Math.Max(0, others[0].score - score);
        GameObject.Find("RankManager").SendMessage("onGotBeatOver", percent + "%_" + leave, SendMessageOptions.DontRequireReceiver);
    }

    public void getGameRank(Action<string> callback)
    {
        List<AldeniaRankServer.Player> ranked = AldeniaRankServer.Ranked();
        Dictionary<string, object> myrank = null;
        List<object> rank = new List<object>();
        for (int i = 0; i < ranked.Count; i++)
        {
            AldeniaRankServer.Player p = ranked[i];
            if (p.uid == AldeniaRankServer.PlayerUid)
                myrank = new Dictionary<string, object> { { "score", p.score }, { "rank", i + 1 } };
            if (i < RankManager.MaxRank)
                rank.Add(new Dictionary<string, object> { { "uid", p.uid }, { "nickname", p.nickname }, { "score", p.score }, { "rank", i + 1 } });
        }

        Dictionary<string, object> data = new Dictionary<string, object>
        {
            { "time", SecondsLeftInWeek() }, { "count", ranked.Count }, { "images", "" }, { "myrank", myrank }, { "rank", rank }
        };
        callback(JsonSerializer.Serialize(new Dictionary<string, object> { { "status", 1 }, { "data", data } }));
    }

    private static int SecondsLeftInWeek()
    {
        DateTime now = DateTime.Now;
        int days = ((int)DayOfWeek.Monday - (int)now.DayOfWeek + 7) % 7;
        DateTime end = now.Date.AddDays(days == 0 ? 7 : days);
        return (int)(end - now).TotalSeconds;
    }
}
