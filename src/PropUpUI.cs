/*
 * Displays one attribute with a before value and an optional after value. FillInfo stores the
 * entry and slot. When the same attribute in the same slot has a higher before value than at the
 * last fill, it spawns a copy of the effect. FillStringInfo writes the given strings instead and
 * leaves the stored state untouched.
 */
using UnityEngine;

public class PropUpUI : MonoBehaviour
{
    public UILabel proDesName;
    public GameObject change;             //显示前(变化前往后)
    public UILabel proDesBefore;
    public UILabel proDesAfter;
    public GameObject effect;                  //显示后

    /// <summary>
    /// Slot and entry from the previous FillInfo, compared on the next call to decide whether to
    /// play the effect.
    /// </summary>
    int slot;
    ProperSinger curInfo;

    // Use this for initialization
    void Start()
    {
    }

    /// <summary>
    /// Throws if FillInfo has never stored an entry.
    /// </summary>
    public ActorPropertyTag GetPropertyTag()
    {
        return curInfo.tag;
    }
    public void FillInfo(ProperSinger _info, int _slot = 0)
    {
        if (curInfo != null)
        {
            // Example: same tag with before 10 then 12 plays the effect; 12 then 12, or a
            // different tag, does not.
            if (curInfo.tag == _info.tag && curInfo.before < _info.before)
            {
                if (effect != null && slot == _slot)
                {
                    GameObject go = Instantiate(effect);
                    if (go != null)
                    {
                        go.transform.parent = effect.transform.parent;
                        go.transform.position = effect.transform.position;
                        go.transform.localScale = effect.transform.localScale;
                        go.SetActive(true);
                    }
                }
            }
        }
        slot = _slot;
        curInfo = _info;
        if (curInfo == null)
        {
            Debug.LogError("curinfo=null");
            return;
        }
       
        if (proDesName != null)
        {
            AttributeTypeRef att = ConfigMng.Instance.GetAttributeTypeRef(_info.tag);
            proDesName.text = att == null ? string.Empty : att.stats;
        }
        if (proDesBefore != null)
        {
            proDesBefore.text = _info.before.ToString();
        }
        if (change != null)
        {
            // An after below 0 hides the change marker, so a negative after means there is no
            // change to show.
            change.gameObject.SetActive(_info.after >= 0);
        }
        if (proDesAfter != null)
        {
            proDesAfter.text = _info.after.ToString();
        }
    }

    public void FillStringInfo(ProperSinger _info)
    {
        if (proDesName != null)
        {
            proDesName.text = ConfigMng.Instance.GetAttributeTypeRef(_info.tag).stats;
        }
        if (proDesBefore != null)
        {
            proDesBefore.text = _info.valueOne;
        }
        if (proDesAfter != null)
        {
            proDesAfter.text = _info.valueTwo;
        }
        if (change != null)
        {
            // The change marker shows only when the second string is non-empty.
            change.gameObject.SetActive(_info.valueTwo != string.Empty);
        }
    }
}
