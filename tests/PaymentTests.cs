using UnityEngine;
using Xunit;

public class PaymentTests : SceneTest
{
    private const int Hero = 101;

    private bool? result;

    private void OnResult(bool paid)
    {
        result = paid;
    }

    private static Item Get(int itemId)
    {
        return ItemManager.instance.GetItem((ItemID)itemId);
    }

    private static PayConfigItem InCoins(int coins, int less)
    {
        PayConfigItem payItem = new PayConfigItem();
        payItem.priceInCoin = coins;
        payItem.priceInLess = less;
        return payItem;
    }

    /// <summary>
    /// A test's SDK that holds the payment, as one waiting for the Android side's answer.
    /// </summary>
    private class WaitingSDK : SDKInf
    {
        public void Pay(int chargeId, int price)
        {
        }

        public void SubmitScore(int score)
        {
        }
    }

    [Fact]
    public void CoinsEnoughPayAndGrantTheItem()
    {
        ItemManager.instance.AddItem(ItemID.COIN_GOLD, 150);
        PayLogicManager.dealUnlock(InCoins(100, 0), (ItemID)Hero, 3, PayPos.选人界面, OnResult, false);

        Assert.True(result);
        Assert.Equal(50, Get(1).Count);
        Assert.Equal(1, Get(Hero).Count);
        Assert.Equal(3, Get(Hero).Level);
    }

    [Fact]
    public void TooFewCoinsBuyTheShortfallInMoney()
    {
        ItemManager.instance.AddItem(ItemID.COIN_GOLD, 30);
        PayLogicManager.dealUnlock(InCoins(100, 70), (ItemID)Hero, 1, PayPos.选人界面, OnResult, false);
        Assert.False(result);
        Assert.Equal(30, Get(1).Count);
        Assert.Equal(0, Get(Hero).Count);

        Sdk.paid = true;
        PayLogicManager.dealUnlock(InCoins(100, 70), (ItemID)Hero, 1, PayPos.选人界面, OnResult, false);
        Assert.True(result);
        Assert.Equal(0, Get(1).Count);
        Assert.Equal(1, Get(Hero).Count);
    }

    [Fact]
    public void MoneyBuyAddsTheItemOnlyWhenPaid()
    {
        PayLogicManager.dealBuy(null, Hero, 2, PayPos.商店界面, OnResult, false);
        Assert.False(result);
        Assert.Equal(0, Get(Hero).Count);

        Sdk.paid = true;
        PayLogicManager.dealBuy(null, Hero, 2, PayPos.商店界面, OnResult, false);
        Assert.True(result);
        Assert.Equal(2, Get(Hero).Count);
    }

    [Fact]
    public void MoneyUnlockUpgradeAndOneKeyUpgrade()
    {
        Sdk.paid = true;
        PayLogicManager.dealUnlock(null, (ItemID)Hero, 1, PayPos.选人界面, OnResult, false);
        Assert.Equal(1, Get(Hero).Count);
        Assert.Equal(1, Get(Hero).Level);

        PayLogicManager.dealUpgrade(null, (ItemID)Hero, 3, PayPos.升级界面, OnResult, false);
        Assert.Equal(3, Get(Hero).Level);

        PayLogicManager.dealQuickUpgrade(null, (ItemID)Hero, 10, PayPos.升级界面, OnResult, false);
        Assert.True(result);
        Assert.Equal(10, Get(Hero).Level);
    }

    [Fact]
    public void PricesFollowTheChargeRows()
    {
        ItemManager.instance.UpgradeItemTo((ItemID)Hero, 1);

        Assert.Equal(12, PaymentManager.FindItemBuyMoney(Hero, 2));
        Assert.Equal(4, PaymentManager.FindItemUpgradeMoney(Hero, 3));
        Assert.Equal(2, PaymentManager.FindItemUpgradeMoney(Hero, 1));
        Assert.Equal(10, PaymentManager.FindItemQuickUpgradeMoney(Hero));
    }

    [Fact]
    public void GiftAddsItsContent()
    {
        Sdk.paid = true;
        PayLogicManager.dealGift("new_player_gift", 1, PayPos.大礼包界面, OnResult, false);

        Assert.True(result);
        Assert.Equal(500, Get(1).Count);
        Assert.Equal(20, Get(2).Count);
    }

    [Fact]
    public void ConfirmBoxCancelsOrGoesOnToTheSDK()
    {
        Sdk.paid = true;
        PayLogicManager.dealBuy(null, Hero, 1, PayPos.商店界面, OnResult);
        Assert.NotNull(GameObject.Find("计费确认框"));
        Host.Frame();
        Assert.Null(result);

        Host.clicked = "取消";
        Host.Frame();
        Assert.False(result);
        Assert.Null(GameObject.Find("计费确认框"));

        PayLogicManager.dealBuy(null, Hero, 1, PayPos.商店界面, OnResult);
        Host.clicked = "确认";
        Host.Frame();
        Assert.True(result);
        Assert.Equal(1, Get(Hero).Count);
    }

    [Fact]
    public void PayResultFromTheAndroidSideAnswersTheWaitingPayment()
    {
        SDKManager.instance.sdkInstance = new WaitingSDK();
        PayLogicManager.dealBuy(null, Hero, 1, PayPos.商店界面, OnResult, false);
        Assert.False(PaymentManager.instance.CheckCanPay());
        Assert.Null(result);

        JavaInterface.self.handleResult(PaymentResultCode.PAYMENT_FAILED.ToString());
        Assert.False(result);
        Assert.True(PaymentManager.instance.CheckCanPay());

        PayLogicManager.dealBuy(null, Hero, 1, PayPos.商店界面, OnResult, false);
        JavaInterface.self.testSuccess(1001);
        Assert.True(result);
        Assert.Equal(1, Get(Hero).Count);
    }

    [Fact]
    public void NoChargeRowAnswersFalse()
    {
        Sdk.paid = true;
        PayConfigItem payItem = new PayConfigItem();
        payItem.priceInMoney = 6;
        PayLogicManager.dealUnlock(payItem, (ItemID)999, 1, PayPos.选人界面, OnResult, false);
        Assert.False(result);
        Assert.Equal(0, Get(999).Count);

        result = null;
        PayLogicManager.dealGift("no_such_gift", 1, PayPos.大礼包界面, OnResult, false);
        Assert.False(result);
    }
}
