/*
 * Starts paid purchases. Each Start method finds a ChargeItem by item ID and charge type, or by
 * tag, and passes it with a yuan amount to StartPay. StartPay asks for confirmation unless the
 * request code is NoConfirmCode, and then Pay records a single pending payment and calls the SDK.
 * When JavaInterface raises a pay result, the pending record is cleared, the success action runs
 * if the payment succeeded, and the caller's callback receives success, the charge ID and the
 * price in fen (yuan × 100).
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 计费：按chargeItem和chargeConfig配置经渠道SDK支付
/// </summary>
public class PaymentManager
{
    /// <summary>
    /// Passing this request code skips the confirmation dialog and pays at once.
    /// </summary>
    public const int NoConfirmCode = -999;

    private static PaymentManager _instance;
    /// <summary>
    /// Built on first use, and building it loads both config files and subscribes to pay results.
    /// </summary>
    public static PaymentManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new PaymentManager();
            }

            return _instance;
        }
    }

    private ChargeData chargeData = new ChargeData();

    private LastPaymentRecord lastPayment;
    private int lastPrice;
    private Action<bool, int, int> payCallback;
    private Action onPaySuccess;

    private PaymentManager()
    {
        List<ChargeItemTmp> items = new List<ChargeItemTmp>();
        // If the file is missing, the list stays empty, so every lookup finds nothing and every
        // payment fails with chargeId -1 and price 0.
        FileUtil.loadConfig("chargeItem", ref items, null, false);
        chargeData.chargeItems = items.ConvertAll(item => item.Parse());

        chargeData.configs = new List<chargeConfig>();
        FileUtil.loadConfig("chargeConfig", ref chargeData.configs, null, false);

        // Pay results for any payment arrive here and are handled by OnPayResultHandle.
        JavaInterface.OnPayResultHandle += OnPayResultHandle;
    }

    public static float FindItemBuyMoney(int itemId, int count)
    {
        // Example: a configured 2.5 yuan with count 3 gives 7.5; a missing charge or config gives
        // 0.
        return instance.FindMoney(instance.FindCharge(itemId, ChargeType.ITEM)) * count;
    }

    public static float FindItemUpgradeMoney(int itemId, int toLevel)
    {
        // Example: at current level 2 with toLevel 5 there are 3 levels, so a 1-yuan step costs 3;
        // at or above the target level it still costs one step.
        int levels = toLevel - ItemManager.instance.GetItem((ItemID)itemId).Level;
        return instance.FindMoney(instance.FindCharge(itemId, ChargeType.UPGRADE)) * Math.Max(1, levels);
    }

    public static float FindItemQuickUpgradeMoney(int itemId)
    {
        return instance.FindMoney(instance.FindCharge(itemId, ChargeType.ONEKEY_UPGRADE));
    }

    /// <summary>
    /// 等待支付结果时不能再支付
    /// </summary>
    public bool CheckCanPay()
    {
        return lastPayment == null;
    }

    public void StartBuyItem(int requestCode, int itemId, int count, Action<bool, int, int> callback)
    {
        // The reward, count of the item added through ItemManager, runs only after a successful
        // SDK result.
        StartPay(requestCode, FindCharge(itemId, ChargeType.ITEM), FindItemBuyMoney(itemId, count), callback,
            () => ItemManager.instance.AddItem((ItemID)itemId, count));
    }

    public void StartUpgrade(int requestCode, int toLevel, int itemId, Action<bool, int, int> callback)
    {
        // No success action is given here, so nothing in this class changes the item level.
        StartPay(requestCode, FindCharge(itemId, ChargeType.UPGRADE), FindItemUpgradeMoney(itemId, toLevel), callback, null);
    }

    public void StartOneUpgrade(int requestCode, int itemId, Action<bool, int, int> callback)
    {
        StartPay(requestCode, FindCharge(itemId, ChargeType.ONEKEY_UPGRADE), FindItemQuickUpgradeMoney(itemId), callback, null);
    }

    public void StartPayByTag(int requestCode, string tag, int count, Action<bool, int, int> callback)
    {
        // Null when no item has the tag; StartPay then reports failure before the reward could
        // read charge.content.
        ChargeItem charge = chargeData.chargeItems.Find(item => item.tag == tag);
        StartPay(requestCode, charge, FindMoney(charge) * count, callback, () =>
        {
            foreach (ChargeItemContent content in charge.content)
            {
                ItemManager.instance.AddItem((ItemID)content.itemId, content.nums * count);
            }
        });
    }

    private ChargeItem FindCharge(int itemId, ChargeType type)
    {
        return chargeData.chargeItems.Find(item => item.itemId == itemId && item.type == (int)type);
    }

    private chargeConfig FindConfig(ChargeItem charge)
    {
        // A null charge, or no config whose chargeId matches the charge's id, gives null.
        return charge == null ? null : chargeData.configs.Find(config => config.chargeId == charge.id);
    }

    private float FindMoney(ChargeItem charge)
    {
        chargeConfig config = FindConfig(charge);
        // Gives 0 when the charge or its config is missing.
        return config == null ? 0 : config.money;
    }

    private void StartPay(int requestCode, ChargeItem charge, float money, Action<bool, int, int> callback, Action onSuccess)
    {
        // The config is found again from the charge alone, while money arrives already scaled by
        // count or by levels, so it can differ from config.money.
        chargeConfig config = FindConfig(charge);
        if (config == null)
        {
            Log.d("no charge for this payment");
            callback(false, -1, 0);
            return;
        }

        // Example: 7.5 yuan gives 750. Rounding instead of truncating keeps a float stored
        // slightly below its value from losing a fen.
        int price = (int)Math.Round(money * 100);
        if (requestCode == NoConfirmCode)
        {
            Pay(requestCode, config.chargeId, price, callback, onSuccess);
            return;
        }

        // The flow continues only inside the dialog callback; declining reports failure with the
        // real charge ID and price and makes no SDK call.
        TestPayConfirm.Show(config.desc + " " + money + "元", result =>
        {
            if (result)
                Pay(requestCode, config.chargeId, price, callback, onSuccess);
            else
                callback(false, config.chargeId, price);
        });
    }

    private void Pay(int requestCode, int chargeId, int price, Action<bool, int, int> callback, Action onSuccess)
    {
        // Replaces any pending record, so a payment started before the previous result arrives
        // takes over that result's callback and reward.
        lastPayment = new LastPaymentRecord();
        lastPayment.requestCode = requestCode;
        lastPayment.chargeId = chargeId;
        lastPrice = price;
        payCallback = callback;
        onPaySuccess = onSuccess;

        // The record is set before this call, so a result that the SDK reports right away still
        // finds it.
        SDKManager.instance.sdkInstance.Pay(chargeId, price);
    }

    private void OnPayResultHandle(int resultCode, int chargeId, int price)
    {
        // Results that arrive with nothing pending, such as a repeated result, are ignored.
        if (lastPayment == null) return;

        LastPaymentRecord record = lastPayment;
        // Cleared before the callbacks run, so CheckCanPay already allows a new payment from
        // inside them.
        lastPayment = null;
        bool success = resultCode == PaymentResultCode.PAYMENT_SUCCESS;
        Log.d("pay result " + resultCode + " chargeId:" + record.chargeId);
        // The reward runs before the callback, so the callback already sees the updated item
        // counts.
        if (success && onPaySuccess != null)
        {
            onPaySuccess();
        }
        // Reports the recorded chargeId and price, not the values that came with the result.
        payCallback(success, record.chargeId, lastPrice);
    }
}
