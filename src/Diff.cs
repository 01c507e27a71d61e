/// <summary>
/// 章节难度（DungeonChapter.diff，DungeonMng.CurChapterDiff 默认 0 即普通）
/// </summary>
public enum Diff
{
	NORMAL = 0,	//普通
	HARD = 1,	//噩梦
}
