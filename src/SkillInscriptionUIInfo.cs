/// <summary>
/// 一条铭文：配置加上服务器下发的等级（0 为未开启）
/// </summary>
public class SkillInscriptionUIInfo
{
	protected InscriptionConfigRef curRef;
	/// <summary>
	/// Starts at 0 and changes only through UpdateServerData, which stores the value as given.
	/// </summary>
	protected int level;

	public SkillInscriptionUIInfo(InscriptionConfigRef _ref)
	{
		curRef = _ref;
	}

	public InscriptionConfigRef CurRef { get { return curRef; } }
	public int Level { get { return level; } }

	public void UpdateServerData(int _level)
	{
		level = _level;
	}
}
