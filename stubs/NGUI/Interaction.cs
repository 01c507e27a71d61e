// Stand-in for NGUI 3.x (third-party UI kit): events and the interactive controls (EventDelegate,
// UIEventListener, UICamera, UIToggle, UIButton, UIInput, UIProgressBar and kin). Input arrives as
// Unity messages (SendMessage("OnClick"), "OnPress", ...), as NGUI's UICamera would send them.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A callback kept in an event list (onClick, onChange, onSubmit, onFinished ...). A callback on a
/// component is kept as target and method name (serialized, as NGUI does), so Instantiate re-points it
/// at the clone; one on a destroyed component does not run. Other callbacks are not kept by clones.
/// </summary>
[System.Serializable]
public class EventDelegate
{
	public delegate void Callback();

	/// <summary>Removed from its list after it has run once.</summary>
	public bool oneShot = false;

	[SerializeField] MonoBehaviour mTarget;
	[SerializeField] string mMethodName;
	Callback mCallback;

	public EventDelegate() { }

	public EventDelegate(Callback call)
	{
		mCallback = call;
		if (call != null && call.Target is MonoBehaviour mb && call.GetInvocationList().Length == 1) { mTarget = mb; mMethodName = call.Method.Name; }
	}

	public bool isValid { get { return mMethodName != null ? mTarget != null : mCallback != null; } }

	/// <summary>Runs the callback; false when there is none (or its component is destroyed).</summary>
	public bool Execute()
	{
		if (!isValid) return false;
		if (mMethodName != null && (mCallback == null || !ReferenceEquals(mCallback.Target, mTarget))) mCallback = Bind(mTarget, mMethodName);
		if (mCallback == null) return false;
		mCallback();
		return true;
	}

	/// <summary>The parameterless method of that name on the target's class or a base class.</summary>
	static Callback Bind(MonoBehaviour target, string name)
	{
		const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public
			| System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly;
		for (System.Type t = target.GetType(); t != null; t = t.BaseType)
			foreach (System.Reflection.MethodInfo m in t.GetMethods(flags))
				if (m.Name == name && m.ReturnType == typeof(void) && m.GetParameters().Length == 0)
					return (Callback)System.Delegate.CreateDelegate(typeof(Callback), target, m);
		return null;
	}

	bool Same(Callback c)
	{
		if (c == null) return false;
		return mMethodName != null ? ReferenceEquals(c.Target, mTarget) && c.Method.Name == mMethodName : c.Equals(mCallback);
	}

	public override bool Equals(object obj)
	{
		if (obj is Callback c) return Same(c);
		if (!(obj is EventDelegate d)) return false;
		if (ReferenceEquals(this, d)) return true;
		return mMethodName != null ? ReferenceEquals(d.mTarget, mTarget) && d.mMethodName == mMethodName : d.mCallback != null && d.mCallback.Equals(mCallback);
	}

	public override int GetHashCode() { return mMethodName != null ? mMethodName.GetHashCode() : mCallback != null ? mCallback.GetHashCode() : 0; }

	/// <summary>Runs every delegate in order. A callback may change the list while it runs.</summary>
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		for (int i = 0; i < list.Count; )
		{
			EventDelegate del = list[i];
			if (del == null) { list.RemoveAt(i); continue; }
			del.Execute();
			// The callback may have changed the list: continue after wherever this entry now is.
			int at = (i < list.Count && ReferenceEquals(list[i], del)) ? i : list.FindIndex(x => ReferenceEquals(x, del));
			if (at < 0) continue;
			if (del.oneShot) { list.RemoveAt(at); i = at; }
			else i = at + 1;
		}
	}

	/// <summary>Stand-in helper: runs the list with a control's static current set to the control.</summary>
	internal static void ExecuteAs<T>(List<EventDelegate> list, ref T current, T self) where T : class
	{
		T prev = current;
		current = self;
		try { Execute(list); }
		finally { current = prev; }
	}

	public static bool IsValid(List<EventDelegate> list) { return list != null && list.Exists(d => d != null && d.isValid); }

	/// <summary>Adds the callback unless the list already holds it; returns its entry.</summary>
	public static EventDelegate Add(List<EventDelegate> list, Callback callback) { return Add(list, callback, false); }

	public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
	{
		if (list == null || callback == null) return null;
		EventDelegate ed = list.Find(d => d != null && d.Equals(callback));
		if (ed == null) list.Add(ed = new EventDelegate(callback) { oneShot = oneShot });
		return ed;
	}

	public static void Add(List<EventDelegate> list, EventDelegate ev) { Add(list, ev, ev != null && ev.oneShot); }

	public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot)
	{
		if (list == null || ev == null || list.Exists(d => d != null && d.Equals(ev))) return;
		ev.oneShot = oneShot;
		list.Add(ev);
	}

	/// <summary>Makes the callback the list's only entry.</summary>
	public static EventDelegate Set(List<EventDelegate> list, Callback callback)
	{
		if (list != null) list.Clear();
		return Add(list, callback);
	}

	public static void Set(List<EventDelegate> list, EventDelegate del)
	{
		if (list != null) list.Clear();
		Add(list, del);
	}

	public static bool Remove(List<EventDelegate> list, Callback callback) { return RemoveMatch(list, callback); }
	public static bool Remove(List<EventDelegate> list, EventDelegate ev) { return RemoveMatch(list, ev); }

	static bool RemoveMatch(List<EventDelegate> list, object key)
	{
		int i = list == null || key == null ? -1 : list.FindIndex(d => d != null && d.Equals(key));
		if (i >= 0) list.RemoveAt(i);
		return i >= 0;
	}
}

