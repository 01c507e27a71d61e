/// <summary>
/// Game-wide constants.
/// </summary>
public static class GameConst
{
	/// <summary>Extension of the data files; the one ConfigMng's constructor sets.</summary>
	public static string extension { get { return ConfigMng.extension; } }
}
