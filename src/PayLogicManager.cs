/*
 * Charges for gifts, item purchases, unlocks, upgrades and one-step max upgrades, then applies the
 * result to the player's items. Each public entry point checks that payment is allowed, logs the
 * intent, fills in a money price when no config is given, and hands off to dealPay. dealPay tries
 * in-game currencies in a fixed order, then starts an asynchronous PaymentManager purchase if
 * those fall short. The request is kept in static fields so OnPayResult can replay it, which means
 * only one pending payment is tracked at a time.
 */
using UnityEngine;
using System;

public class PayLogicManager
{
    /// <summary>
    /// Copies of the last dealPay arguments, read back by OnPayResult when the asynchronous
    /// purchase finishes; a new request overwrites them.
    /// </summary>
    private static PayConfigItem _payItem;
    private static ItemID _itemId;
    private static int _toLevel;
    private static DealPayReason _reason;
    private static int _buyCount;

    /// <summary>
    /// Shared by the gift flow and the item flow, so whichever call ran last decides who hears the
    /// result.
    /// </summary>
    private static CallBack_Void_B _callback;
    
    #region 礼包

    /// <summary>
    /// Gifts skip the in-game currency checks entirely: the tag goes straight to PaymentManager,
    /// and OnPayGiftResult passes the result on unchanged.
    /// </summary>
    public static void dealGift(string giftTag, int uniqueId, PayPos pos,CallBack_Void_B callback, bool needCheckSecondSure = true)
    {
        // When payment is not allowed, the method returns without storing or calling the callback,
        // so the caller never hears back.
        if (!PaymentManager.instance.CheckCanPay()) return;

        LogSender.SaveIntentPayInfo(PayReason.Buy, uniqueId, 1, -1, pos);
        _callback = callback;
        PaymentManager.instance.StartPayByTag(needCheckSecondSure ? -1 : PaymentManager.NoConfirmCode, giftTag, 1, OnPayGiftResult);
    }

    #endregion

    #region 购买
    /// <summary>
    /// 处理购买商品
    /// </summary>
    /// <param name="itemId"></param>
    /// <param name="buyCount"></param>
    public static void dealBuy(PayConfigItem payItem, int itemId, int buyCount, PayPos pos, CallBack_Void_B callback, bool needCheckSecondSure = true)
    {
        if (!PaymentManager.instance.CheckCanPay()) return;

        LogSender.SaveIntentPayInfo(PayReason.Buy, itemId, 1, -1, pos);

        // Without a config, only priceInMoney is set here, so dealPay's choice of branch rests on
        // that money price.
        if (payItem == null)
        {
            payItem = new PayConfigItem();
            payItem.priceInMoney = PaymentManager.FindItemBuyMoney(itemId, buyCount);
        }

        // toLevel is -1 because a purchase changes no level; force starts false so real payment is
        // required.
        dealPay(payItem, (ItemID)itemId, -1, buyCount, DealPayReason.购买物品, callback, false, needCheckSecondSure);
    }

    /// <summary>
    /// 处理解锁
    /// </summary>
    /// <param name="itemId"></param>
    /// <param name="minLevel"></param>
    public static void dealUnlock(PayConfigItem payItem, ItemID itemId, int minLevel, PayPos pos, CallBack_Void_B callback, bool needCheckSecondSure = true)
    {
        if (!PaymentManager.instance.CheckCanPay()) return;

        // minLevel is logged and later used as the level the unlocked item is raised to.
        LogSender.SaveIntentPayInfo(PayReason.Buy, (int)itemId, minLevel, -1, pos);

        if (payItem == null)
        {
            payItem = new PayConfigItem();
            payItem.priceInMoney = PaymentManager.FindItemBuyMoney((int)itemId, 1);
        }

        dealPay(payItem, itemId, minLevel, 1, DealPayReason.解锁, callback, false, needCheckSecondSure);
        
    }



    /// <summary>
    /// 处理升级
    /// </summary>
    /// <param name="itemId"></param>
    /// <param name="toLevel"></param>
    public static void dealUpgrade(PayConfigItem payItem, ItemID itemId, int toLevel, PayPos pos, CallBack_Void_B callback, bool needCheckSecondSure = true)
    {
        if (!PaymentManager.instance.CheckCanPay()) return;

        LogSender.SaveIntentPayInfo(PayReason.Upgrade_Role, (int)itemId, toLevel, -1, pos);

        if (payItem == null)
        {
            payItem = new PayConfigItem();
            // The price depends on the target level, not on the item's current level.
            payItem.priceInMoney = PaymentManager.FindItemUpgradeMoney((int)itemId, toLevel);
        }

        dealPay(payItem, itemId, toLevel, 1, DealPayReason.升级, callback, false, needCheckSecondSure);
        
    }

    /// <summary>
    /// 处理一键满级
    /// </summary>
    /// <param name="itemId"></param>
    /// <param name="toLevel"></param>
    public static void dealQuickUpgrade(PayConfigItem payItem, ItemID itemId, int maxLevel, PayPos pos, CallBack_Void_B callback, bool needCheckSecondSure = true)
    {
        if (!PaymentManager.instance.CheckCanPay()) return;

        LogSender.SaveIntentPayInfo(PayReason.Upgrade_Role, (int)itemId, maxLevel, -1, pos);

        if (payItem == null)
        {
            payItem = new PayConfigItem();
            // One price covers the whole jump, so no level goes into the lookup.
            payItem.priceInMoney = PaymentManager.FindItemQuickUpgradeMoney((int)itemId);
        }

        dealPay(payItem, itemId, maxLevel, 1, DealPayReason.一键满级, callback, false, needCheckSecondSure);
        
    }

