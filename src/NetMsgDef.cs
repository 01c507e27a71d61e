/// <summary>
/// 成就协议：MSG_GC_* 为服务端消息ID，MSG_CG_* 为客户端请求的 action
/// </summary>
public class NetMsgDef
{
	public enum ID
	{
		MSG_CG_ACHIEVE = 1180,			//获取成就数据
		MSG_CG_ACHIEVEREWARD = 1181,	//领取成就奖励
		MSG_CG_TOTAL_ACHIEVE = 1182,	//获取成就总数据
		MSG_CG_UPLEVEL_ACHIEVE = 1183,	//成就升级
		/// <summary>
		/// Server ids equal the hex suffix of their packet class names.
		/// </summary>
		MSG_GC_ACHIEVE = 0xe11a,		//pt_ret_achieves_e11a
		MSG_GC_TOTAL_ACHIEVE = 0xe11b,	//pt_ret_total_achieve_e11b
	}
}
