/*
 * Reads game data from PlayerPrefs under the enum name, such as the score that Program stores
 * under G_DATA_SCORE_VALUE. It gives 0 or an empty string when nothing is stored; fromServer is
 * ignored.
 */
using UnityEngine;

/// <summary>
/// 游戏数据，以类型名存于PlayerPrefs；fromServer只取false：都是本地值
/// </summary>
public class GameDataManager
{
    public static int getVali(G_DataType type, bool fromServer)
    {
        return PlayerPrefs.GetInt(type.ToString(), 0);
    }

    public static float getValf(G_DataType type, bool fromServer)
    {
        return PlayerPrefs.GetFloat(type.ToString(), 0);
    }

    public static string getValstr(G_DataType type, bool fromServer)
    {
        return PlayerPrefs.GetString(type.ToString(), "");
    }
}
