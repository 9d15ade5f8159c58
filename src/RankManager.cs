/*
 * Tracks the player's best score and distance for the current day and for all time in PlayerUtils
 * storage, builds a status message after a run, and loads leaderboard data from the Aldenia SDK.
 * Read, called from Start, clears the daily records when the stored day-of-month differs from
 * today's. SaveScore and SaveDistance compare against the stored daily values and also raise
 * MaxScore and MaxDistance. HandlePlayerScoreOnDie keeps its callback in handleScoreCallback, so
 * that onGotBeatOver can later deliver its parsed message to the same caller. GetGameRank likewise
 * stores a callback that onGotRankInfo invokes after filling the rank fields.
 */
using gy;
using PlayerData;
using System;
using System.Collections.Generic;
using UnityEngine;

public class RankManager : MonoBehaviour
{
    public static int MaxRank = 10;

    public static RankManager instance;
    public AldeniaManager aldeniaManger;
    public string overTime;
    public string userCount;
    public string imageUrl;
    public AldeniaUserInfo mUserInfo;
    public AldeniaUserInfo[] rankUsersInfo;

    /// <summary>
    /// Kept between HandlePlayerScoreOnDie and onGotBeatOver, so a later reply reaches the caller
    /// of the most recent HandlePlayerScoreOnDie.
    /// </summary>
    private OnHandlePlayerScoreOnDieCallback handleScoreCallback;
    private string detail;
    /// <summary>
    /// Daily bests, loaded by Read and raised by SaveScore and SaveDistance.
    /// </summary>
    public int highestScore = 0;
    public int highestDistance = 0;

    private OnServiceCallback getGameRankCallback;

    private void Awake()
    {
        instance = this;
    }

    private void Start()
    {
        // Keeps this object across scene loads, so the static instance stays valid.
        DontDestroyOnLoad(gameObject);

        // Start runs after every Awake in the scene, so a singleton assigned in another object's
        // Awake is already set here.
        aldeniaManger = AldeniaManager.instance;

        Read();
    }

    private void Read()
    {
        // Only the day-of-month is compared. A value stored on the 5th is reset on the 6th, and -1
        // forces a reset on first launch.
        if (PlayerUtils.GetInt("highestScoreDay", -1) != System.DateTime.Now.Day)
        {
            PlayerUtils.Save("highestScoreDay", System.DateTime.Now.Day);

            PlayerUtils.Save("highestScore", MD5Code.Encode("0"));
            PlayerUtils.Save("highestDistance", MD5Code.Encode("0"));
        }

        // Values are stored as strings passed through MD5Code.Encode and are decoded back before
        // int.Parse. The default is the encoded "0", so a missing key reads as 0.
        highestScore = int.Parse(MD5Code.Decode(PlayerUtils.GetString("highestScore", MD5Code.Encode("0"))));
        highestDistance = int.Parse(MD5Code.Decode(PlayerUtils.GetString("highestDistance", MD5Code.Encode("0"))));
    }

    public bool SaveScore(int score)
    {
        // Compares against the persisted value rather than the highestScore field.
        int curHighestScore = int.Parse(MD5Code.Decode(PlayerUtils.GetString("highestScore", MD5Code.Encode("0"))));
        Log.d("SaveScore: highestScore:" + curHighestScore + " new Score:" + score);
        // The all-time best lives under separate "_keep" keys that Read never clears.
        if (score > MaxScore) MaxScore = score;
        if (score > curHighestScore)
        {
            Log.d("New Record: " + score);

            // Rewrites today's day with the record, so the next Read keeps it.
            PlayerUtils.Save("highestScoreDay", System.DateTime.Now.Day);
            PlayerUtils.Save("highestScore", MD5Code.Encode(score.ToString()));

            highestScore = score;

            return true;
        }

        return false;
    }

    /// <summary>
    /// Stored as a float, so int scores are widened on save.
    /// </summary>
    public float MaxScore
    {
        get { return PlayerUtils.GetFloat("highestScore_keep", 0); }
        set { PlayerUtils.Save("highestScore_keep", value); }
    }

    public float MaxDistance
    {
        get { return PlayerUtils.GetFloat("highestDistance_keep", 0); }
        set { PlayerUtils.Save("highestDistance_keep", value); }
    }

