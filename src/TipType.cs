/// <summary>
/// 提示消息ID
/// </summary>
public enum TipType
{
	MainTainExChangeFail = 482,	//兑换材料不足
}
