/// <summary>
/// Identifies which platform SDK is active; zero stands for none.
/// </summary>
public enum SDKType
{
    None = 0,
    Qihoo = 1,
    Baidu = 2,
    QQ = 3,
    PPS = 4,
    AnZhi = 5,
    Momo = 6,
    LeTV = 7,
    Lenvov = 8,
    MI = 9
}
