// Stand-in for the channel's pay and leaderboard SDK (an outside billing service): no payment is made here.
// Pay answers through the JavaInterface GameObject, as the Android side would, and answers unpaid
// unless a test's own call has set paid. SubmitScore keeps the player's best in the rank server's stand-in.
using UnityEngine;

public class ChannelSDK : SDKInf
{
    /// <summary>
    /// Whether Pay answers paid: only a test sets it.
    /// </summary>
    public bool paid = false;

    public void Pay(int chargeId, int price)
    {
        int code = paid ? PaymentResultCode.PAYMENT_SUCCESS : PaymentResultCode.PAYMENT_FAILED;
        Log.d("ChannelSDK.Pay chargeId:" + chargeId + " price:" + price + " -> " + code);
        GameObject.Find("JavaInterface").SendMessage("handleResult", code.ToString(), SendMessageOptions.DontRequireReceiver);
    }

    public void SubmitScore(int score)
    {
        AldeniaRankServer.Submit(AldeniaRankServer.PlayerUid, "我", score);
    }
}
