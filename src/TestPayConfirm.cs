/*
 * Shows a payment confirmation dialog: Show builds a child of the scene object named Canvas with a
 * half-transparent Image backdrop, attaches this component and hands it the text and callback.
 * OnGUI then draws the text with two buttons that report false or true to the callback and destroy
 * the dialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestPayConfirm : MonoBehaviour
{
    private string title = "";

    private CallBack_Void_B OnChooseResult = null;

    private bool inited = false;

    public static void Show(string text, CallBack_Void_B onCallback)
    {
        GameObject payConfirm = new GameObject("计费确认框");
        // A GameObject named Canvas must exist, or Find returns null and this line throws.
        payConfirm.transform.parent = GameObject.Find("Canvas").transform;
        Image black = payConfirm.AddComponent<Image>();
        black.GetComponent<RectTransform>().SetAsLastSibling();
        // Scaling white by about one half also halves alpha, which gives a half-transparent gray.
        black.color = Color.white * 0.5019608f;
        RectTransform rectNew = black.GetComponent<RectTransform>();
        rectNew.anchoredPosition = new Vector2(0.5f, 0.5f);
        payConfirm.transform.localPosition = new Vector3(0, 0, -3000);

        var script = payConfirm.AddComponent<TestPayConfirm>();

        script.ShowPage(text, onCallback);
    }

    private void ShowPage(string text, CallBack_Void_B onCallback)
    {
        title = text;
        OnChooseResult = onCallback;
        inited = true;
    }

    private void OnGUI()
    {
        if (!inited) return;

        GUI.color = Color.white;

        // Integer division is used: on a 1920x1080 screen the area starts at (640, 432) and is 960
        // by 216.
        GUILayout.BeginArea(new Rect(Screen.width / 3, Screen.height / 5 * 2, Screen.width / 2, Screen.height / 5));
        GUILayout.Label(title, GUILayout.Width(Screen.width / 2), GUILayout.Height(Screen.height / 10));

        GUILayout.BeginHorizontal();
        if (GUILayout.Button("取消", GUILayout.Width(100), GUILayout.Height(50)))
        {
            if (OnChooseResult != null)
            {
                OnChooseResult(false);
            }

            Destroy(gameObject);
        }
        GUILayout.Space(20);
        if (GUILayout.Button("确认", GUILayout.Width(100), GUILayout.Height(50)))
        {
            if (OnChooseResult != null)
            {
                OnChooseResult(true);
            }

            Destroy(gameObject);
        }        
        GUILayout.EndHorizontal();
        GUILayout.EndArea();
    }    
}