/// <summary>
/// Per-object event hub: Get adds one per GameObject; the Unity messages that UICamera sends
/// (OnClick, OnPress ...) call the matching delegate with the object.
/// </summary>
public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void FloatDelegate(GameObject go, float delta);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);

	public object parameter;

	public VoidDelegate onClick;
	public VoidDelegate onDoubleClick;
	public BoolDelegate onHover;
	public BoolDelegate onPress;
	public BoolDelegate onSelect;
	public VectorDelegate onDrag;

	/// <summary>A disabled collider receives no touches, as under a real camera.</summary>
	bool isColliderEnabled
	{
		get
		{
			Collider c = GetComponent<Collider>();
			return c == null || c.enabled;
		}
	}

	void OnClick() { if (isColliderEnabled && onClick != null) onClick(gameObject); }
	void OnDoubleClick() { if (isColliderEnabled && onDoubleClick != null) onDoubleClick(gameObject); }
	void OnHover(bool isOver) { if (isColliderEnabled && onHover != null) onHover(gameObject, isOver); }
	void OnPress(bool isPressed) { if (isColliderEnabled && onPress != null) onPress(gameObject, isPressed); }
	void OnSelect(bool selected) { if (isColliderEnabled && onSelect != null) onSelect(gameObject, selected); }
	void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }

	/// <summary>The object's listener, added on first use.</summary>
	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}
}

/// <summary>
/// The UI input source. There is no screen here: the player's input sends the messages itself;
/// pressedObject is the object currently held down (null when none).
/// </summary>
public class UICamera : MonoBehaviour
{
	public static UICamera current;
	public static GameObject hoveredObject;
	public static GameObject selectedObject;
	/// <summary>Stand-in addition: the object held down by the player's input, if any.</summary>
	public static GameObject pressedObject;

	public static bool IsPressed(GameObject go) { return go != null && pressedObject != null && pressedObject == go; }
}

/// <summary>Base of the NGUI controls that hold widgets.</summary>
public class UIWidgetContainer : MonoBehaviour { }

/// <summary>
/// A check box / tab. Changing value fires onChange with current set to the toggle; toggles with
/// the same non-zero group behave as radio buttons.
/// </summary>
public class UIToggle : UIWidgetContainer
{
	public static List<UIToggle> list = new List<UIToggle>();
	public static UIToggle current;

	public int group = 0;
	public bool startsActive = false;
	public bool optionCanBeNone = false;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	[SerializeField] bool mIsActive = false;

	public bool value { get { return mIsActive; } set { Set(value); } }

	void Register() { if (!list.Contains(this)) list.Add(this); }

	protected virtual void Awake() { Register(); }
	protected virtual void OnDestroy() { list.Remove(this); }

	protected virtual void Start()
	{
		Register();
		if (startsActive && !mIsActive) Set(true);
	}

	/// <summary>A click checks a grouped toggle, and flips a lone one (not through a disabled collider).</summary>
	protected virtual void OnClick()
	{
		Collider col = GetComponent<Collider>();
		if (!enabled || (col != null && !col.enabled)) return;
		value = (group != 0 && !optionCanBeNone) ? true : !mIsActive;
	}

	public void Set(bool state)
	{
		Register();
		if (mIsActive == state) return;
		if (state && group != 0)
		{
			UIToggle[] others = list.ToArray();
			foreach (UIToggle t in others)
				if (t != null && t != this && t.group == group && t.mIsActive) t.Set(false);
		}
		mIsActive = state;
		EventDelegate.ExecuteAs(onChange, ref current, this);
	}
}

