/// <summary>
/// 创建角色阶段：打开创角界面，记录当前选中的职业
/// </summary>
public class CharacterCreateStage : GameStage
{
	public PlayerBaseInfo CurSelectRole;

	void Start()
	{
		GameCenter.uIMng.SwitchToUI();
		GameCenter.uIMng.SwitchToUI(GUIType.CREATECHAR);
	}
}
