/*
 * One rank bar in the military list. SetData shows the rank for a level of the player's camp, and
 * both an immediate call and later clicks report it through the callback. CreateNew instantiates
 * the bar prefab under a parent.
 */
using UnityEngine;

public class MilitarySingle : MonoBehaviour
{
    public UILabel nameLab;
    public UILabel iconLab;
    public GameObject icon;
    public UIToggle tog;
    /// <summary>
    /// The callback fires at once only when _lv equals the player's MilitaryLv. Every click fires
    /// it with the same captured config entry, and the icon is only switched on here, never off.
    /// </summary>
    public void SetData(int _lv, System.Action<MilitaryLevelRef> _callback)
    {
        MilitaryLevelRef refData = ConfigMng.Instance.GetMilitary(GameCenter.mainPlayerMng.MainPlayerInfo.Camp, _lv);
        nameLab.text = "[b]" + refData.rankname;
        iconLab.text = refData.pic;

        if (_lv == GameCenter.mainPlayerMng.MainPlayerInfo.MilitaryLv)
        {
            icon.SetActive(true);
            if (_callback != null)
            {
                _callback(refData);
            }
            if (tog != null)
            {
                tog.value = true;
            }
        }

        UIEventListener.Get(gameObject).onClick = (x) =>
        {
            if (_callback != null)
            {
                _callback(refData);
            }
        };
    }

    /// <summary>
    /// Loads the bar prefab, parents it, resets local position and scale, and adds the script if
    /// the prefab lacks it.
    /// </summary>
    public static MilitarySingle CreateNew(Transform _parent)
    {
        GameObject go = null;
        Object temp = exResources.GetResource(ResourceType.GUI, "Force/Single_Rankbar");

        go = Instantiate(temp) as GameObject;

        temp = null;
        go.transform.parent = _parent;
        go.SetActive(true);
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        MilitarySingle script = go.GetComponent<MilitarySingle>();
        if (script == null)
        {
            script = go.AddComponent<MilitarySingle>();
        }
        return script;
    }
}
