/// <summary>
/// 主城：离开副本回城后所在的阶段
/// </summary>
public class CityStage : PlayGameStage
{
}
