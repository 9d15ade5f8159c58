/*
 * Serializable payment tallies: PayInfo keeps a date string, a price total and a list of PayItem
 * entries that count successes and failures per charge.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

[Serializable]
public class PayItem
{
    public int chargeId;
    public float priceCount;
    public int successCount;
    public int failedCount;
}

[Serializable]
public class PayInfo
{
    public string curDateStr = "";
    public float priceCount = 0;
    public List<PayItem> curDayItems;

    public PayInfo()
    {
        curDayItems = new List<PayItem>();
    }
}
