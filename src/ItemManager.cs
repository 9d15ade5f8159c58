/*
 * Keeps each item's count and level in PlayerUtils under keys built from the numeric item ID,
 * reading them afresh on every call. Each change is saved through PlayerUtils at once, and an item
 * that was never stored reads as count 0 and level 0.
 */
using PlayerData;

/// <summary>
/// 玩家物品：每个物品ID的数量和等级存于PlayerUtils
/// </summary>
public class ItemManager
{
    public static readonly ItemManager instance = new ItemManager();

    public Item GetItem(ItemID itemId)
    {
        Item item = new Item();
        item.Count = PlayerUtils.GetInt(CountKey(itemId), 0);
        item.Level = PlayerUtils.GetInt(LevelKey(itemId), 0);
        return item;
    }

    /// <summary>
    /// 消耗物品，数量不够时不扣并返回false
    /// </summary>
    public bool UseItem(ItemID itemId, int count)
    {
        // Example: holding 150 gold, UseItem(COIN_GOLD, 100) saves 50 and returns true, while
        // asking for 200 saves nothing and returns false.
        int have = GetItem(itemId).Count;
        if (have < count) return false;

        PlayerUtils.Save(CountKey(itemId), have - count);
        return true;
    }

    public void AddItem(ItemID itemId, int count)
    {
        PlayerUtils.Save(CountKey(itemId), GetItem(itemId).Count + count);
    }

    public void UpgradeItemTo(ItemID itemId, int level)
    {
        PlayerUtils.Save(LevelKey(itemId), level);
    }

    private static string CountKey(ItemID itemId)
    {
        // COIN_GOLD gives the key item_count_1, and COIN_DIAMOND gives item_count_2.
        return "item_count_" + (int)itemId;
    }

    private static string LevelKey(ItemID itemId)
    {
        return "item_level_" + (int)itemId;
    }
}
