/// <summary>
/// 物品的价格：碎片、金币、钻石或人民币
/// </summary>
public class PayConfigItem
{
    public ItemID buyInFragmentId;
    public int priceInFragment;
    public int priceInCoin;
    public int priceInDiamond;
    public int priceInLess; // 玩家缺少的金币或钻石，用人民币补足
    /// <summary>
    /// The only float price; the other prices are whole counts.
    /// </summary>
    public float priceInMoney;
}
