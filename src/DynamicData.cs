/// <summary>
/// 本局的动态数据
/// </summary>
public class DynamicData
{
    public static float RunDistance = 0;
}
