/// <summary>
/// 一个符文：是否已获得，其余取自符文配置（名字、描述、图标、所属技能、解锁条件）
/// </summary>
public class RuneInfo
{
	protected int id;
	protected bool haveGot;
	protected SkillRuneRef runeRef;

	/// <summary>
	/// haveGot is kept as passed; nothing in this class changes it later.
	/// </summary>
	public RuneInfo(int _id, bool _haveGot)
	{
		id = _id;
		haveGot = _haveGot;
		// The config is fetched once here. Every property below falls back to an empty string or 0
		// when no rune config exists for the id.
		runeRef = ConfigMng.Instance.GetSkillRuneRef(_id);
	}

	public int ID { get { return id; } }
	public bool HaveGot { get { return haveGot; } }
	public SkillRuneRef RuneRef { get { return runeRef; } }
	public string Name { get { return runeRef == null ? string.Empty : runeRef.name; } }
	public string Des { get { return runeRef == null ? string.Empty : runeRef.des; } }
	public string RuneIcon { get { return runeRef == null ? string.Empty : runeRef.runeIcon; } }
	public int SkillMainId { get { return runeRef == null ? 0 : runeRef.skillMainId; } }
	public int UnlockSkillLv { get { return runeRef == null ? 0 : runeRef.unlockSkillLv; } }
	public int UnlockItem { get { return runeRef == null ? 0 : runeRef.unlockItem; } }
	public int UnlockPrice { get { return runeRef == null ? 0 : runeRef.unlockPrice; } }
}
