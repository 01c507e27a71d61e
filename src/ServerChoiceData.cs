/// <summary>
/// 服务器列表中的一项
/// </summary>
public class ServerChoiceData
{
	public int serverID;
	/// <summary>
	/// The string fields start empty rather than null when the parameterless constructor is used.
	/// </summary>
	public string serverName = string.Empty;
	public SeverStatusType serverStatus;
	public string serverIP = string.Empty;
	public string serverPort = string.Empty;

	public ServerChoiceData()
	{
	}

	/// <summary>
	/// Each argument is stored as given, with no checks.
	/// </summary>
	public ServerChoiceData(int _id, string _name, SeverStatusType _status, string _ip, string _port)
	{
		serverID = _id;
		serverName = _name;
		serverStatus = _status;
		serverIP = _ip;
		serverPort = _port;
	}
}