    public bool SaveDistance(int dis)
    {
        int curHighestDistance = int.Parse(MD5Code.Decode(PlayerUtils.GetString("highestDistance", MD5Code.Encode("0"))));

        Log.d("SaveDistance: highestDistance:" + curHighestDistance + " new Distance:" + dis);
        // Same pattern as SaveScore, but highestScoreDay is not rewritten here.
        if (dis > MaxDistance) MaxDistance = dis;
        if (dis > curHighestDistance)
        {
            Log.d("New Record: " + dis);

            PlayerUtils.Save("highestDistance", MD5Code.Encode(dis.ToString()));

            highestDistance = dis;

            return true;
        }

        return false;
    }

    public void HandlePlayerScoreOnGameOver(int score)
    {
        // Uses <=, so a score equal to today's best is also saved and submitted again.
        if (highestScore <= score)
        {
            Log.d("uploadScore:highestScore:" + highestScore + " score:" + score);
            SaveScore(score);
            SDKManager.instance.sdkInstance.SubmitScore(score);
        }
    }

    public void HandlePlayerScoreOnDie(OnHandlePlayerScoreOnDieCallback callBack = null)
    {
        try
        {
            handleScoreCallback = callBack;

            // With no connection, only the offline message is sent and nothing is saved.
            if (!aldeniaManger.aldeniaSDK.IsHaveInternet)
            {
                detail = "[000000]网络不通!\n无法获取您的排行信息！[-]";
                if (handleScoreCallback != null)
                {
                    handleScoreCallback(detail);
                }
                return;
            }

            detail = "[000000]网络连接中...[-]";
            if (handleScoreCallback != null) handleScoreCallback(detail);

            int curScore = GameDataManager.getVali(G_DataType.G_DATA_SCORE_VALUE, false);
            int curDis = 0;
            // Prefers DynamicData.RunDistance when positive and otherwise falls back to the stored
            // distance value.
            if (DynamicData.RunDistance > 0)
            {
                curDis = (int)DynamicData.RunDistance;
            }
            else
            {
                curDis = (int)GameDataManager.getValf(G_DataType.G_DATA_DISTANCE, false);
            }
            // The distance result is ignored. Only the score decides which message path runs.
            SaveDistance(curDis);

            // A new daily record asks the SDK via getBeatRat, and the message then arrives through
            // onGotBeatOver. Otherwise a local estimate from getBeatInfo is sent at once.
            if (SaveScore(curScore))
            {
                AldeniaManager.instance.aldeniaSDK.getBeatRat(curScore);
            }
            else
            {
                detail = "[000000]恭喜你成功打败全国[ff0000]" + string.Format("{0:f2}", getBeatInfo(curScore)) + "%的玩家。";
                if (handleScoreCallback != null) handleScoreCallback(detail);
            }
        }
        catch (Exception)
        {
        }
    }

    public float getBeatInfo(int score)
    {
        float[] beatInfo = new float[2];
        // When no reply has been cached by setBeatInfo, random defaults are used: 30–94 percent
        // and 20000–39999 points.
        beatInfo[0] = PlayerPrefs.GetInt("beat_percent",UnityEngine.Random.Range(30, 95));
        beatInfo[1] = PlayerPrefs.GetInt("beat_leaveScore",UnityEngine.Random.Range(20000, 40000));
        // Points per percent. For example, a percent of 50 and a leaveScore of 30000 give an avg
        // of 600, and a score of 12000 then yields 20. The result is clamped to the range 1–100.
        float avg = beatInfo[1] / beatInfo[0];
        return Mathf.Min(100, Mathf.Max(1, score / avg));
    }

    public void onGotBeatOver(string info)
    {
        Log.d("onGotBeatOver.");
        if (info != null && info.Length > 0)
        {
            try
            {
                // Expects text such as "85%_1200": a percent, then the points still needed for
                // first place.
                string[] beatInfoStr = info.Split('_');
                if (beatInfoStr.Length > 0)
                {
                    // A remaining gap of zero or less selects the first-place message.
                    if (int.Parse(beatInfoStr[1]) <= 0)
                    {
                        detail = "[000000]恭喜你成功打败全国[ff0000]所有玩家[-]。\n成为第一名！";
                    }
                    else
                    {
                        detail = "[000000]你已经超过了全国[ff0000]" + beatInfoStr[0] + "[-]的玩家。\n距离第一名还差" + (beatInfoStr[1]) + "积分。";
                    }
                    // The "%" is stripped before caching, so getBeatInfo can reuse the numbers.
                    setBeatInfo(int.Parse(beatInfoStr[0].Replace("%", "")), int.Parse(beatInfoStr[1]));
                    Log.d("handleScoreCallback:" + handleScoreCallback);
                    if (handleScoreCallback != null) handleScoreCallback(detail);
                }
            }
            catch (Exception)
            {
            }
        }
    }

