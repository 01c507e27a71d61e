/*
 * Recycles a fixed set of child items into an endless or bounded list inside an NGUI scroll view.
 * Children are laid out itemSize apart along the scroll axis. Whenever the panel's clip moves,
 * WrapContent moves any child more than half the total span from the panel centre across by the
 * full span and reports its new index through onInitializeItem. It also scales and layers each
 * child by its x offset from the centre, and hides children outside the panel. CacheScrollView has
 * to run first because it sets the transform, panel and scroll view the other methods use; Start
 * does this through SortBasedOnScrollMovement.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A better wrap contents for the original one :(
/// UIBetterWrapContent.cs
/// </summary>
[AddComponentMenu("NGUI/Interaction/Better Wrap Content")]
public class UIBetterWrapContent : MonoBehaviour
{
	// How many pixels are the items spaced apart.
	public int itemSize = 100;

	// Whether to disable the items outside the scroll-view rect.
	public bool cullContent = true;

	// Constraints for the item indexes.
	public int minIndex;
	/// <summary>
	/// When minIndex equals maxIndex, items wrap without limit; otherwise an item is moved only if
	/// its new index falls inside minIndex..maxIndex.
	/// </summary>
	public int maxIndex;
	/// <summary>
	/// wrapIndex is the child's slot in the list; realIndex is its position along the axis divided
	/// by itemSize, rounded.
	/// </summary>
	public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);
	// Callback to initialize the item objects without circumstance
	public OnInitializeItem onInitializeItem;

	Transform mTrans;
	UIPanel mPanel;
	UIScrollView mScroll;
	bool mHorizontal = false;
	/// <summary>
	/// True only during the first WrapContent in Start, so every child is initialised once even if
	/// it does not wrap.
	/// </summary>
	bool mFirstTime = true;
	List<Transform> mChildren = new List<Transform>();


    protected virtual void Start()
    {
		SortBasedOnScrollMovement(); 
		WrapContent();
		// Hooks clip movement on the scroll view's panel, so every scroll step rewraps the
		// children.
		if (mScroll != null) mScroll.GetComponent<UIPanel>().onClipMove = OnMove;
		mFirstTime = false; 
	}	

	protected virtual void OnMove(UIPanel panel) 
	{ 
		WrapContent();
	}

    /// <summary>
    /// Sort the list based on the scroll-view's movement direction.
    /// </summary>	
    [ContextMenu("Sort Based on Scroll Movement")]
    public void SortBasedOnScrollMovement()
    {
		if (!CacheScrollView()) return;
		
		mChildren.Clear();

		for (int i = 0; i < mTrans.childCount; ++i)
			mChildren.Add(mTrans.GetChild(i));
		
		if (mHorizontal) mChildren.Sort(UIGrid.SortHorizontal);
		else mChildren.Sort(UIGrid.SortVertical);
		ResetChildPositions();
	}

	/// <summary>
	/// Sort the list alphabetically.
	/// </summary>

	[ContextMenu("Sort Alphabetically")]
	public void SortAlphabetically()
	{
		if (!CacheScrollView()) return;

		mChildren.Clear();
		for (int i = 0; i < mTrans.childCount; ++i) mChildren.Add(mTrans.GetChild(i));
		mChildren.Sort(UIGrid.SortByName);
		ResetChildPositions();
	}

    protected bool CacheScrollView()
    {
		mTrans = transform;
		mPanel = NGUITools.FindInParents<UIPanel>(gameObject);
		// Returns false when there is no scroll view or its movement is neither horizontal nor
		// vertical; the callers then leave the children untouched.
		mScroll = mPanel.GetComponent<UIScrollView>();
		if (mScroll == null) return false;

		if (mScroll.movement == UIScrollView.Movement.Horizontal) mHorizontal = true;
		else if (mScroll.movement == UIScrollView.Movement.Vertical) mHorizontal = false;
		else return false;
		return true;
	}

	/// <summary>
	/// Immediately reposition all children.
	/// </summary>
	public void ResetChildPositions()
    {
        mChildren.Clear();
        for (int i = 0; i < mTrans.childCount; ++i) {
			mChildren.Add(mTrans.GetChild(i));
		}

		// Re-position the items.
		for (int i = 0, imax = mChildren.Count; i < imax; ++i)
        {
			Transform t = mChildren[i];
			// Horizontal items run right from 0 and vertical ones down from 0; for example,
			// itemSize 100 puts the third child at x 200 or y -200.
			t.localPosition = mHorizontal ? new Vector3(i * itemSize, 0f, 0f) : new Vector3(0f, -i * itemSize, 0f);
			UpdateItem(t, i);
		}

		// Wrap all the items within the panel
		WrapContent();
	}

	/// <summary>
	/// If wrapping is enabled, content will be automatically arranged into rows and/or columns of the specified size.
	/// </summary>

	public void WrapContent()
    {
        // Half the span covered by all children; for example, 5 children of 100 give extents 250
        // and a full span of 500.
        float extents = itemSize * mChildren.Count * 0.5f;
		Vector3[] corners = mPanel.worldCorners;

		for (int i = 0; i < 4; ++i)
        {
			Vector3 v = corners[i];
			// Corners are converted into this object's local space so they compare directly with
			// child positions; the centre is midway between the bottom-left and top-right corners.
			v = mTrans.InverseTransformPoint(v);
			corners[i] = v;
		}

		Vector3 center = Vector3.Lerp(corners[0], corners[2], 0.5f);
		bool allWithinRange = true;
		float ext2 = extents * 2f;

        mChildren.Clear(); 
        for (int i = 0; i < mTrans.childCount; ++i) { 
            mChildren.Add(mTrans.GetChild(i));  
        }

		for (int i = 0, imax = mChildren.Count; i < imax; ++i)
        {
            var tempT = mChildren[i];

            // The x offset drives both scale and depth. Scale falls from 1 to 0.7 as the offset
            // grows to two itemSize; for example, 100 with itemSize 100 gives 0.85, and Lerp
            // clamps beyond that.
            float x = tempT.localPosition.x - center.x;

			///
			/// 缩放
			///
			mChildren[i].gameObject.transform.localScale = Vector3.Lerp(new Vector3(1,1,1), new Vector3(0.7f,0.7f,0.7f), Mathf.Abs(x/ itemSize / 2f));
			// Depth bands by offset: 20 within half an item, then 10, then 5 up to two and a half
			// items, and -5 beyond. Every child needs a UIPanel for this to work.
			if(x < 0.5*itemSize && x > -0.5*itemSize)
			{
				mChildren[i].gameObject.GetComponent<UIPanel>().depth = 20;
			}
			else if((x < 1.5*itemSize && x > 0.5*itemSize)||(x > -1.5*itemSize && x < -0.5*itemSize))
			{
				mChildren[i].gameObject.GetComponent<UIPanel>().depth = 10;
			}
			else if((x < 2.5*itemSize && x > 1.5*itemSize)||(x > -2.5*itemSize && x < -1.5*itemSize))
			{
				mChildren[i].gameObject.GetComponent<UIPanel>().depth = 5;	
			}
			else
			{
				mChildren[i].gameObject.GetComponent<UIPanel>().depth = -5;
			}
		}

		///
		/// 从左(上)开始排序,应用itemSize
		///
		if (mHorizontal)
        {
			float min = corners[0].x - itemSize;
			float max = corners[2].x + itemSize;
            
			for (int i = 0, imax = mChildren.Count; i < imax; ++i)
            {
                var tempT = mChildren[i];
                float distance = tempT.localPosition.x - center.x;

				// For example, with extents 250 and span 500, a child at -260 from the centre
				// moves to 240.
				if (distance < -extents)
                {
                    Vector3 temp = tempT.localPosition;

                    temp.x += ext2;

					distance = temp.x - center.x;
					// anInt is the index the moved child would take. Outside the limits the child
					// stays put and allWithinRange becomes false.
					int anInt = Mathf.RoundToInt(temp.x / itemSize);

					if (minIndex == maxIndex || (minIndex <= anInt && anInt <= maxIndex))
                    {
                        tempT.localPosition = temp;
						UpdateItem(tempT, i);
					} 
					else allWithinRange = false;
				}
                else if (distance > extents)
                {
                    Vector3 temp = tempT.localPosition;

                    temp.x -= ext2;

					distance = temp.x - center.x;
					int anInt = Mathf.RoundToInt(temp.x / itemSize);

					if (minIndex == maxIndex || (minIndex <= anInt && anInt <= maxIndex))
                    {
                        tempT.localPosition = temp; 
                        UpdateItem(tempT, i);
					}  
					else allWithinRange = false;
				}
                else if (mFirstTime) UpdateItem(tempT, i);

				if (cullContent)
                {
					// Shifts the distance by the panel's clip offset so culling follows the
					// current scroll. A child stays active only while strictly within one itemSize
					// beyond the panel edges.
					distance += mPanel.clipOffset.x - mTrans.localPosition.x;

					// A pressed child keeps its active state so a press in progress is not cut
					// off.
					if (!UICamera.IsPressed(tempT.gameObject))
						NGUITools.SetActive(tempT.gameObject, (distance > min && distance < max), false);
				}
			}
		}
        else
        {
			float min = corners[0].y - itemSize;
			float max = corners[2].y + itemSize;

			for (int i = 0, imax = mChildren.Count; i < imax; ++i)
            {
                var tempT = mChildren[i];
                float distance = tempT.localPosition.y - center.y;

				if (distance < -extents)
                {
                    Vector3 temp = tempT.localPosition;
                    temp.y += ext2;
					distance = temp.y - center.y;
					// Vertical indexes come from y, so items below the origin get negative
					// indexes; for example, y -300 gives -3.
					int anInt = Mathf.RoundToInt(temp.y / itemSize);

					if (minIndex == maxIndex || (minIndex <= anInt && anInt <= maxIndex))
                    {
                        tempT.localPosition = temp; 
                        UpdateItem(tempT, i);
					} 
					else allWithinRange = false;
				}
                else if (distance > extents)
                {
                    Vector3 temp = tempT.localPosition;
                    temp.y -= ext2;
					distance = temp.y - center.y;
					int anInt = Mathf.RoundToInt(temp.y / itemSize);

					if (minIndex == maxIndex || (minIndex <= anInt && anInt <= maxIndex))
                    {
                        tempT.localPosition = temp;
                        UpdateItem(tempT, i);
					}
                    else allWithinRange = false;
				}
                else if (mFirstTime) UpdateItem(tempT, i);

				if (cullContent)
                {
					distance += mPanel.clipOffset.y - mTrans.localPosition.y;
					if (!UICamera.IsPressed(tempT.gameObject)) NGUITools.SetActive(tempT.gameObject, (distance > min && distance < max), false);
				}
			}
		}
		// Lets the scroll view stop at the ends only when some item was held back by the index
		// limits.
		mScroll.restrictWithinPanel = !allWithinRange;
	}

    private void OnValidate()
    {
        // Keeps maxIndex at least minIndex whenever values are edited in the inspector.
        if (maxIndex < minIndex) maxIndex = minIndex;
        if (minIndex > maxIndex) maxIndex = minIndex;
    }

    protected virtual void UpdateItem(Transform item, int index)
    {
        if (onInitializeItem != null)
        {
            // realIndex follows the item's current position, not its list slot, so after a wrap
            // the two differ.
            int realIndex = mScroll.movement == UIScrollView.Movement.Vertical ? Mathf.RoundToInt(item.localPosition.y / itemSize) : Mathf.RoundToInt(item.localPosition.x / itemSize);
            onInitializeItem(item.gameObject, index, realIndex);
        }
    }
}
