/// <summary>
/// 渠道的计费和排行SDK
/// </summary>
public interface SDKInf
{
    /// <summary>
    /// 支付，结果经JavaInterface.handleResult返回；price单位为分
    /// </summary>
    void Pay(int chargeId, int price);

    void SubmitScore(int score);
}
