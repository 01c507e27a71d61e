/// <summary>
/// 副本相关的操作请求码（pt_action_* 的 action）
/// </summary>
public enum MSG_DUNGEON
{
	/// <summary>
	/// Consecutive codes from 1180 to 1192, sent as the action of pt_action_* requests.
	/// </summary>
	REQ_COPY_TIMES = 1180,			//请求副本次数
	REQ_COPY_ENTER = 1181,			//请求进入副本
	REQ_RESET_CD = 1182,			//重置副本CD
	CANCLE_DO_MATCH = 1183,			//退出匹配队列
	CANCLE_READY_MATCH = 1184,		//匹配准备取消
	SUBMIT_READY = 1185,			//匹配准备完成
	COPY_QUIT = 1186,				//离开副本
	COPY_QUIT_AND_RELIVE = 1187,	//死亡时离开副本并复活
	SWEEP_DUNGEON = 1188,			//副本扫荡
	REQ_GET_REWARD = 1189,			//领取宝箱
	REQ_REWARD_INFO = 1190,			//已领取宝箱列表
	GET_PHYSICALTIMES = 1191,		//剩余体力次数
	BUY_PHYSICALTIMES = 1192,		//购买体力次数
}