    /// <summary>
    /// 内部处理
    /// </summary>
    /// <param name="itemId"></param>
    /// <param name="toLevel"></param>
    private static void dealPay(PayConfigItem payItem, ItemID itemId, int toLevel, int buyCount, DealPayReason reason, CallBack_Void_B callback, bool force, bool needCheckSecondSure = true)
    {        
        // Stored before any payment step so a later OnPayResult can replay exactly this request.
        _payItem = payItem;
        _itemId = itemId;
        _toLevel = toLevel;
        _reason = reason;
        _callback = callback;
        _buyCount = buyCount;
        
        ItemID priceItemId = 0;
        int priceValue = 0;

        bool isPaySuccess = false;
        bool needPay = true;
        
        // Fragments are tried first, and UseItem only runs when a fragment id is set; if it fails,
        // the coin price is checked next.
        if (payItem.buyInFragmentId > 0 && ItemManager.instance.UseItem(payItem.buyInFragmentId, payItem.priceInFragment))
        {
            isPaySuccess = true;
        }
        else if (payItem.priceInCoin > 0)
        {
            // Coin outranks diamond, and only one in-game currency is ever chosen; e.g. coin 100
            // and diamond 5 picks 100 coins.
            priceItemId = ItemID.COIN_GOLD;
            priceValue = payItem.priceInCoin;
        }
        else if (payItem.priceInDiamond > 0)
        {
            priceItemId = ItemID.COIN_DIAMOND;
            priceValue = payItem.priceInDiamond;
        }
        else if(payItem.priceInMoney <= 0)
        {
            // No coin, diamond or money price means free, unless a fragment price exists; e.g. all
            // prices zero gives instant success, and needPay false blocks any store purchase.
            isPaySuccess = payItem.priceInFragment <= 0;
            needPay = false;
        }        

        // priceItemId is non-zero only when the coin or diamond branch chose it.
        if (!isPaySuccess && priceItemId > 0 && ItemManager.instance.UseItem(priceItemId, priceValue))
        {
            isPaySuccess = true;
        }

        if (!isPaySuccess && needPay)
        {
            if (payItem.priceInMoney > 0)
            {
                // force is true only when OnPayResult replays after a successful store payment, so
                // the item is granted without charging again.
                if (force)
                {
                    isPaySuccess = true;
                }
                else
                {
                    // Reasons not listed here start no purchase and do not call the callback.
                    switch (reason)
                    {
                        case DealPayReason.解锁:
                        case DealPayReason.购买物品:
                            PaymentManager.instance.StartBuyItem(needCheckSecondSure ? -1 : PaymentManager.NoConfirmCode, (int)itemId, buyCount, OnPayResult);
                            break;

                        case DealPayReason.升级:
                            PaymentManager.instance.StartUpgrade(needCheckSecondSure ? -1 : PaymentManager.NoConfirmCode, toLevel, (int)itemId, OnPayResult);
                            break;

                        case DealPayReason.一键满级:
                            PaymentManager.instance.StartOneUpgrade(needCheckSecondSure ? -1 : PaymentManager.NoConfirmCode, (int)itemId, OnPayResult);
                            break;

                        default:
                            break;
                    }
                }
            }
            else
            {
                // With no money price and too little currency, the currency itself is bought, in
                // the amount priceInLess.
                PaymentManager.instance.StartBuyItem(needCheckSecondSure ? -1 : PaymentManager.NoConfirmCode, (int)priceItemId, payItem.priceInLess, OnPayResult);
            }
        }

        Item item = ItemManager.instance.GetItem(itemId);

        // False while a store purchase is still pending; in that case the callback runs later from
        // OnPayResult.
        if (isPaySuccess)
        {
            switch (reason)
            {
                case DealPayReason.解锁:
                    // Unlock grants one copy if none is owned, then raises it; e.g. level 1 with
                    // toLevel 3 calls UpgradeItemTo(3).
                    if (item.Count <= 0)
                        ItemManager.instance.AddItem(itemId, 1);

                    if (item.Level < toLevel)
                        ItemManager.instance.UpgradeItemTo(itemId, toLevel);

                    break;

                case DealPayReason.升级:
                    // The level check means an upgrade never lowers an item's level.
                    if (item.Level < toLevel)
                        ItemManager.instance.UpgradeItemTo(itemId, toLevel);

                    break;

                case DealPayReason.一键满级:
                    // Unlike the other cases, this applies the level with no check against the
                    // current level.
                    ItemManager.instance.UpgradeItemTo(itemId, toLevel);
                    break;

                default:
                    break;
            }
            
            if(_callback != null)
            {
                _callback(true);
            }
        }
    }

    /// <summary>
    /// A successful store payment replays the stored request with force set; param1 and param2 are
    /// ignored.
    /// </summary>
    private static void OnPayResult(bool result, int param1, int param2)
    {
        if (result)
        {
            dealPay(_payItem, _itemId, _toLevel, _buyCount, _reason, _callback, true);
        }
        else
        {
            if (_callback != null)
            {
                _callback(false);
            }
        }
    }
    #endregion

    /// <summary>
    /// The gift result reaches the callback unchanged, with no item changes made here.
    /// </summary>
    private static void OnPayGiftResult(bool result, int param1, int param2)
    {
        if (_callback != null)
        {
            _callback(result);
        }
    }
}
