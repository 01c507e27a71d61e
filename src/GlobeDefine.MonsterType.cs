namespace Games.GlobeDefine
{
	/// <summary>
	/// 怪物类型（怪物配置的 monsterType），非 Normal 的怪物显示精英标记
	/// </summary>
	public enum MonsterType
	{
		Normal = 0,
	}
}
