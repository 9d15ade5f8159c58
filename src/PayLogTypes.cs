/*
 * Holds a pay-log record with a static field-by-field copy helper, and a class of panel-name
 * string constants.
 */
using UnityEngine;

public class PayLogInfo{

    public int type;
    public int itemId;
    public int level;
    public int pos;
    public int time;
    public PayPos path;
    public string extra = "";

    /// <summary>
    /// Every field but time is carried over, so the copy's time stays 0.
    /// </summary>
    public static PayLogInfo copy(PayLogInfo obj)
    {
        PayLogInfo newObj = new PayLogInfo();
        newObj.type = obj.type;
        newObj.itemId = obj.itemId;
        newObj.level = obj.level;
        newObj.pos = obj.pos;
        newObj.extra = obj.extra;
        newObj.path = obj.path;
        return newObj;
    }
}

public class PanelType
{
    public const string Rank_UI = "RankUI"; 
}
