/// <summary>
/// 比赛数据
/// </summary>
public class CompetitionData
{
}
