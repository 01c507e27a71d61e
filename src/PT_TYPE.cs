/// <summary>
/// 按名字注册的服务器消息 ID（与 pt_xxx 类名的十六进制后缀一致）
/// </summary>
public enum PT_TYPE
{
	PT_MASTERY_INFO = 0xd020,				//pt_mastery_d020
	PT_MASTERY_UPDATE = 0xd021,				//pt_mastery_update_d021
	PT_STORE_INFO = 0xd033,					//pt_store_info_d033
	PT_MYSTERY_STORE_DATA_INFO = 0xd413,	//pt_mystery_store_data_d413
}
