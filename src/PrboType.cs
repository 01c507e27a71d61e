/// <summary>
/// 功能预告配置的类型（SysFunProRef.prbo）：开启或关闭 extraStr 列出的功能预告
/// </summary>
public enum PrboType
{
	OpenFun = 1,
	CloseFun = 2,
}
