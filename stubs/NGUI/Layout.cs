// Stand-in for NGUI 3.x (third-party UI kit): layout (UIGrid, UITable, UIScrollView, SpringPanel,
// UICenterOnChild). Grids and tables really set their children's localPosition; scrolling moves the
// panel at once (no springs, no momentum), nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

/// <summary>Lays its children out in cells, row by row (or column by column).</summary>
public class UIGrid : UIWidgetContainer
{
	public enum Arrangement { Horizontal, Vertical, CellSnap }
	public enum Sorting { None, Alphabetic, Horizontal, Vertical, Custom }
	public delegate void OnReposition();

	public Arrangement arrangement = Arrangement.Horizontal;
	public Sorting sorting = Sorting.None;
	public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
	/// <summary>Cells per row (Horizontal) or per column (Vertical); 0 means one line.</summary>
	public int maxPerLine = 0;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool animateSmoothly = false;
	/// <summary>Inactive children take no cell.</summary>
	public bool hideInactive = true;
	public bool keepWithinPanel = false;
	public OnReposition onReposition;
	public System.Comparison<Transform> onCustomSort;
	/// <summary>Set to lay the grid out on its next Update.</summary>
	public bool repositionNow = false;

	public static int SortByName(Transform a, Transform b) { return string.CompareOrdinal(a.name, b.name); }
	public static int SortHorizontal(Transform a, Transform b) { return a.localPosition.x.CompareTo(b.localPosition.x); }
	public static int SortVertical(Transform a, Transform b) { return b.localPosition.y.CompareTo(a.localPosition.y); }

	protected virtual void Start() { Reposition(); }

	protected virtual void Update()
	{
		if (!repositionNow) return;
		repositionNow = false;
		Reposition();
	}

	/// <summary>The children that take a cell, in layout order.</summary>
	public List<Transform> GetChildList() { return Children(transform, hideInactive, sorting, onCustomSort); }

	internal static List<Transform> Children(Transform parent, bool hideInactive, Sorting sorting, System.Comparison<Transform> custom)
	{
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < parent.childCount; ++i)
		{
			Transform t = parent.GetChild(i);
			if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
		}
		System.Comparison<Transform> cmp = sorting == Sorting.Alphabetic ? SortByName : sorting == Sorting.Horizontal ? SortHorizontal
			: sorting == Sorting.Vertical ? SortVertical : sorting == Sorting.Custom ? custom : null;
		if (cmp == null) return list;
		// Stable, so equal keys keep their sibling order.
		List<Transform> order = new List<Transform>(list);
		list.Sort((a, b) => { int c = cmp(a, b); return c != 0 ? c : order.IndexOf(a).CompareTo(order.IndexOf(b)); });
		return list;
	}

	public Transform GetChild(int index)
	{
		List<Transform> list = GetChildList();
		return index >= 0 && index < list.Count ? list[index] : null;
	}

	public int GetIndex(Transform trans) { return GetChildList().IndexOf(trans); }

	/// <summary>Puts the transform under the grid and lays the grid out.</summary>
	public void AddChild(Transform trans) { AddChild(trans, true); }

	public void AddChild(Transform trans, bool sort)
	{
		if (trans == null) return;
		if (trans.parent != transform) trans.parent = transform;
		Reposition();
	}

	public virtual void Reposition()
	{
		repositionNow = false;
		List<Transform> list = GetChildList();
		if (arrangement == Arrangement.CellSnap)
		{
			foreach (Transform t in list)
			{
				Vector3 p = t.localPosition;
				if (cellWidth > 0f) p.x = Mathf.Round(p.x / cellWidth) * cellWidth;
				if (cellHeight > 0f) p.y = Mathf.Round(p.y / cellHeight) * cellHeight;
				t.localPosition = p;
			}
		}
		else
		{
			int x = 0, y = 0, maxX = 0, maxY = 0;
			foreach (Transform t in list)
			{
				Vector3 p = t.localPosition;
				t.localPosition = arrangement == Arrangement.Horizontal
					? new Vector3(cellWidth * x, -cellHeight * y, p.z)
					: new Vector3(cellWidth * y, -cellHeight * x, p.z);
				maxX = Mathf.Max(maxX, x);
				maxY = Mathf.Max(maxY, y);
				if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
			}
			if (pivot != UIWidget.Pivot.TopLeft && list.Count > 0)
			{
				// The pivot picks which point of the laid-out block sits at the grid's origin.
				Vector2 po = UIWidget.GetPivotOffset(pivot);
				float w = arrangement == Arrangement.Horizontal ? maxX * cellWidth : maxY * cellWidth;
				float h = arrangement == Arrangement.Horizontal ? maxY * cellHeight : maxX * cellHeight;
				float fx = Mathf.Lerp(0f, w, po.x), fy = Mathf.Lerp(-h, 0f, po.y);
				foreach (Transform t in list)
				{
					Vector3 p = t.localPosition;
					t.localPosition = new Vector3(p.x - fx, p.y - fy, p.z);
				}
			}
		}
		if (onReposition != null) onReposition();
	}
}

