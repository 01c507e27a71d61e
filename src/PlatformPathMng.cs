/// <summary>
/// 按平台区分的资源路径
/// </summary>
public class PlatformPathMng
{
	/// <summary>
	/// WWW 地址的协议
	/// </summary>
	public enum wwwProtocolType
	{
		file,
		http,
	}

	/// <summary>
	/// 本程序只有一种平台目录，子路径原样返回（统一用 / 分隔）
	/// </summary>
	public static string SubPathByPlatform(string _path)
	{
		return _path.Replace('\\', '/');
	}

	/// <summary>
	/// 数据目录下的完整文件路径
	/// </summary>
	public static string GetFilePath(string _path, AssetPathType _type, string _extension)
	{
		return AssetMng.GetPathWithoutExtension(_path, _type) + _extension;
	}
}
