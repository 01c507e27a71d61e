using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/archeologyEnemy）
/// </summary>
public class ArcheologyEnemyRef
{
	public int id;
	public string enemyName = string.Empty;
}

/// <summary>
/// 配置表（ArcheologyEnemyRef 的行表）
/// </summary>
public class ArcheologyEnemyRefTable : AssetTable
{
	public List<ArcheologyEnemyRef> infoList = new List<ArcheologyEnemyRef>();
}
