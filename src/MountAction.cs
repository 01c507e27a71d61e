/// <summary>
/// 坐骑操作请求码（pt_action_* 的 action）
/// </summary>
public enum MountAction
{
	GETMOUNT = 1111,			//请求坐骑数据
	MOUNT_RIDE_STATE = 1112,	//上下马（1 上马 0 下马）
	FEEDMOUNT = 1113,			//喂养坐骑（次数）
	UPEQ = 1114,				//升阶坐骑装备（坐骑装备配置ID）
	CHANGEMOUNT = 1115,			//幻化（幻化ID）
}
