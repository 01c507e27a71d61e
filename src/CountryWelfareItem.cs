/*
 * One welfare entry. CreateNew instantiates the bonus prefab under a parent and returns its
 * component. SetData shows the text and icon from a FortressRef, keeps the ref and its welfare
 * type, and wires the click. Clicking acts according to that type.
 */
using System;
using UnityEngine;

public class CountryWelfareItem : MonoBehaviour
{
    public UILabel desLab;
    public UISprite rewardIcon;

    /// <summary>
    /// Copied from welfaretype in SetData and read only when the entry is clicked.
    /// </summary>
    protected int welfType;
    protected ItemUI itemUI;
    protected FortressRef curRef;

    public void SetData(FortressRef _refData)
    {
        curRef = _refData;

        desLab.text = "[b]" + _refData.text;
        rewardIcon.spriteName = _refData.pic;
        welfType = _refData.welfaretype;
        // Assigning replaces any earlier handler, so repeated SetData calls leave a single
        // handler.
        UIEventListener.Get(this.gameObject).onClick = ClickThisObj;
    }

    private void ClickThisObj(GameObject go)
    {
        // Only type 3 acts, by pathing the player to the NPC whose id is curRef.contentId. Types
        // 1, 2, 4 and any other value do nothing.
        switch (welfType)
        {
            case 1:
                break;
            case 2:
                break;
            case 3:
                //巡逻npc
                GameCenter.curMainPlayer.GoTraceNPC(curRef.contentId);
                break;
            case 4:
                break;
            default:
                break;
        }
    }

    public static CountryWelfareItem CreateNew(Transform _parent)
    {
        GameObject go = null;

        UnityEngine.Object _assetObj = exResources.GetResource(ResourceType.GUI, "FortGameplay/Single_fbonus");
        go = UnityEngine.Object.Instantiate(_assetObj) as GameObject;
        go.transform.parent = _parent;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.SetActive(true);
        _assetObj = null;

        // Adds the component if the prefab lacks it, so the caller always gets an item back.
        CountryWelfareItem _item = go.GetComponent<CountryWelfareItem>();
        if (_item == null)
        {
            _item = go.AddComponent<CountryWelfareItem>();
        }
        return _item;
    }
}
