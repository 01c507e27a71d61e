/*
 * One row of the war record list. CreateNew instantiates the record prefab under a parent, with
 * zero local position and unit scale, and returns its component. SetData fills the time label and
 * swaps the x positions of the two camp badges according to the winning camp.
 */
using System;
using UnityEngine;
using st.net;

public class CountryRecordItem : MonoBehaviour
{
    public UILabel dateLab;
    public GameObject tripeObj;
    public GameObject unionObj;

    public void SetData(NetBase.national_war_record _data)
    {
        dateLab.text = "[b]" + TimeStamp.TimeToChineseString((int)_data.time);

        // win_camp 3 puts tripeObj on the left at x -125 and unionObj on the right at x 138. Any
        // other value mirrors them.
        if (_data.win_camp == 3)
        {
            tripeObj.transform.localPosition = new Vector3(-125, 1, 0);
            unionObj.transform.localPosition = new Vector3(138, 1, 0);
        }
        else
        {
            tripeObj.transform.localPosition = new Vector3(138, 1, 0);
            unionObj.transform.localPosition = new Vector3(-125, 1, 0);
        }
    }

    public static CountryRecordItem CreateNew(Transform _parent)
    {
        GameObject go = null;

        UnityEngine.Object _assetObj = exResources.GetResource(ResourceType.GUI, "FortGameplay/Single_frecord");
        go = UnityEngine.Object.Instantiate(_assetObj) as GameObject;
        go.transform.parent = _parent;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.SetActive(true);
        _assetObj = null;

        // Adds the component if the prefab lacks it, so the caller always gets an item back.
        CountryRecordItem _item = go.GetComponent<CountryRecordItem>();
        if (_item == null)
        {
            _item = go.AddComponent<CountryRecordItem>();
        }
        return _item;
    }
}
