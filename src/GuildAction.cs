/// <summary>
/// 公会操作码（pt_action_* 的 action；服务器 pt_guild_succeed_d115 的 success_action 用同样的值）
/// </summary>
public enum GuildAction
{
	/// <summary>
	/// These values go to the server as they are and match its success_action, so no member may be
	/// renumbered. The range runs without gaps from 1401 to 1433.
	/// </summary>
	GUILDAPPLY = 1401,          //申请列表 / 审批
	MEMBER = 1402,              //成员列表
	NEWMEMBER = 1403,           //新申请的成员
	PUBLICINFO = 1404,          //公会公共信息
	CHECKDETAILS = 1405,        //查看公会详情
	REPLY = 1406,               //回复入会申请
	REVISENOTICE = 1407,        //修改公告
	OUTGUILD = 1408,            //退出 / 踢出公会
	POSITIONCHANGE = 1409,      //任免职位
	DONATE = 1410,              //捐献，data 为档次
	DONATERECORD = 1411,        //捐献记录
	QUEUED = 1412,              //战利品排队
	JoinUs = 1413,              //加入公会
	KickOut = 1414,             //踢人
	Dissolve = 1415,            //解散
	Quit = 1416,                //退出
	ChairmanDelate = 1417,      //会长被弹劾成功
	ImpeachStatistics = 1418,   //弹劾票数
	ImpeachPresident = 1419,    //投票弹劾会长
	ReqBonusList = 1420,        //红包奖励列表
	ReqPacketNum = 1421,        //红包次数
	ReqPacketState = 1422,      //红包状态
	ReqSendPacket = 1423,       //发红包
	ReqReceivePacket = 1424,    //领红包
	ReqRankReward = 1425,       //公会排名奖励
	ReqTeamCopyList = 1426,     //组队副本列表
	ReqCopyTeamList = 1427,     //副本的报名队伍
	ReqJoinScene = 1428,        //进入公会副本
	DismissCallUpon = 1429,     //解散召集
	JoinExistsCallUpon = 1430,  //加入已有召集
	RefuseCallUpon = 1431,      //拒绝召集
	CancelCallUpon = 1432,      //取消召集
	ReqLeaveCallUpon = 1433,    //离开召集
}
