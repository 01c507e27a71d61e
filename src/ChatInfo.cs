/// <summary>
/// 一条聊天消息：频道、发送者的 VIP、阵营和军衔、内容，以及附带的物品、组队邀请或语音
/// </summary>
public class ChatInfo
{
	/// <summary>
	/// Values start at 1 and match ChatWnd's channel toggles, where toggle i is value i+1.
	/// </summary>
	public enum Type
	{
		World = 1,
		Camp = 2,
		Guild = 3,
		Team = 4,
		Private = 5,
		System = 6,
	}
	public enum OperaterType
	{
	}
	public enum ChatHornType
	{
	}

	public Type chatType;
	public ulong senderID;
	public string senderName = string.Empty;
	public string content = string.Empty;
	/// <summary>发送者阵营名，空为不显示</summary>
	public string camp = string.Empty;
	public int campID;
	public int sendVipLv;
	public int sendMilitaryLv;
	/// <summary>附带的物品</summary>
	public EquipmentInfo equipInfo;
	/// <summary>
	/// These flags say what a message carries; ChatMng sets isContinEquipment together with
	/// equipInfo.
	/// </summary>
	public bool isContinEquipment;
	public bool isContinTeamMessage;
	public bool isContinVoice;
	/// <summary>语音在服务器上的地址</summary>
	public string voiceUrlPath = string.Empty;
	public OperaterState operater = OperaterState.NONE;
	/// <summary>内容标签排版后的溢出方式</summary>
	public UILabel.Overflow curTextOverFlow = UILabel.Overflow.ShrinkContent;

	/// <summary>频道标签，如 "[世界]"</summary>
	public string ChatType
	{
		get
		{
			switch (chatType)
			{
				case Type.World: return "[世界]";
				case Type.Camp: return "[阵营]";
				case Type.Guild: return "[公会]";
				case Type.Team: return "[队伍]";
				case Type.Private: return "[私聊]";
				// Any value without its own case, System included, shows as [系统].
				default: return "[系统]";
			}
		}
	}

	/// <summary>
	/// Empty for VIP 0 or below; level 5 shows as "V5".
	/// </summary>
	public string SendVipLv { get { return sendVipLv > 0 ? "V" + sendVipLv : string.Empty; } }
	public string CurCampName { get { return camp; } }

	/// <summary>发送者的军衔名</summary>
	public string SendMilitaryLevel
	{
		get
		{
			if (sendMilitaryLv <= 0) return string.Empty;
			// The rank name is looked up by both camp and level, so the same level can have
			// different names in different camps; a missing row gives empty.
			MilitaryLevelRef militaryRef = ConfigMng.Instance.GetMilitary(campID, sendMilitaryLv);
			return militaryRef == null ? string.Empty : militaryRef.rankname;
		}
	}

	/// <summary>"名字：内容"，系统消息只有内容</summary>
	public string ChatContent
	{
		// System messages and messages with no sender name show only the content; otherwise sender
		// A with "hi" gives "A：hi".
		get { return chatType == Type.System || string.IsNullOrEmpty(senderName) ? content : senderName + "：" + content; }
	}

	public EquipmentInfo EquipInfo { get { return equipInfo; } }
	public OperaterState Operater { get { return operater; } }
	public string VoiceUrlPath { get { return voiceUrlPath; } }
}
