// Stand-in for NGUI 3.x (third-party UI kit): the static helpers NGUITools and NGUIMath, reduced to
// the calls this game makes (colliders, activation, parent search, widget bounds).
using System.Collections.Generic;
using UnityEngine;

public static class NGUITools
{
	/// <summary>Adds (or resizes) the object's BoxCollider to cover its widgets.</summary>
	public static BoxCollider AddWidgetCollider(GameObject go) { return AddWidgetCollider(go, false); }

	public static BoxCollider AddWidgetCollider(GameObject go, bool considerInactive)
	{
		if (go == null) return null;
		BoxCollider box = go.GetComponent<BoxCollider>();
		if (box == null) box = go.AddComponent<BoxCollider>();
		UpdateWidgetCollider(box, considerInactive);
		return box;
	}

	public static void UpdateWidgetCollider(BoxCollider box, bool considerInactive)
	{
		if (box == null) return;
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(box.transform, box.transform, considerInactive);
		box.center = b.center;
		box.size = new Vector3(b.size.x, b.size.y, 0f);
	}

	public static void SetActive(GameObject go, bool state) { SetActive(go, state, true); }

	/// <summary>Activates or deactivates the object (compatibilityMode changes nothing here).</summary>
	public static void SetActive(GameObject go, bool state, bool compatibilityMode)
	{
		if (go != null) go.SetActive(state);
	}

	public static bool GetActive(GameObject go) { return go != null && go.activeInHierarchy; }

	/// <summary>The nearest T on the object or one of its parents.</summary>
	public static T FindInParents<T>(GameObject go) where T : Component
	{
		return go == null ? null : FindInParents<T>(go.transform);
	}

	public static T FindInParents<T>(Transform trans) where T : Component
	{
		for (Transform t = trans; t != null; t = t.parent)
		{
			T comp = t.GetComponent<T>();
			if (comp != null) return comp;
		}
		return null;
	}

	/// <summary>Stand-in helper: every T on the object, and under it when includeChildren.</summary>
	public static List<T> FindAll<T>(Transform trans, bool includeChildren) where T : Component
	{
		List<T> list = new List<T>();
		Collect(trans, includeChildren, list);
		return list;
	}

	static void Collect<T>(Transform t, bool recurse, List<T> list) where T : Component
	{
		if (t == null) return;
		foreach (T c in t.GetComponents<T>()) if (c != null) list.Add(c);
		if (!recurse) return;
		for (int i = 0; i < t.childCount; ++i) Collect(t.GetChild(i), true, list);
	}
}

public static class NGUIMath
{
	/// <summary>Bounds of the (active) widgets in trans and under it, in trans's own space.</summary>
	public static Bounds CalculateRelativeWidgetBounds(Transform trans) { return CalculateRelativeWidgetBounds(trans, trans, false); }

	public static Bounds CalculateRelativeWidgetBounds(Transform trans, bool considerInactive)
	{
		return CalculateRelativeWidgetBounds(trans, trans, considerInactive);
	}

	public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content)
	{
		return CalculateRelativeWidgetBounds(relativeTo, content, false);
	}

	public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content, bool considerInactive)
	{
		if (relativeTo == null || content == null) return new Bounds(Vector3.zero, Vector3.zero);
		bool any = false;
		Vector3 min = Vector3.zero, max = Vector3.zero;
		foreach (UIWidget w in NGUITools.FindAll<UIWidget>(content, true))
		{
			if (!considerInactive && (!w.enabled || !w.gameObject.activeInHierarchy)) continue;
			foreach (Vector3 c in w.localCorners)
			{
				Vector3 p = relativeTo.InverseTransformPoint(LocalToWorld(w.transform, c));
				if (!any) { min = p; max = p; any = true; continue; }
				min = new Vector3(Mathf.Min(min.x, p.x), Mathf.Min(min.y, p.y), Mathf.Min(min.z, p.z));
				max = new Vector3(Mathf.Max(max.x, p.x), Mathf.Max(max.y, p.y), Mathf.Max(max.z, p.z));
			}
		}
		if (!any) return new Bounds(Vector3.zero, Vector3.zero);
		return new Bounds((min + max) * 0.5f, max - min);
	}

	/// <summary>A point in t's local space, in world space.</summary>
	public static Vector3 LocalToWorld(Transform t, Vector3 local) { return t.TransformPoint(local); }
}
