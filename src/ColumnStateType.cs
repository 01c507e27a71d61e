/// <summary>
/// 宠物栏位状态操作（PetMng.C2S_ActivePetList 的 action）
/// </summary>
public enum ColumnStateType
{
	CST_READY = 12,	//设为出战（待命）
}
