/*
 * Enumerations for payment handling: deal reasons, confirmation modes, charge kinds, and the
 * carrier and status values of a monthly gift.
 */
using UnityEngine;


internal enum DealPayReason
{
    解锁 = 0,
    升级,
    一键满级,
    购买物品 // 通用
}

public enum PayConfirmType
{
    /// <summary>
    /// No is -1, which keeps it apart from the positive confirmation modes.
    /// </summary>
    No = -1,
    All = 1,
    Virtual=2,
}

public enum ChargeType
{
    NONE = 0,
    ITEM = 1,
    UPGRADE = 2,
    ONEKEY_UPGRADE = 3, // 一键满级
    MULTIPLE = 4, // 多次充值
    ALL = 5 // 全部充值
}

public enum MonthGiftTypeEnum
{
    /// <summary>
    /// Zero is the value any unset MonthGiftTypeEnum field holds by default.
    /// </summary>
    无 = 0,
    电信 = 1,
    联通 = 2,
    移动 = 3
}
public enum MonthGiftStatusType
{
    未订购 = 0,
    可领取 = 1,
    已领取 = 2
}
