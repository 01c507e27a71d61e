/// <summary>
/// 试炼界面的入口：选好试炼种类后打开副本界面的试炼难度页
/// </summary>
public static class NewTrialMainWnd
{
	public static void OpenTrialsWndByType(TrialsOpenType _type)
	{
		// The type is stored before the switch, so it is already set when the dungeon window
		// opens.
		GameCenter.trialFarmMng.TrialsOpenType = _type;
		GameCenter.uIMng.SwitchToUI(GUIType.DUNGEON, SubGUIType.TRIALSDIFFICULT);
	}
}
