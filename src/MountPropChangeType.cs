/// <summary>
/// 坐骑属性变化消息（pt_ret_ride_prop_e112 的 prop_name）
/// </summary>
public enum MountPropChangeType
{
	ID = 1,				//坐骑ID（阶）
	EXP = 2,			//经验
	EQONE = 3,			//马鞍品质
	EQTWO = 4,			//马蹄品质
	EQTHREE = 5,		//马头套品质
	EQFOUR = 6,			//装甲品质
	EQFIVE = 7,			//缰绳品质
	EQSIX = 8,			//马脚品质
	RIDINGSTATE = 9,	//骑乘状态（0 骑乘）
	MOUNTCHANGE = 10,	//幻化ID
	CRITTIP = 11,		//喂养暴击
}
