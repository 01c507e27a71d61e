/*
 * Base for windows that UIMng spawns, opens and releases. OpenUI runs the open hooks and opens the
 * nested GUIBase parts only while the window is closed. It always recomputes the current sub
 * window, so calling it on an open window just switches the sub window. Sub windows are looked up
 * lazily and cached per SubGUIType. SwitchToSubWnd keeps only the chosen one open.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 界面基类：由 UIMng 生成、打开与释放。打开顺序 HandEvent(true) → OnOpen → InitSubWndState，关闭顺序 HandEvent(false) → OnClose
/// </summary>
public class GUIBase : MonoBehaviour
{
	/// <summary>
	/// 互斥界面打开时会关闭其他互斥界面
	/// </summary>
	public bool mutualExclusion = false;
	public bool MutualExclusion
	{
		get { return mutualExclusion; }
		set { mutualExclusion = value; }
	}
	/// <summary>
	/// 打开时是否关闭主相机（全屏背景界面）
	/// </summary>
	protected bool needCloaseMainCamera = false;
	protected GUIZLayer layer = GUIZLayer.NORMALWINDOW;
	public GUIZLayer Layer
	{
		get { return layer; }
		set { layer = value; }
	}
	/// <summary>
	/// 由 UIMng 在生成时设置
	/// </summary>
	public GUIType type = GUIType.NONE;
	/// <summary>
	/// 打开界面时未指定子界面则打开此子界面
	/// </summary>
	public SubGUIType InitSubGUIType = SubGUIType.NONE;
	protected SubGUIType curSubGUIType = SubGUIType.NONE;
	public bool IsOpen { get; protected set; }
	protected Dictionary<SubGUIType, SubWnd> subWndDic = new Dictionary<SubGUIType, SubWnd>();

	/// <summary>
	/// 列表的第 _index 行：不够时由模板 _item 复制一行放进 _grid（以两位序号命名），返回显示着的该行
	/// </summary>
	public static T GridRow<T>(List<T> _rows, T _item, UIGrid _grid, int _index) where T : MonoBehaviour
	{
		// Only one row is cloned per call, so _index may be at most _rows.Count, and callers must
		// fill rows in index order.
		if (_index >= _rows.Count)
		{
			T row = Instantiate(_item);
			row.transform.parent = _grid.transform;
			// Zero padding keeps name order equal to index order up to 99; for example, "03" sorts
			// before "10".
			row.gameObject.name = _index.ToString("D2");
			_rows.Add(row);
		}
		_rows[_index].gameObject.SetActive(true);
		return _rows[_index];
	}

	public void OpenUI(SubGUIType _subType)
	{
		if (!IsOpen)
		{
			gameObject.SetActive(true);
			IsOpen = true;
			HandEvent(true);
			OnOpen();
			// Parts open with NONE, so each one falls back to its own InitSubGUIType.
			foreach (GUIBase part in Parts()) part.OpenUI(SubGUIType.NONE);
		}
		// This runs even when the window is already open, so OpenUI(NONE) on an open window resets
		// it to InitSubGUIType.
		curSubGUIType = _subType != SubGUIType.NONE ? _subType : InitSubGUIType;
		InitSubWndState();
	}

	public virtual void CloseUI()
	{
		if (!IsOpen) return;
		IsOpen = false;
		foreach (SubWnd sub in subWndDic.Values)
		{
			if (sub != null) sub.CloseUI();
		}
		foreach (GUIBase part in Parts()) part.CloseUI();
		HandEvent(false);
		OnClose();
		// Unity's overloaded null check reports a destroyed object as null, so deactivation is
		// skipped if this object was destroyed during OnClose.
		if (this != null) gameObject.SetActive(false);
	}

	/// <summary>
	/// 预制体里嵌套的界面部件（如背景、货币栏），随本界面打开关闭
	/// </summary>
	List<GUIBase> Parts()
	{
		List<GUIBase> parts = new List<GUIBase>(GetComponentsInChildren<GUIBase>(true));
		parts.Remove(this);
		return parts;
	}

	protected virtual void OnOpen()
	{
	}

	protected virtual void OnClose()
	{
	}

	protected virtual void HandEvent(bool _bind)
	{
	}

	/// <summary>
	/// 按 curSubGUIType 打开对应子界面
	/// </summary>
	protected virtual void InitSubWndState()
	{
		if (curSubGUIType != SubGUIType.NONE) SwitchToSubWnd(curSubGUIType);
	}

	/// <summary>
	/// 打开指定子界面并关闭本界面其他子界面，返回当前子界面类型
	/// </summary>
	protected SubGUIType SwitchToSubWnd(SubGUIType _subType)
	{
		// The target is fetched before the loop because creating it adds it to subWndDic, and
		// changing the dictionary while enumerating it would throw.
		SubWnd target = GetSubWnd(_subType);
		foreach (KeyValuePair<SubGUIType, SubWnd> pair in subWndDic)
		{
			if (pair.Key != _subType && pair.Value != null) pair.Value.CloseUI();
		}
		curSubGUIType = _subType;
		if (target != null) target.OpenUI();
		return curSubGUIType;
	}

	/// <summary>
	/// 子界面：先找本界面下已有的，没有则由 UIMng 生成并挂到本界面下
	/// </summary>
	protected SubWnd GetSubWnd(SubGUIType _subType)
	{
		SubWnd sub;
		if (subWndDic.TryGetValue(_subType, out sub) && sub != null) return sub;
		Type subClass = UIMng.GetSubWndClass(_subType);
		if (subClass == null) return null;
		sub = null;
		foreach (SubWnd child in GetComponentsInChildren<SubWnd>(true))
		{
			if (subClass.IsInstanceOfType(child)) { sub = child; break; }
		}
		if (sub == null) sub = GameCenter.uIMng.CreateSubWnd(_subType, transform);
		if (sub != null)
		{
			sub.subType = _subType;
			subWndDic[_subType] = sub;
		}
		return sub;
	}
}
