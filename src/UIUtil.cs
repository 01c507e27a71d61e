/*
 * Instantiates a prefab under a parent, takes the parent's layer and restores the prefab's local
 * transform.
 */
using UnityEngine;

/// <summary>
/// 界面工具
/// </summary>
public static class UIUtil
{
	/// <summary>
	/// 以 _prefab 为模板在 _parent 下创建一个子物体，保持原有的本地位置、旋转与缩放
	/// </summary>
	public static GameObject CreateGameObject(GameObject _parent, GameObject _prefab)
	{
		if (_prefab == null) return null;
		GameObject go = Object.Instantiate(_prefab);
		if (_parent != null)
		{
			go.transform.parent = _parent.transform;
			go.layer = _parent.layer;
		}
		// Assigning parent keeps world placement, so local values are copied back afterward; with
		// no parent they act as world values.
		go.transform.localPosition = _prefab.transform.localPosition;
		go.transform.localRotation = _prefab.transform.localRotation;
		go.transform.localScale = _prefab.transform.localScale;
		return go;
	}
}
