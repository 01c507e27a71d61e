/// <summary>
/// 服务器消息号，值为对应回包类名的十六进制后缀
/// </summary>
public enum MessageID
{
	/// <summary>
	/// Each value equals the hex suffix of its reply class name.
	/// </summary>
	S2C_GET_CHAPTER = 0xd139,            //pt_chapter_info_d139
	S2C_GET_REWARD_SUCCEED = 0xd142,     //pt_chapter_succeed_d142
	S2C_SCENE_BRANCHING_INFO = 0xd145,   //pt_scene_branching_info_d145
}
