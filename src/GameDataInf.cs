/// <summary>
/// Payment reason codes numbered from one, plus an interface for raising a note panel from a given
/// source and reason.
/// </summary>
public enum PayReason
{
    Buy = 1,//充值得到钻石，直接购买商品
    Unlock_Level = 2,//解锁下一关
    Upgrade_Weapon = 3, // 升级武器
    Upgrade_Role = 4 // 升级角色
}


public interface GameDataInf
{
    void showNotePanel(NOTE_FROM from, NOTE_REASON reason, string data = "");
}
