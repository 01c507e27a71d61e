/*
 * Shows one mastery row for an entourage: its level and percentage bonus from the
 * HeroMasteryGrowStepRef at the current mastery level, or 0 and '+0%' when the entourage has no
 * entry for this mastery. Clicking the row passes the HeroMasteryRef to the supplied callback. A
 * learned mastery already at or above the entourage's level shows message 454 instead. With a null
 * info only the zero labels are set and no click handler is attached.
 */
using UnityEngine;

public class EntourageMasteryItem : MonoBehaviour
{
    public UILabel levelLab;
    public UILabel propLab;
    public GameObject selfBtn;

	public void SetData(EntourageInfo _info, HeroMasteryRef _refData, System.Action<HeroMasteryRef> _callback)
    {
        if (_refData != null)
        {
            if (_info != null)
            {
                if (_info.EntoutageMasteryDic.ContainsKey(_refData.id))
                {
                    if (levelLab!=null)
                    {
                        levelLab.text = _info.EntoutageMasteryDic[_refData.id].mastery_lev.ToString();
                    }
                    // The grow step is looked up by mastery id and current mastery level. When
                    // none exists, neither the bonus label nor the click handler is set in this
                    // call.
                    HeroMasteryGrowStepRef heroGrowRef = ConfigMng.Instance.GetHeroMasteryGrowRef(_refData.id, (int)_info.EntoutageMasteryDic[_refData.id].mastery_lev);
                    if (heroGrowRef != null)
                    {
                        if (propLab!=null)
                        {
                            // For example, attribute name X with propup 5 gives '[b]X+5%'.
                            propLab.text = "[b]" + ConfigMng.Instance.GetAttributeTypeName(_refData.property) + "+" + heroGrowRef.propup + "%";
                        }

                        UIEventListener.Get(selfBtn.gameObject).onClick = (GameObject x) =>
                        {
                            // The level check runs at click time against the dictionary, so it
                            // sees mastery upgrades made after SetData.
                            if ((int)_info.EntoutageMasteryDic[_refData.id].mastery_lev >= _info.CurLevel)
                            {
                                GameCenter.messageMng.AddClientMsg(454);
                                return;
                            }
                            if (_callback != null)
                            {
                                _callback(_refData);
                            }
                        };
                    }
                }
                else
                {
                    if (levelLab != null)
                    {
                        levelLab.text = "0";
                    }
                    if (propLab != null)
                    {
                        propLab.text = "[b]" + ConfigMng.Instance.GetAttributeTypeName(_refData.property) + "+0%";
                    }
                    
                    // An unlearned mastery always forwards the click, with no level check.
                    UIEventListener.Get(selfBtn.gameObject).onClick = (GameObject x) =>
                    {
                        if (_callback != null)
                        {
                            _callback(_refData);
                        }
                    };
                }
            }
            else
            {
                if (levelLab != null)
                {
                    levelLab.text = "0";
                }
                if (propLab != null)
                {
                    propLab.text = "[b]" + ConfigMng.Instance.GetAttributeTypeName(_refData.property) + "+0%";
                }
                
            }
        }
    }
}
