/*
 * Shows one skill row for an entourage member: icon, name, description, level, and either a locked
 * state, a max-level state or the next-level requirement and cost. SetData wires the level-up
 * button's press to a ButtonLongPress, and each fire sends a skill-up request and reports the row
 * index to the owning window. CreateNew builds a row from the GUI resource. Check and CloseCheck
 * toggle the selection mark, and PlayEffect spawns a copy of the effect template.
 */
using UnityEngine;

public class EntourageSkillBtn : MonoBehaviour
{
    public UIButton thisBut;

    public UISpriteEx skillIcon;
    public UILabel skillLv;

    public GameObject skillLockObj;
    public UILabel skillLockLv;

    public GameObject skillDetailsObj;
    public UILabel skillDesLab;
    public UILabel skillNameLab;
    public UILabel skillCostLab;
    public UISprite skillCostType;
    public UILabel needLvLab;
    public GameObject needLvObj;

    public UIButton lvUpBtn;
    public UILabel lvBtnDes;

    public UILabel maxLvLabel;
    public GameObject checkMark;
    public GameObject effect;

    public ButtonLongPress longPress;


    /// <summary>
    /// Declared but not assigned in this class; SetData works from its _refData argument instead.
    /// </summary>
    protected SkillMainConfigRef skillRef;



    public void SetData(EntourageInfo _info, SkillMainConfigRef _refData, UIPanelEx _panel, int _index, System.Action<int> _callback)
    {
        skillIcon.spriteName = _refData.skillIcon;

        skillDesLab.text = "[b]" + _refData.skillDes;
        skillNameLab.text = "[b]" + _refData.skillName;

        // A skill counts as learned only if it is in SkillDic with a nonzero level. Otherwise the
        // locked view shows the unlock level, and the row's collider is disabled so it cannot be
        // clicked.
        if (_info.SkillDic.ContainsKey(_refData.skillId))
        {
            int lv = (int)_info.SkillDic[_refData.skillId].skillLev;
            if (lv != 0)
            {
                skillLockObj.SetActive(false);
                skillDetailsObj.SetActive(true);

                skillLv.text = "[b]" +lv;

                SkillRuneRef runeData = ConfigMng.Instance.GetSkillRuneRef(_refData.baseRune);
                // If no base rune config is found, the details show, but the level-up controls and
                // the collider keep their earlier state.
                if (runeData != null)
                {
                    // The max-level view is chosen only when the level equals skillLevelLimit
                    // exactly.
                    if (_refData.skillLevelLimit == lv)
                    {
                        lvUpBtn.gameObject.SetActive(false);
                        needLvObj.SetActive(false);
                        maxLvLabel.gameObject.SetActive(true);
                        skillCostLab.gameObject.SetActive(false);
                        skillCostType.gameObject.SetActive(false);
                    }
                    else
                    {
                        SkillMainLvRef lvdata = ConfigMng.Instance.GetSkillMainLvRef(_refData.skillId, lv + 1);
                        // Example: learnLv 30 with member level 25 shows the "30" requirement and
                        // hides the button, while member level 30 or above shows the button
                        // instead.
                        needLvObj.SetActive(lvdata.learnLv > _info.CurLevel);
                        lvBtnDes.gameObject.SetActive(lvdata.learnLv <= _info.CurLevel);
                        lvUpBtn.gameObject.SetActive(lvdata.learnLv <= _info.CurLevel);

                        // Gives the effect template the window's panel, so copies made by
                        // PlayEffect carry the same setting.
                        effect.GetComponent<UISortBehavior>().panel = _panel;
                        maxLvLabel.gameObject.SetActive(false);

                        needLvLab.text = "[b]" + lvdata.learnLv;
                        skillCostLab.text = "[b]" + lvdata.learnCoin;
                        // The cost icon comes from the item that represents the cost currency.
                        skillCostType.spriteName = new EquipmentInfo(lvdata.coinType, EquipmentBelongTo.PREVIEW).IconName;
                        skillCostLab.gameObject.SetActive(true);
                        skillCostType.gameObject.SetActive(true);
                    }

                    thisBut.GetComponent<BoxCollider>().enabled = true;
                }
            }
            else
            {
                skillLockObj.SetActive(true);
                skillLockLv.text = "[b]" + _refData.unlockLvl;

                skillDetailsObj.SetActive(false);

                skillLv.text = "[b]0";
                thisBut.GetComponent<BoxCollider>().enabled = false;
            }
         }
         else
         {
             skillLockObj.SetActive(true);
             skillLockLv.text = "[b]" + _refData.unlockLvl;

             skillDetailsObj.SetActive(false);

             skillLv.text = "[b]0";
             thisBut.GetComponent<BoxCollider>().enabled = false;
         }

        // Assigning onPress replaces the handler on each SetData call, so the press uses the
        // latest member, skill and index. A press starts the long press, and a release stops it.
        UIEventListener.Get(lvUpBtn.gameObject).onPress = delegate(GameObject x, bool _state)
        {
            if (_state)
            {
                if (longPress != null)
                {
                    longPress.OnPressEvent = delegate()
                    {
                        GameCenter.entourageMng.C2S_EntourageAction(_info.ConfigID, _refData.skillId, EntourageActionType.ASKSKILLUP);
                        if (_callback != null)
                        {
                            // Each fire of the long press sends one request and reports this row's
                            // index, so a held button can send several requests.
                            _callback(_index);
                        }
                    };
                    longPress.OnLongPressBtn();
                }
            }
            else
            {
                longPress.StopPress();
            }
        };
    }

    /// <summary>
    /// Instantiates the row prefab under the parent and resets its local position and scale so the
    /// grid can place it. It adds the component if the prefab lacks one.
    /// </summary>
    public static EntourageSkillBtn CreateNew(Transform _parent)
    {
        GameObject obj = null;
        UnityEngine.Object res = exResources.GetResource(ResourceType.GUI, "Mercenary/Single_eSkillbar");
        obj = UnityEngine.Object.Instantiate(res) as GameObject;
        res = null;
        obj.transform.parent = _parent;
        obj.SetActive(true);
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localScale = Vector3.one;

        EntourageSkillBtn script = obj.GetComponent<EntourageSkillBtn>();
        if (script == null)
        {
            script = obj.AddComponent<EntourageSkillBtn>();
        }
        return script;
    }

    public void Check()
    {
        checkMark.SetActive(true);
    }

    public void CloseCheck()
    {
        checkMark.SetActive(false);
    }


    public void PlayEffect()
    {
        PlayEffect(effect);
    }
    /// <summary>
    /// Clones the template under the same parent with the same local transform and activates only
    /// the clone, so the template itself stays as it is.
    /// </summary>
    private void PlayEffect(GameObject eff)
    {
        GameObject newEff = GameObject.Instantiate(eff);
        newEff.transform.parent = eff.transform.parent;
        newEff.transform.localPosition = eff.transform.localPosition;
        newEff.transform.localScale = eff.transform.localScale;

        newEff.SetActive(true);
    }

}