    private void setBeatInfo(int percent, int leaveScore)
    {
        PlayerPrefs.SetInt("beat_percent", percent);
        PlayerPrefs.SetInt("beat_leaveScore", leaveScore);
    }

    public void GetGameRank(OnServiceCallback callBack)
    {
        // Resets the results before the request, so the callback sees only this reply's data.
        mUserInfo = new AldeniaUserInfo();
        rankUsersInfo = null;
        getGameRankCallback = callBack;
        aldeniaManger.aldeniaSDK.getGameRank(onGotRankInfo);
    }

    public void onGotRankInfo(string data)
    {
        Log.d("onGotRankInfo----------------->");
        // An empty reply returns without invoking getGameRankCallback.
        if (data.Length == 0)
            return;

        var json = MiniJSON.Json.Deserialize(data) as Dictionary<string, object>;
        // Only status "1" fills the fields, but the callback below runs for any non-empty reply.
        if (json["status"].ToString() == "1")
        {
            json = json["data"] as Dictionary<string, object>;
            overTime = json["time"] + "";
            Debug.Log("Over Time Seconds:" + overTime);
            int seconds = 0;
            // "time" is a number of seconds. Anything unparsable leaves overTime empty.
            if (int.TryParse(overTime, out seconds))
            {
                overTime = GetTimeFormatStr(seconds);
            }
            else
            {
                overTime = "";
            }
            Debug.Log("Over Time :" + overTime);
            try
            {
                userCount = json["count"] + "";
                Debug.Log("User Count:" + userCount);
            }
            catch
            {
                // Used when reading "count" throws.
                userCount = "100000+";
                Debug.Log("count get error.");
            }
            imageUrl = json["images"].ToString();
            Debug.Log("imageUrl :" + imageUrl);
            var myInfo = json["myrank"] as Dictionary<string, object>;
            var allRanks = json["rank"] as List<object>;
            // Without a "myrank" entry, the stored daily best is submitted again.
            if (myInfo != null)
            {
                mUserInfo.mySelf = true;
                mUserInfo.nickName = "我";
                mUserInfo.score = myInfo["score"] + "";
                mUserInfo.rank = int.Parse(myInfo["rank"] + "");
            }
            else
            {
                SDKManager.instance.sdkInstance.SubmitScore(highestScore);
            }

            if (allRanks.Count > 0)
            {
                rankUsersInfo = new AldeniaUserInfo[allRanks.Count];
                // If one entry fails to parse, the loop stops and later slots stay null.
                try
                {
                    AldeniaUserInfo user;
                    Dictionary<string, object> userInfo = null;
                    for (int i = 0; i < allRanks.Count; i++)
                    {
                        userInfo = allRanks[i] as Dictionary<string, object>;
                        user = new AldeniaUserInfo();
                        user.userId = userInfo["uid"] + "";
                        user.nickName = userInfo["nickname"] + "";
                        user.score = userInfo["score"] + "";
                        user.rank = int.Parse(userInfo["rank"] + "");
                        user.LogShow();
                        rankUsersInfo[i] = user;
                    }
                }
                catch
                {
                    Debug.Log("allRankJson error.");
                }
            }
        }
        getGameRankCallback();
    }

    public string GetTimeFormatStr(int time)
    {
        // For example, 90061 seconds gives 1 day, (90061−86400)/3600 = 1 hour, and (90061 %
        // 3600)/60 = 1 minute. Any value under 60 returns an empty string.
        int day = time / 86400;
        int hour = (time - day * 86400) / 3600;
        int min = (time % 3600) / 60;
        string timestr = "";
        if (day > 0 || hour > 0 || min > 0)
        {
            timestr = day + "天" + hour + "时" + min + "分";
        }
        return timestr;
    }

    /// <summary>
    /// Receives the status message built by HandlePlayerScoreOnDie or onGotBeatOver.
    /// </summary>
    public delegate void OnHandlePlayerScoreOnDieCallback(string info);
    public delegate void OnServiceCallback();
}