/// <summary>Lays its children out in a table whose cells fit each child's widget bounds.</summary>
public class UITable : UIWidgetContainer
{
	public enum Direction { Down, Up }
	public delegate void OnReposition();

	/// <summary>Cells per row; 0 means one row.</summary>
	public int columns = 0;
	public Direction direction = Direction.Down;
	public UIGrid.Sorting sorting = UIGrid.Sorting.None;
	public bool hideInactive = true;
	public bool keepWithinPanel = false;
	public Vector2 padding = Vector2.zero;
	public OnReposition onReposition;
	public System.Comparison<Transform> onCustomSort;
	public bool repositionNow = false;

	protected virtual void Start() { Reposition(); }

	protected virtual void Update()
	{
		if (!repositionNow) return;
		repositionNow = false;
		Reposition();
	}

	public List<Transform> GetChildList() { return UIGrid.Children(transform, hideInactive, sorting, onCustomSort); }

	public virtual void Reposition()
	{
		repositionNow = false;
		List<Transform> list = GetChildList();
		int cols = columns > 0 ? columns : Mathf.Max(1, list.Count);
		int rows = list.Count == 0 ? 0 : (list.Count + cols - 1) / cols;
		Bounds[] b = new Bounds[list.Count];
		float[] colW = new float[cols];
		float[] rowH = new float[Mathf.Max(1, rows)];
		for (int i = 0; i < list.Count; ++i)
		{
			b[i] = NGUIMath.CalculateRelativeWidgetBounds(list[i]);
			colW[i % cols] = Mathf.Max(colW[i % cols], b[i].size.x);
			rowH[i / cols] = Mathf.Max(rowH[i / cols], b[i].size.y);
		}
		float y = 0f;
		for (int r = 0; r < rows; ++r)
		{
			float x = 0f;
			for (int c = 0; c < cols && r * cols + c < list.Count; ++c)
			{
				int i = r * cols + c;
				Transform t = list[i];
				Vector3 p = t.localPosition;
				// Each child's bounds' top-left goes to its cell's top-left (bottom-left when Up).
				float px = x + padding.x - b[i].min.x;
				float py = direction == Direction.Down ? -y - padding.y - b[i].max.y : y + padding.y - b[i].min.y;
				t.localPosition = new Vector3(px, py, p.z);
				x += colW[c] + padding.x * 2f;
			}
			y += rowH[r] + padding.y * 2f;
		}
		if (onReposition != null) onReposition();
	}
}

/// <summary>
/// A scrollable panel. Scrolling moves the panel's transform and shifts its clipOffset the other way,
/// at once. Content bounds come from the widgets under it.
/// </summary>
public class UIScrollView : MonoBehaviour
{
	public enum Movement { Horizontal, Vertical, Unrestricted, Custom }
	public delegate void OnDragNotification();

	public Movement movement = Movement.Horizontal;
	public bool restrictWithinPanel = true;
	public float momentumAmount = 35f;
	public UIProgressBar horizontalScrollBar;
	public UIProgressBar verticalScrollBar;
	public OnDragNotification onDragStarted;
	public OnDragNotification onDragFinished;

	/// <summary>Last Scroll delta (kept; nothing moves on its own).</summary>
	protected float mScroll = 0f;

	public UIPanel panel { get { return GetComponent<UIPanel>(); } }

	/// <summary>Content bounds in the panel's space.</summary>
	public virtual Bounds bounds { get { return NGUIMath.CalculateRelativeWidgetBounds(transform); } }

	public bool canMoveHorizontally { get { return movement == Movement.Horizontal || movement == Movement.Unrestricted; } }
	public bool canMoveVertically { get { return movement == Movement.Vertical || movement == Movement.Unrestricted; } }

	/// <summary>True when the content is wider than the view (and the view scrolls sideways).</summary>
	public virtual bool shouldMoveHorizontally
	{
		get { UIPanel p = panel; return canMoveHorizontally && p != null && bounds.size.x > p.GetViewSize().x; }
	}

	public virtual bool shouldMoveVertically
	{
		get { UIPanel p = panel; return canMoveVertically && p != null && bounds.size.y > p.GetViewSize().y; }
	}

