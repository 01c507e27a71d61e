/// <summary>
/// 参数表（paraConfig）中按名字使用的行 ID
/// </summary>
public static class ParaTypeCode
{
	/// <summary>体力上限</summary>
	public const int GoldRushLimit = 934;
}
