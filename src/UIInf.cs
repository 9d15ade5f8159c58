//处理顶层UI调用
public interface UIInf
{
    //显示提示
    void ShowAlertTip(string message);
    //显示面板
    void ShowPanel(string panelName,int depth=0);
    /// <summary>
    /// Looks up a panel object by its name.
    /// </summary>
    UnityEngine.GameObject getPanel(string panelName);
    /// <summary>
    /// The same signature as GameDataInf.showNotePanel; data is optional.
    /// </summary>
    void showNotePanel(NOTE_FROM from, NOTE_REASON reason, string data="");
}

public enum NOTE_FROM
{
    /// <summary>
    /// The sources a note panel can be raised for; GET_CD_KEY is 0 by its position.
    /// </summary>
    GET_CD_KEY,
    OPEN_RANK,
    GET_RANK_DATA,
    OPEN_GAME_CENTER

}
public enum NOTE_REASON
{
    NO_NET // 检查网络
}
