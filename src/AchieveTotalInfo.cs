/*
 * Holds the achievement level and experience taken from the server message, and looks up the
 * current and next level rows in the config. The row count of the config table serves as the
 * maximum level.
 */
using st.net.NetBase;

/// <summary>
/// 成就等级与成就经验
/// </summary>
public class AchieveTotalInfo
{
	/// <summary>成就分类（AchievementRef.type）</summary>
	public enum Type
	{
		None = 0,
		Challenge = 1,	//挑战榜
		Equip = 2,		//装备榜
		Level = 3,		//等级榜
		Fight = 4,		//战力榜
	}

	protected int level;
	protected int exp;

	/// <summary>还没收到服务端数据时：0 级</summary>
	public AchieveTotalInfo()
	{
	}

	/// <summary>某一级（用于预览下一级）</summary>
	public AchieveTotalInfo(int _level)
	{
		level = _level;
	}

	public AchieveTotalInfo(pt_ret_total_achieve_e11b _data)
	{
		level = (int)_data.level;
		exp = (int)_data.exp;
	}

	public int CurAchieveLevel
	{
		get { return level; }
	}

	public AchieveLevelRef curAchieveLevelRef
	{
		get { return ConfigMng.Instance.GetAchieveLevelRef(level); }
	}

	public AchieveLevelRef NextAchieveLevelRef
	{
		// At the maximum level the next row is null, which also makes the progress rate 0.
		get { return level + 1 > MaxAchieveLevel ? null : ConfigMng.Instance.GetAchieveLevelRef(level + 1); }
	}

	public int MaxAchieveLevel
	{
		get { return ConfigMng.Instance.GetAchieveLevelRefTableLenth(); }
	}

	/// <summary>
	/// 当前经验 / 升下一级所需经验；满级或没有配置时为0
	/// </summary>
	public float CurAchieveLevelExpProcessRate
	{
		get
		{
			// Level 0 looks up no row, so a fresh instance reports 0.
			AchieveLevelRef cur = level > 0 ? curAchieveLevelRef : null;
			int need = cur != null ? cur.exp : 0;
			if (need <= 0 || NextAchieveLevelRef == null) return 0;
			// Example: exp 30 against a current row needing 120 gives 0.25.
			return (float)exp / need;
		}
	}
}
