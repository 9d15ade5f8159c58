/// <summary>
/// Each name's ToString text serves as a PlayerPrefs key for game data.
/// </summary>
public enum G_DataType
{
    CHANNEL,
    G_DATA_SCORE_VALUE,
    G_DATA_DISTANCE
}
