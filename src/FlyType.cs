/// <summary>
/// Eight kinds, with None first at 0 and the other seven valued 1 to 7.
/// </summary>
public enum FlyType
{
	None,
	AbyssBox,
	Adventure,
	Archaeology,
	NPC,
	Scene,
	Task,
	WildBoss,
}
