/*
 * Opens the city training bar and initialises its CityExpUI panel each time it opens.
 */
using UnityEngine;

/// <summary>
/// 主城挂机（城市历练）栏：在主城里随主界面显示，离开主城关闭；内容在其历练面板里
/// </summary>
public class CityExpWnd : GUIBase
{
	public CityExpUI cityExpUI;

	protected override void OnOpen()
	{
		base.OnOpen();
		cityExpUI.Init();
	}
}
