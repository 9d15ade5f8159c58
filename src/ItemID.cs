/// <summary>
/// 物品ID，其他物品由int转换
/// </summary>
public enum ItemID
{
    COIN_GOLD = 1,
    COIN_DIAMOND = 2
}
