/*
 * ResetLayer pushes originalLayer onto this object and all its descendants through the recursive
 * SetLayer. originalLayer is 0 until ResetOriginalLayer sets it. Init only stores the actor info
 * and the FX controller.
 */
using UnityEngine;

/// <summary>
/// 角色外观：记录所属角色信息并管理模型所在的层
/// </summary>
public class SmartActorRendererCtrl : MonoBehaviour
{
	protected int originalLayer;
	protected ActorInfo actorInfo;
	protected FXCtrl fxCtrl;

	public void ResetOriginalLayer(int _layer)
	{
		originalLayer = _layer;
	}

	/// <summary>
	/// 整个模型层级回到原始层
	/// </summary>
	public void ResetLayer()
	{
		SetLayer(transform, originalLayer);
	}

	public virtual void Init(ActorInfo _info, FXCtrl _fxCtrl)
	{
		actorInfo = _info;
		fxCtrl = _fxCtrl;
	}

	public virtual void OnUpdateRenderQuality(SystemSettingMng.RendererQuality _quality)
	{
	}

	protected static void SetLayer(Transform _trans, int _layer)
	{
		// A negative layer changes nothing, and this check stops the whole recursion at the root.
		if (_layer < 0) return;
		_trans.gameObject.layer = _layer;
		for (int i = 0; i < _trans.childCount; i++)
		{
			SetLayer(_trans.GetChild(i), _layer);
		}
	}
}
