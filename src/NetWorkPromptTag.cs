/// <summary>
/// 商城刷新请求的来源：打开界面时自动刷新，或玩家花钻石刷新
/// </summary>
public enum NetWorkPromptTag
{
	_C2SAskRefresh = 2007,		//打开界面
	__C2SAskRefresh = 2008,	//花费钻石刷新
}
