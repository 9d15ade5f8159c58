/// <summary>
/// 计费日志：保留支付意图直到支付结果，不发往任何地方
/// </summary>
public class LogSender
{
    /// <summary>
    /// Holds only the latest intent, because each save replaces the one before.
    /// </summary>
    public static PayLogInfo intentPayInfo;

    /// <summary>
    /// The reason is stored as its int value in the type field.
    /// </summary>
    public static void SaveIntentPayInfo(PayReason reason, int itemId, int level, int pos, PayPos path)
    {
        PayLogInfo info = new PayLogInfo();
        info.type = (int)reason;
        info.itemId = itemId;
        info.level = level;
        info.pos = pos;
        info.path = path;
        intentPayInfo = info;
    }
}
