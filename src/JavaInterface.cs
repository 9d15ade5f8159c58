/*
 * Receives payment results as strings, parses each to an integer and passes it to every subscriber
 * of a static event; the one instance stays alive across scene loads.
 */
using UnityEngine;

public class JavaInterface : MonoBehaviour
{
    public static JavaInterface self;

    private static OnPayHandleResult onPayResultHandle;

    internal static event OnPayHandleResult OnPayResultHandle
    {
        add
        {
            onPayResultHandle += value;
        }
        remove
        {
            onPayResultHandle -= value;
        }
    }
    public void testSuccess(int chargeId)
    {
        this.SendMessage("handleResult", "1", SendMessageOptions.DontRequireReceiver);
    }

    private void Awake()
    {
        self = this;
        DontDestroyOnLoad(gameObject);
    }

    public void handleResult(string result)
    {
        int payResult = -1;
        // On unparsable input TryParse writes 0 to payResult, so the -1 default is replaced: "abc"
        // reaches subscribers as 0.
        int.TryParse(result, out payResult);
        Log.d("handleResult|||||||||||||||| : " + result + "__" + payResult + "__" + onPayResultHandle);
        if (onPayResultHandle != null)
        {
            onPayResultHandle(payResult, -1, -1);
        }
    }
}
