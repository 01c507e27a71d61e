/*
 * Registers a UI widget with the newbie guide manager under its instanceID when it starts, and
 * removes the registration when it is destroyed.
 */
using UnityEngine;

/// <summary>
/// 新手引导要指向的控件：instanceID 非 0 时登记到新手引导管理类，销毁时注销
/// </summary>
public class UIInstanceCtrl : MonoBehaviour
{
	/// <summary>控件编号，对应引导配置里的 widgetID；0 表示不参与引导</summary>
	public int instanceID = 0;

	void Start()
	{
		if (instanceID != 0) AddToMng();
	}

	/// <summary>注册控件到管理类</summary>
	public void AddToMng()
	{
		// Skips the registration when the newbie guide manager does not exist yet.
		if (GameCenter.newbieGuideMng != null) GameCenter.newbieGuideMng.AddWidget(this);
	}

	void OnDestroy()
	{
		UIInstanceCtrl cur;
		// Unregisters only when the manager's entry for this id is this very object, so destroying
		// a second widget with the same id does not remove another widget's registration.
		if (GameCenter.newbieGuideMng != null && GameCenter.newbieGuideMng.NewGuideWidget.TryGetValue(instanceID, out cur) && cur == this)
			GameCenter.newbieGuideMng.DeleteWidget(this);
	}
}
