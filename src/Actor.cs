/*
 * Base component for scene objects; subclasses can set isDummy_, but outside code can only read
 * isDummy, and Show toggles only the animationRoot model.
 */
using UnityEngine;

/// <summary>
/// 场景中一切对象的基类。isDummy 为真时只有占位对象、模型尚未建立；animationRoot 为模型根节点
/// </summary>
public class Actor : MonoBehaviour
{
	public Transform animationRoot;
	protected bool isDummy_ = false;

	public bool isDummy
	{
		get { return isDummy_; }
	}

	/// <summary>
	/// 显示或隐藏模型（占位对象本身保留，位置照常更新）
	/// </summary>
	public virtual void Show(bool _show)
	{
		// Without a model root, Show does nothing.
		if (animationRoot != null) animationRoot.gameObject.SetActive(_show);
	}
}
