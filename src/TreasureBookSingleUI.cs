/*
 * Shows one growth-book entry as its raw id and state numbers, with no lookup or formatting.
 */
using UnityEngine;

/// <summary>
/// 成长宝典的一行：条目ID与服务端下发的状态
/// </summary>
public class TreasureBookSingleUI : MonoBehaviour
{
	public UILabel idLab;
	public UILabel stateLab;

	public void SetData(int _id, int _state)
	{
		idLab.text = _id.ToString();
		stateLab.text = _state.ToString();
	}
}
