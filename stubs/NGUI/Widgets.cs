// Stand-in for NGUI 3.x (third-party UI kit): the widget classes (UIRect, UIWidget, UIBasicSprite,
// UISprite, UILabel, UITexture, UIAtlas, UIPanel). Widgets keep their values and draw nothing.
using System.Collections.Generic;
using UnityEngine;

/// <summary>Base of widgets and panels: something with an alpha and a rectangle.</summary>
public abstract class UIRect : MonoBehaviour
{
	public abstract float alpha { get; set; }

	/// <summary>Places the rectangle: (x, y) is its bottom-left corner in the parent's space.</summary>
	public virtual void SetRect(float x, float y, float width, float height) { }
}

/// <summary>A rectangle with a colour, a size, a pivot and a depth. Nothing is drawn.</summary>
public class UIWidget : UIRect
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	[SerializeField] protected Color mColor = Color.white;
	[SerializeField] protected Pivot mPivot = Pivot.Center;
	[SerializeField] protected int mWidth = 100;
	[SerializeField] protected int mHeight = 100;
	[SerializeField] protected int mDepth = 0;

	public Color color { get { return mColor; } set { mColor = value; } }

	public override float alpha
	{
		get { return mColor.a; }
		set { Color c = mColor; c.a = value; mColor = c; }
	}

	public Pivot pivot { get { return mPivot; } set { mPivot = value; } }
	public int width { get { return mWidth; } set { mWidth = Mathf.Max(0, value); } }
	public int height { get { return mHeight; } set { mHeight = Mathf.Max(0, value); } }
	public int depth { get { return mDepth; } set { mDepth = value; } }
	public Vector2 localSize { get { return new Vector2(mWidth, mHeight); } }

	/// <summary>Where the pivot sits inside the rectangle: (0,0) bottom-left, (1,1) top-right.</summary>
	public Vector2 pivotOffset { get { return GetPivotOffset(mPivot); } }

	public static Vector2 GetPivotOffset(Pivot p)
	{
		float x = (p == Pivot.TopLeft || p == Pivot.Left || p == Pivot.BottomLeft) ? 0f
			: (p == Pivot.TopRight || p == Pivot.Right || p == Pivot.BottomRight) ? 1f : 0.5f;
		float y = (p == Pivot.BottomLeft || p == Pivot.Bottom || p == Pivot.BottomRight) ? 0f
			: (p == Pivot.TopLeft || p == Pivot.Top || p == Pivot.TopRight) ? 1f : 0.5f;
		return new Vector2(x, y);
	}

	/// <summary>The four corners in the widget's own space: bottom-left, top-left, top-right, bottom-right.</summary>
	public Vector3[] localCorners
	{
		get
		{
			Vector2 po = pivotOffset;
			float x0 = -po.x * mWidth, y0 = -po.y * mHeight, x1 = x0 + mWidth, y1 = y0 + mHeight;
			return new Vector3[] { new Vector3(x0, y0, 0f), new Vector3(x0, y1, 0f), new Vector3(x1, y1, 0f), new Vector3(x1, y0, 0f) };
		}
	}

	public override void SetRect(float x, float y, float width, float height)
	{
		Vector2 po = pivotOffset;
		mWidth = Mathf.Max(0, Mathf.RoundToInt(width));
		mHeight = Mathf.Max(0, Mathf.RoundToInt(height));
		Vector3 pos = transform.localPosition;
		transform.localPosition = new Vector3(x + po.x * width, y + po.y * height, pos.z);
	}

	/// <summary>No art to measure: keeps the current size.</summary>
	public virtual void MakePixelPerfect() { }
}

/// <summary>Sprite and texture base: fill and flip settings.</summary>
public abstract class UIBasicSprite : UIWidget
{
	public enum Flip { Nothing, Horizontally, Vertically, Both }

	[SerializeField] protected float mFillAmount = 1f;
	[SerializeField] protected Flip mFlip = Flip.Nothing;

	public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
	public Flip flip { get { return mFlip; } set { mFlip = value; } }
}

/// <summary>A sprite from an atlas, known by name.</summary>
public class UISprite : UIBasicSprite
{
	[SerializeField] UIAtlas mAtlas;
	[SerializeField] string mSpriteName;

	public UIAtlas atlas { get { return mAtlas; } set { mAtlas = value; } }
	public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }

	/// <summary>Sizes the widget to the atlas entry when the atlas knows the sprite.</summary>
	public override void MakePixelPerfect()
	{
		UISpriteData sd = mAtlas != null ? mAtlas.GetSprite(mSpriteName) : null;
		if (sd == null || sd.width <= 0 || sd.height <= 0) return;
		width = sd.width;
		height = sd.height;
	}
}

