/*
 * Lists acquisition sources as a reused grid of ObtainObject rows and hides itself once any row
 * jumps to its window. FillSourceList first hides every existing row. It then reuses or clones
 * obtainSingle for each SourceRef. Rows beyond the new list's length stay inactive, and the pool
 * only grows.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ObtainTipBox : MonoBehaviour
{
    public GameObject closeBtn;
    public ObtainObject obtainSingle;
    public UIGrid grid;

    List<ObtainObject> obtainList = new List<ObtainObject>();

    void Awake()
    {
        if (closeBtn != null)
        {
            UIEventListener.Get(closeBtn).onClick = CloseThis;
        }
    }

    public void FillSourceList(List<SourceRef> sourceRefList)
    {
        for (int index = 0; index < obtainList.Count; index++ )
        {
            obtainList[index].gameObject.SetActive(false);
        }

        for (int index = 0; index < sourceRefList.Count; index++ )
        {
            if (obtainList.Count <= index)
            {
                // A clone is made only when the pool has fewer rows than the list, and
                // obtainSingle itself is never added to the pool.
                GameObject sigleObj = Instantiate(obtainSingle.gameObject);
                sigleObj.SetActive(true);
                ObtainObject obtainObj = sigleObj.GetComponent<ObtainObject>();
                sigleObj.transform.parent = grid.transform;
                sigleObj.transform.localPosition = Vector3.zero;
                sigleObj.transform.localScale = Vector3.one;
                obtainList.Add(obtainObj);
            }
            obtainList[index].gameObject.SetActive(true);
            obtainList[index].FillSource(sourceRefList[index]);

            // Removing before adding keeps exactly one CloseThis subscription per row across
            // refills.
            obtainList[index].OnClick -= CloseThis;
            obtainList[index].OnClick += CloseThis;
        }

        // Makes the grid lay out the now-active rows again.
        grid.repositionNow = true;
    }

    protected void CloseThis(GameObject obj)
    {
        this.gameObject.SetActive(false);
    }
}
