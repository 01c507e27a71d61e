/*
 * Extension that sets one layer on an object and every descendant, recursively; a null object or a
 * negative layer changes nothing.
 */
using UnityEngine;

public static class GameObjectExtension
{
	/// <summary>
	/// 对象及其全部子对象放到同一层
	/// </summary>
	public static void SetMaskLayer(this GameObject _obj, int _layer)
	{
		if (_obj == null || _layer < 0) return;
		_obj.layer = _layer;
		for (int i = 0; i < _obj.transform.childCount; i++)
		{
			_obj.transform.GetChild(i).gameObject.SetMaskLayer(_layer);
		}
	}
}
