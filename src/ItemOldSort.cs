/// <summary>
/// 物品表的 sort（EquipmentInfo.OldSort）中客户端要区别对待的类别
/// </summary>
public enum ItemOldSort
{
	BEAUTY_PAGE = 205,	//美人图页：提示倒计时结束后直接关闭，不自动使用
}
