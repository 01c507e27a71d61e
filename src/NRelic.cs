/*
 * Holds inspector references for one relic cell and has no behaviour of its own.
 */
using UnityEngine;

/// <summary>
/// 遗物界面中的一个遗物格子
/// </summary>
public class NRelic : MonoBehaviour
{
	public UISpriteEx pic;
	public UILabel getNum;
	public GameObject isActive;
	public GameObject redPoint;
	/// <summary>格子里遗物的ID</summary>
	public int index;
}
