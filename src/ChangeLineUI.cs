/*
 * Builds and fills one row in the list of server lines. CreateNew instantiates the
 * Scene_map/Single_channel GUI prefab under the parent and resets its local position and scale. It
 * then makes sure the row has a ChangeLineUI component and calls SetData. SetData shows the line
 * ID, either the player count or the curLine marker, and wires the click callback.
 */
using System;
using UnityEngine;

public class ChangeLineUI : MonoBehaviour
{
    public UILabel line;
    public GameObject curLine;
    public UILabel peopleNum;
    public GameObject lineObj;

    public void SetData(ChangeLineInfo _info, UIEventListener.VoidDelegate _callback)
    {

        line.text = "[b]" + _info.LineID;

        // A player count of exactly 9999 shows the curLine object instead of a number.
        if (_info.LinePlayerNum == 9999)
        {
            curLine.SetActive(true);
            peopleNum.gameObject.SetActive(false);
        }
        else
        {
            curLine.SetActive(false);
            peopleNum.gameObject.SetActive(true);
            peopleNum.text = "[b]" + _info.LinePlayerNum;
        }


        UIEventListener lineListener = UIEventListener.Get(lineObj);
        // Rows are reused across refreshes, so the callback is removed before it is added to avoid
        // firing twice per click.
        lineListener.onClick -= _callback;
        lineListener.onClick += _callback;
        // The shared click callback reads this parameter to learn which line was clicked.
        lineListener.parameter = _info;
    }

    public static ChangeLineUI CreateNew(ChangeLineInfo _info, Transform _parent, UIEventListener.VoidDelegate _callback)
    {
        GameObject inst = null;
        UnityEngine.Object res = exResources.GetResource(ResourceType.GUI, "Scene_map/Single_channel");

        inst = UnityEngine.Object.Instantiate(res) as GameObject;
        inst.transform.parent = _parent;
        res = null;
        inst.SetActive(true);
        inst.transform.localPosition = Vector3.zero;
        inst.transform.localScale = Vector3.one;

        ChangeLineUI core = inst.GetComponent<ChangeLineUI>();
        if (core == null)
        {
            core = inst.AddComponent<ChangeLineUI>();
        }
        core.SetData(_info, _callback);

        return core;
    }
}
