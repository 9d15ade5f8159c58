/*
 * Serializable record of one user's nickname, id, rank and score text, with a flag marking the
 * current login player and a method that writes all four values to the log.
 */
using UnityEngine;
using System;

[Serializable]
public class AldeniaUserInfo
{
    public string nickName = "--";
    public string userId = "";
    public string score = "0";
    public int rank = 0;
    /// <summary>
    /// 是否为当前登录玩家
    /// whether login user
    /// </summary>
    public bool mySelf = false;


    /// <summary>
    /// 打印服务端返回用户信息
    /// </summary>
    public void LogShow()
    {
        Log.d("nickName:" + nickName + " userId:" + userId + " rank:" + rank + " score:" + score);
    }
}
