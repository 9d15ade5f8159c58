/*
 * A Unity singleton component that persists across scene loads, whose step report only writes an
 * error log. Private helpers keep a per-step sent flag in PlayerPrefs.
 */
using UnityEngine;

/// <summary>
/// 步骤汇报管理器，已停用
/// </summary>
public class StepLoggerManager : MonoBehaviour
{
    #region 基础属性
    private static StepLoggerManager _instance;
    /// <summary>
    /// Finds an existing component in the scene; if there is none, it creates a persistent
    /// GameObject that carries one.
    /// </summary>
    public static StepLoggerManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<StepLoggerManager>();

                if (_instance == null)
                {
                    GameObject go = new GameObject("StepLoggerManager");
                    DontDestroyOnLoad(go);
                    _instance = go.AddComponent<StepLoggerManager>();
                }
            }

            return _instance;
        }
    }

    private void Awake()
    {
        // Each Awake overwrites _instance, so the most recently awakened copy becomes the
        // singleton.
        _instance = this;
        DontDestroyOnLoad(gameObject);
    }

    #endregion
    private int version = 0;

    public string appId = "-1";//应用中心的应用ID
    public bool printSendData = false;

    private string channelId = "0";
    private string imei = "";

    public void SendStep(int step)
    {
        Debug.LogError("StepLoggerManager的调用游戏可以取消了，2017年7月18日10:35:11");
    }

    private void SaveStepSaved(int step)
    {
        // The key joins step and version as text; for example step 3 with version 0 gives
        // "Step_Logger_30", and a value of 1 marks that step as sent.
        PlayerPrefs.SetInt("Step_Logger_" + step + version, 1);
        PlayerPrefs.Save();
    }

    private bool IsStepSend(int step)
    {
        // A missing key reads as 0, so a step that was never saved counts as not sent.
        return PlayerPrefs.GetInt("Step_Logger_" + step + version, 0) == 1;
    }

    static object lockObj = new object();

}