/// <summary>Button colouring: keeps its target (nothing is tinted).</summary>
public class UIButtonColor : UIWidgetContainer
{
	public GameObject tweenTarget;

	protected virtual void Awake() { if (tweenTarget == null) tweenTarget = gameObject; }

	public virtual bool isEnabled { get { return enabled; } set { enabled = value; } }
}

/// <summary>A button: onClick runs on click while enabled; isEnabled is the object's BoxCollider.</summary>
public class UIButton : UIButtonColor
{
	public static UIButton current;

	public List<EventDelegate> onClick = new List<EventDelegate>();

	/// <summary>True when the object has no BoxCollider; otherwise the collider's enabled flag.</summary>
	public override bool isEnabled
	{
		get
		{
			if (!enabled) return false;
			BoxCollider col = GetComponent<BoxCollider>();
			return col == null || col.enabled;
		}
		set
		{
			BoxCollider col = GetComponent<BoxCollider>();
			if (col != null) col.enabled = value;
			else enabled = value;
		}
	}

	protected virtual void OnClick()
	{
		if (!isEnabled) return;
		EventDelegate.ExecuteAs(onClick, ref current, this);
	}
}

/// <summary>Scales a target on hover/press; keeps its settings, no animation.</summary>
public class UIButtonScale : MonoBehaviour
{
	public Transform tweenTarget;
	public Vector3 hover = new Vector3(1.1f, 1.1f, 1.1f);
	public Vector3 pressed = new Vector3(1.05f, 1.05f, 1.05f);
	public float duration = 0.2f;
}

/// <summary>A text field: value shows in label (defaultText when empty); onChange on change, onSubmit on Submit.</summary>
public class UIInput : MonoBehaviour
{
	public static UIInput current;

	public UILabel label;
	public List<EventDelegate> onSubmit = new List<EventDelegate>();
	public List<EventDelegate> onChange = new List<EventDelegate>();

	[SerializeField] protected string mValue = "";
	[SerializeField] protected string mDefaultText = null;

	protected virtual void Awake()
	{
		if (mDefaultText == null) mDefaultText = label != null ? label.text : "";
	}

	public string defaultText
	{
		get { return mDefaultText ?? ""; }
		set { mDefaultText = value; UpdateLabel(); }
	}

	public string value
	{
		get { return mValue; }
		set
		{
			string v = value ?? "";
			if (mValue == v) { UpdateLabel(); return; }
			mValue = v;
			UpdateLabel();
			EventDelegate.ExecuteAs(onChange, ref current, this);
		}
	}

	/// <summary>Fires onSubmit, as pressing Enter would.</summary>
	public void Submit()
	{
		EventDelegate.ExecuteAs(onSubmit, ref current, this);
	}

	public void UpdateLabel()
	{
		if (label == null) return;
		if (mDefaultText == null) mDefaultText = label.text;
		label.text = string.IsNullOrEmpty(mValue) ? (mDefaultText ?? "") : mValue;
	}
}

/// <summary>A 0..1 bar; setting value clamps (and snaps to steps) and fires onChange on change.</summary>
public class UIProgressBar : UIWidgetContainer
{
	public static UIProgressBar current;

	public Transform thumb;
	public UIWidget backgroundWidget;
	public UIWidget foregroundWidget;
	public int numberOfSteps = 0;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	[SerializeField] protected float mValue = 1f;

	public float value
	{
		get
		{
			if (numberOfSteps > 1) return Mathf.Round(mValue * (numberOfSteps - 1)) / (numberOfSteps - 1);
			return mValue;
		}
		set
		{
			float before = this.value;
			mValue = Mathf.Clamp01(value);
			if (before == this.value) return;
			EventDelegate.ExecuteAs(onChange, ref current, this);
		}
	}
}

public class UISlider : UIProgressBar { }

public class UIScrollBar : UIProgressBar
{
	[SerializeField] protected float mSize = 1f;

	public float barSize { get { return mSize; } set { mSize = Mathf.Clamp01(value); } }
}

/// <summary>A drop-down list: items and the chosen value; setting value fires onChange.</summary>
public class UIPopupList : UIWidgetContainer
{
	public static UIPopupList current;

	public List<string> items = new List<string>();
	public List<EventDelegate> onChange = new List<EventDelegate>();

	[SerializeField] string mSelectedItem;

	public string value
	{
		get { return mSelectedItem; }
		set
		{
			if (mSelectedItem == value) return;
			mSelectedItem = value;
			EventDelegate.ExecuteAs(onChange, ref current, this);
		}
	}
}
