/// <summary>
/// 好友系统发给服务器的操作码（pt_action_d002 / pt_action_int_d003 / pt_action_string_d004 的 action）
/// </summary>
public enum MyFriendActionType
{
	AskForFriends = 1101,       //请求好友名单（登录时）
	AskFriendsScene = 1102,     //请求好友名单（打开好友界面，含所在场景）
	AskForRecommend = 1103,     //请求推荐名单
	AskForAddAll = 1104,        //推荐名单一键全部添加
	AskForAddFriend = 1105,     //按名字添加好友
	PlayerIsMyFriends = 1106,   //按ID添加好友
	AskForDelFriend = 1107,     //删除好友
	AskForEnemy = 1108,         //请求仇人名单
	AskForDelRevenge = 1109,    //删除仇人
	AskForHistoryAdd = 1110,    //历史记录中的人全部加为好友
	AskForPraise = 1111,        //按ID给好友点赞
	ThumbUP = 1112,             //按名字点赞
	AskForBlackList = 1113,     //请求黑名单
	AddBlackList = 1114,        //按ID拉黑
	AddBlackListForName = 1115, //按名字拉黑
	DelBlackList = 1116,        //按ID移出黑名单
	/// <summary>
	/// Alias with the same value 1116, so both names send the same action.
	/// </summary>
	DelBlackListForId = DelBlackList,
}
