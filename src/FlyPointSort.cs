/// <summary>
/// 传送点种类（FlyPointRef.sort）
/// </summary>
public enum FlyPointSort
{
	targetScene = 1,
	recall,
}
