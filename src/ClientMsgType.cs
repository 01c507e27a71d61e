/// <summary>
/// 客户端提示消息ID（ServerMSGRef 表的 id）
/// </summary>
public enum ClientMsgType
{
	CM_ITEM_NOT_ENOUGH = 12,                        //{0}不足
	CM_UP_LEVEL_LIMITED = 13,                       //等级已达上限
	CM_ENTOURAGE_ADD_MASTERY_COST_NOT_ENOUGH = 14,  //随从精通材料不足
}
