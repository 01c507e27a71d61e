using UnityEngine;

/// <summary>
/// 项目自己的格子排版：排版（Reposition）同 UIGrid；嵌套的 Arrangement 供 XLua 生成的签名使用
/// </summary>
public class UIExGrid : UIGrid
{
	public enum Arrangement
	{
		Horizontal,
		Vertical,
	}
}
