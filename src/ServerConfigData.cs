/*
 * Data shapes for charge configuration: ChargeData groups charge items with chargeConfig price
 * entries, and ChargeItemTmp stores an item's contents as one flat string that Parse expands into
 * a ChargeItem.
 */
using System.Collections.Generic;
using System;

public class ChargeData
{
    public List<ChargeItem> chargeItems;
    public List<chargeConfig> configs;    
}

[Serializable]
public class ChargeItem
{
    public int id = 0;
    public int itemId = 0;
    public int type = 0;
    public string tag = "tag";
    public string desciption = "desc";
    public List<ChargeItemContent> content;
}

[Serializable]
public class ChargeItemTmp
{
    public int id = 0;
    public int itemId = 0;
    public int type = 0;
    public string tag = "tag";
    public string content = "";

    /// <summary>
    /// Copies id, itemId, type and tag, then splits content on commas into segments of the form
    /// itemId_nums or itemId_nums_chargeId; for example "101_5,202_1_7" yields (101,5,0) and
    /// (202,1,7).
    /// </summary>
    public ChargeItem Parse()
    {
        ChargeItem temp = new ChargeItem();
        temp.id = id;
        temp.itemId = itemId;
        temp.type = type;
        temp.tag = tag;

        var group = content.Split(',');
        var len = group.Length;
        temp.content = new List<ChargeItemContent>();
        for(int i = 0; i < len; i++)
        {
            // Empty segments, such as one left by a trailing comma, are skipped.
            if (string.IsNullOrEmpty(group[i])) continue;
            // Each remaining segment needs at least one underscore, because grp[1] is read without
            // a length check; a number that fails to parse is stored as 0.
            var grp = group[i].Split('_');
            ChargeItemContent itemContent = new ChargeItemContent();
            int.TryParse(grp[0], out itemContent.itemId);
            int.TryParse(grp[1], out itemContent.nums);
            if (grp.Length > 2)
            {
                int.TryParse(grp[2], out itemContent.chargeId);
            }
            temp.content.Add(itemContent);
        }

        return temp;
    }
}

[Serializable]
public class ChargeItemContent
{
    public int itemId;
    public int nums;
    public int chargeId;
}


[Serializable]
public class chargeConfig
{
    public int chargeId = 0;
    public float money = 0;
    public int count = 1;
    public string desc = "desc";
	public string validateMessage = "";
    public int isGift = 0;

    public void Init()
    {
        
    }
}