/// <summary>A widget showing a texture.</summary>
public class UITexture : UIBasicSprite
{
	[SerializeField] Texture mTexture;

	public Texture mainTexture { get { return mTexture; } set { mTexture = value; } }
}

/// <summary>A text widget: keeps its text and settings; nothing is measured or printed.</summary>
public class UILabel : UIWidget
{
	public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

	[SerializeField] string mText = "";
	[SerializeField] Overflow mOverflow = Overflow.ShrinkContent;
	[SerializeField] bool mApplyGradient = false;
	[SerializeField] Color mEffectColor = Color.black;
	[SerializeField] int mMaxLineCount = 0;
	[SerializeField] bool mEncoding = true;

	public string text { get { return mText; } set { mText = value ?? ""; } }
	public Overflow overflowMethod { get { return mOverflow; } set { mOverflow = value; } }
	public bool applyGradient { get { return mApplyGradient; } set { mApplyGradient = value; } }
	public Color effectColor { get { return mEffectColor; } set { mEffectColor = value; } }
	/// <summary>0 means no limit.</summary>
	public int maxLineCount { get { return mMaxLineCount; } set { mMaxLineCount = Mathf.Max(0, value); } }
	public bool supportEncoding { get { return mEncoding; } set { mEncoding = value; } }
	/// <summary>Shows the item just chosen in a popup list (bound to its onChange in a prefab).</summary>
	public void SetCurrentSelection() { if (UIPopupList.current != null) text = UIPopupList.current.value; }
}

/// <summary>One sprite entry of an atlas.</summary>
[System.Serializable]
public class UISpriteData
{
	public string name = "Sprite";
	public int x, y, width, height;
}

/// <summary>A sprite atlas: a name and a list of sprite entries.</summary>
public class UIAtlas : MonoBehaviour
{
	[SerializeField] List<UISpriteData> mSprites = new List<UISpriteData>();

	public List<UISpriteData> spriteList { get { return mSprites; } set { mSprites = value ?? new List<UISpriteData>(); } }

	public UISpriteData GetSprite(string name)
	{
		if (string.IsNullOrEmpty(name)) return null;
		foreach (UISpriteData sd in mSprites) if (sd != null && sd.name == name) return sd;
		return null;
	}
}

/// <summary>A clipping area. Moving the clip (clipOffset) calls onClipMove.</summary>
public class UIPanel : UIRect
{
	public enum Clipping { None, TextureMask, SoftClip, ConstrainButDontClip }
	public delegate void OnClippingMoved(UIPanel panel);

	public OnClippingMoved onClipMove;

	[SerializeField] float mAlpha = 1f;
	[SerializeField] int mDepth = 0;
	[SerializeField] Clipping mClipping = Clipping.None;
	[SerializeField] Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);
	[SerializeField] Vector2 mClipOffset = Vector2.zero;

	public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }
	public int depth { get { return mDepth; } set { mDepth = value; } }
	public Clipping clipping { get { return mClipping; } set { mClipping = value; } }

	/// <summary>Clip centre (x, y) and size (z, w) in the panel's space, before clipOffset.</summary>
	public Vector4 baseClipRegion { get { return mClipRange; } set { mClipRange = value; } }

	public Vector2 clipOffset
	{
		get { return mClipOffset; }
		set
		{
			if (mClipOffset.x == value.x && mClipOffset.y == value.y) return;
			mClipOffset = value;
			if (onClipMove != null) onClipMove(this);
		}
	}

	/// <summary>Clip centre plus offset, and size.</summary>
	public Vector4 finalClipRegion
	{
		get { return new Vector4(mClipRange.x + mClipOffset.x, mClipRange.y + mClipOffset.y, mClipRange.z, mClipRange.w); }
	}

	public Vector2 GetViewSize() { return new Vector2(mClipRange.z, mClipRange.w); }

	/// <summary>Clip corners in world space: bottom-left, top-left, top-right, bottom-right.</summary>
	public Vector3[] worldCorners
	{
		get
		{
			Vector4 r = finalClipRegion;
			float x0 = r.x - r.z * 0.5f, y0 = r.y - r.w * 0.5f, x1 = r.x + r.z * 0.5f, y1 = r.y + r.w * 0.5f;
			Transform t = transform;
			return new Vector3[] {
				NGUIMath.LocalToWorld(t, new Vector3(x0, y0, 0f)), NGUIMath.LocalToWorld(t, new Vector3(x0, y1, 0f)),
				NGUIMath.LocalToWorld(t, new Vector3(x1, y1, 0f)), NGUIMath.LocalToWorld(t, new Vector3(x1, y0, 0f)) };
		}
	}
}
