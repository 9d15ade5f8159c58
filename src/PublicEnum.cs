/// <summary>
/// Holds the request code and charge id of the last payment, together with one boolean flag.
/// </summary>
internal class LastPaymentRecord
{
    public int requestCode;
    public int chargeId;
    public bool flag;
}



public class PaymentResultCode
{
    public const int PAYMENT_SUCCESS         = 1;
    public const int PAYMENT_FAILED          = 2;
    public const int PAYMENT_NORESULT        = -1;
    public const int PAYMENT_CANCEL          = -9;

	// 计费中心返回码
    public const int PAYMENT_OPERATORE_CANCEL 		= 4;	//用户取消购买

}