	/// <summary>Back to the content's start (its top-left).</summary>
	public void ResetPosition() { SetDragAmount(0f, 0f, false); }

	/// <summary>
	/// Moves the view over the content: x 0 shows the left edge, 1 the right; y 0 the top, 1 the bottom.
	/// An axis whose content fits in the view does not move.
	/// </summary>
	public virtual void SetDragAmount(float x, float y, bool updateScrollbars)
	{
		UIPanel p = panel;
		if (p == null) return;
		Bounds b = bounds;
		Vector4 clip = p.finalClipRegion;
		Vector2 view = p.GetViewSize();
		Vector3 delta = Vector3.zero;
		if (canMoveHorizontally && b.size.x > view.x) delta.x = b.min.x + (b.size.x - view.x) * x + view.x * 0.5f - clip.x;
		if (canMoveVertically && b.size.y > view.y) delta.y = b.max.y - (b.size.y - view.y) * y - view.y * 0.5f - clip.y;
		MoveRelative(-delta);
		if (!updateScrollbars) return;
		if (horizontalScrollBar != null) horizontalScrollBar.value = x;
		if (verticalScrollBar != null) verticalScrollBar.value = y;
	}

	/// <summary>Moves the panel by the offset; the clip moves the other way so the view stays put.</summary>
	public virtual void MoveRelative(Vector3 relative)
	{
		if (relative.x == 0f && relative.y == 0f && relative.z == 0f) return;
		transform.localPosition = transform.localPosition + relative;
		UIPanel p = panel;
		if (p != null)
		{
			Vector2 co = p.clipOffset;
			p.clipOffset = new Vector2(co.x - relative.x, co.y - relative.y);
		}
	}

	/// <summary>Moves to match the scroll bars.</summary>
	public virtual void UpdatePosition()
	{
		float x = horizontalScrollBar != null ? horizontalScrollBar.value : 0f;
		float y = verticalScrollBar != null ? verticalScrollBar.value : 0f;
		SetDragAmount(x, y, false);
	}

	/// <summary>Keeps the delta (a scroll wheel notch); there is no momentum here.</summary>
	public void Scroll(float delta) { mScroll = delta; }
}

/// <summary>
/// Moves a panel to target: Begin moves it (and its clipOffset) at once; onFinished runs on the next
/// Update.
/// </summary>
public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished();

	public static SpringPanel current;

	public Vector3 target = Vector3.zero;
	public float strength = 10f;
	public OnFinished onFinished;

	bool mPending = false;

	protected virtual void Update()
	{
		if (!mPending) return;
		mPending = false;
		enabled = false;
		SpringPanel prev = current;
		current = this;
		try { if (onFinished != null) onFinished(); }
		finally { current = prev; }
	}

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.onFinished = null;
		Transform t = go.transform;
		Vector3 before = t.localPosition;
		t.localPosition = pos;
		UIPanel panel = go.GetComponent<UIPanel>();
		if (panel != null)
		{
			Vector2 co = panel.clipOffset;
			panel.clipOffset = new Vector2(co.x - (pos.x - before.x), co.y - (pos.y - before.y));
		}
		sp.mPending = true;
		sp.enabled = true;
		return sp;
	}
}

/// <summary>Centres a child of its grid in the scroll view's panel (through SpringPanel).</summary>
public class UICenterOnChild : MonoBehaviour
{
	public delegate void OnCenterCallback(GameObject centeredObject);

	public float springStrength = 8f;
	public float nextPageThreshold = 0f;
	public SpringPanel.OnFinished onFinished;
	public OnCenterCallback onCenter;

	GameObject mCenteredObject;

	public GameObject centeredObject { get { return mCenteredObject; } }

	/// <summary>Centres the first active child.</summary>
	public void Recenter()
	{
		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform t = transform.GetChild(i);
			if (t.gameObject.activeInHierarchy) { CenterOn(t); return; }
		}
	}

	public void CenterOn(Transform target)
	{
		if (target == null) return;
		UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
		if (panel == null) return;
		UIScrollView sv = panel.GetComponent<UIScrollView>();
		Transform pt = panel.transform;
		Vector4 clip = panel.finalClipRegion;
		Vector3 local = pt.InverseTransformPoint(target.position);
		Vector3 offset = new Vector3(local.x - clip.x, local.y - clip.y, 0f);
		if (sv != null && !sv.canMoveHorizontally) offset.x = 0f;
		if (sv != null && !sv.canMoveVertically) offset.y = 0f;
		mCenteredObject = target.gameObject;
		SpringPanel.Begin(panel.gameObject, pt.localPosition - offset, springStrength).onFinished = onFinished;
		if (onCenter != null) onCenter(mCenteredObject);
	}
}
