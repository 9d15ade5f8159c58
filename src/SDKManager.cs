/*
 * Holds a MonoBehaviour singleton that, on Awake, stores itself in a static field, creates a
 * ChannelSDK as its SDKInf and keeps its GameObject across scene loads. Beside it sit the
 * delegate, listener-interface and enum types used for payments, currency costs, payment
 * confirmation and logging. The static instance stays null until Awake has run, so code that reads
 * it earlier gets null.
 */
using System;
using UnityEngine;

public delegate void OnPayHandleResult(int resultCode, int chargeId, int price);
public delegate void OnPayResult(int requestCode, int resultCode, int chargeId, bool alreadyAddToUserData);
public delegate void OnPayEvent(bool isReq);
public delegate void GetCompetitionDataCallback(CompetitionData data);
public delegate void CallBack_Void_B(bool result);

public class SDKManager : MonoBehaviour
{
    public static SDKManager instance;

    public SDKInf sdkInstance;

    private void Awake()
    {
        instance = this;
        // The concrete SDK is fixed here, and it replaces whatever the public field held before
        // Awake.
        sdkInstance = new ChannelSDK();
        DontDestroyOnLoad(gameObject);
    }
}

public interface OnStartPayListener
{
    bool OnStart(int chargeId, Action<bool, bool> callback);

    bool OnShowGift(int chargeId, string title, string message, Action<bool> callback);

    void ShowLittleChargeGift();
}
public interface OnCostCurrencyListener
{
    void OnCost(int reqCode, ItemID itemId, int requestCount, string message, CallBack_Void_B onResult);
}

public interface OnPaymentCallBack
{
    void ShowConfirm(int requestCode, int chargeId, OnConfirmPaymentListener listener, string msg = null);
}

public interface OnConfirmPaymentListener
{
    void OnCancel();

    void OnConfirm();
}

public enum PayPos
{
    UnDefine = -2, // 未定义
    None = -1, //不知道点
    AD = 1,
    选人界面 = 2, // 常规
    武器界面 = 3,
    宠物界面 = 4,
    坐骑界面 = 5,
    换肤界面 = 6,
    /// <summary>
    /// Unnumbered members count on from 6, so 选关界面 is 7 and 结束重新开始游戏界面 is 24, and inserting a
    /// member mid-list shifts every later value.
    /// </summary>
    选关界面,
    关前推送界面, //（推荐）
    结算推送界面,
    升级界面, //（英雄、宠物、坐骑）
    游戏中升级界面,
    商店界面, //（推荐、全部）
    十连抽界面,
    大转盘界面,
    VIP界面, //(VIP界面内包含在线礼包)
    运行界面,
    死亡复活界面,
    提升能力界面, //（弓箭可采集、弓箭在away、英雄可采集、英雄在away）
    账号升级界面,
    掉落礼包,
    大礼包界面,
    关卡结算界面,
    翻牌界面,
    结束重新开始游戏界面,
    游戏自定义开始 = 30
}


public delegate void OnLoadResult();

[Serializable]
public enum USDKType
{
    安卓, 国内IOS, 海外IOS
}

public interface IOSInf
{
    void OnIOSPayFail(string message);

    void OnIOSPaySuccess(int chargeId, int param1, string productIdentifier);
}
public interface IOpenTresureBox
{
    void SendCardToServer();

    void GetItems(Item[] itemArr);
}

/// <summary>
/// Values are explicit and leave gaps at 4 and 9, and unqualified LogType in global-namespace code
/// resolves to this enum rather than UnityEngine.LogType.
/// </summary>
public enum LogType
{
    死亡日志 = 1,
    消费日志 = 2,
    计费日志 = 3,
    产出日志 = 5,
    临时日志 = 6,
    点击日志 = 7,
    页面跳转日志 = 8,
    界面展示日志 = 10,
}


public enum LogGameModel
{
    主界面 = 0,
    无尽模式 = 1,
    冒险模式 = 2,
    竞技场模式 = 3,
}
