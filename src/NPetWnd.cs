using UnityEngine;

/// <summary>
/// 宠物界面
/// </summary>
public class NPetWnd: GUIBase
{
	
	
}
