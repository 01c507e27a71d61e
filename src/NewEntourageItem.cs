/*
 * Shows one follower head icon in two modes: SetData for the player's own followers from
 * EntourageInfo, and SetHeroExData for expedition heroes from HeroExpeditionSingle. Both start
 * from SetAllFalse, which hides the badges and clears the grey tint. They then turn on the badges
 * the state needs and replace the item's click handler so it hands the shown record to the
 * caller's callback. SetData also tags the activate object with a UIInstanceCtrl and binds it to
 * send activation requests through GameCenter.entourageMng. CreateNew instantiates the head-shot
 * prefab under a parent and returns its component.
 */
using UnityEngine;
using XLua;

public class NewEntourageItem : MonoBehaviour {
	public GameObject canGetObj;
    public GameObject fightObj;
    public UISprite qualitybox;

    public UISpriteEx headIconSpr;

	public UISprite expSpr;


	public GameObject stoneObj;
	public UILabel stoneNumLab;

	public GameObject lvObj;
	public UILabel lvLab;

	public GameObject linkObj;

    public GameObject redTip;

    public GameObject myRentHeroObj;

    public GameObject rentHeroObj;

    public UISlider starSlider;
	public void SetData(EntourageInfo _info,System.Action<EntourageInfo> _callback) {
		SetAllFalse ();

        headIconSpr.spriteName = _info.HeadIcon;
        if(_info != null)
        {
            // The activate object gets a UIInstanceCtrl, added if missing; only the follower with
            // ConfigID 1 gets instanceID 30 and is passed to AddToMng, and every other follower
            // has it set to 0.
            UIInstanceCtrl ctrl = canGetObj.GetComponent<UIInstanceCtrl>();
            if (ctrl == null)
            {
                ctrl = canGetObj.AddComponent<UIInstanceCtrl>();
            }
            if (ctrl != null)
            {
                if (_info.ConfigID == 1)
                {
                    ctrl.instanceID = 30;
                }
                else
                {
                    ctrl.instanceID = 0;
                }
                if (ctrl.instanceID == 30)
                {
                    ctrl.AddToMng();
                }
            }
            else
            {
                Debug.logger.Log("该物体上不含instanceCtrl!");
            }
            
        }
		if (_info.IsActive == true) {        
            // The red dot shows when any one of skill upgrade, star upgrade or fetters level-up is
            // available.
            redTip.SetActive(_info.CanUpSkill|| _info.CanUpStar|| _info.FettersCanLvUp);
            // The exp bar is CurExp over NextLvExp, e.g. 40 of 160 gives a fill of 0.25.
            expSpr.fillAmount = _info.CurExp / (float)_info.NextLvExp;
           
            lvObj.SetActive(true);
            lvLab.text = "[b]" +_info.CurLevel;
            if (_info.IsUsing) {
                fightObj.SetActive(true);
            }
            else {
                // A follower not in use gets the link badge when any entry in SoulLinkDic has a
                // linkID equal to its ConfigID; the loop scans every entry.
                bool islink = false;
                foreach (SoulLinkData var in GameCenter.entourageMng.SoulLinkDic.Values)
                {
                    if(var.linkID == _info.ConfigID)
                    {
                        islink = true;
                    }
                }
                linkObj.SetActive(islink);
            }

            // The quality frame may be unassigned on the prefab, so it is tinted only when
            // present.
            if (qualitybox != null)
            {
                qualitybox.color = _info.ItemColor;
            }
		} else {
            redTip.SetActive(false);
            expSpr.fillAmount = 0;
            stoneObj.SetActive(true);
			stoneNumLab.text="[b]"+_info.CurSoulNum+"/"+_info.NeedSoulNum;
			//未激活
			if (_info.CurSoulNum >= _info.NeedSoulNum) {
				canGetObj.SetActive (true);
				UIEventListener.Get(canGetObj).onClick=delegate(GameObject x) {
					GameCenter.entourageMng.C2S_Entourage(_info.ConfigID, EntourageActionType.ASKACTIVE);
					GameCenter.entourageMng.C2S_Entourage(_info.ConfigID, EntourageActionType.ASKSINGLEENTOURAGE);
				};
			} else {
				headIconSpr.IsGray = UISpriteEx.ColorGray.Gray;
			}
		}
		// Assigning with = drops any earlier binding when the item is reused, and the callback
		// receives this call's _info.
		UIEventListener.Get(this.gameObject).onClick=delegate(GameObject x) {
			if(_callback!=null){
				_callback(_info);
			}
		};
	}

    public void SetHeroExData(HeroExpeditionSingle _data,bool _isNormal,System.Action<HeroExpeditionSingle> _callback) {
        SetAllFalse();
        expSpr.gameObject.SetActive(false);
        stoneNumLab.gameObject.SetActive(false);
        redTip.SetActive(false);
        lvObj.gameObject.SetActive(true);
        // A hero whose ownerID differs from the main player's ServerInstanceID gets rentHeroObj;
        // among the player's own heroes, only the one matching MyRentHeroID gets myRentHeroObj.
        if(_data.ownerID != GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID)
        {
            if (rentHeroObj != null)
            {
                rentHeroObj.SetActive(true);
            }
        }else
        {
            if(_data.heroID == GameCenter.heroExpeditionMng.MyRentHeroID)
            {
                myRentHeroObj.SetActive(true);
            }
        }
        EntourageRef _ref = ConfigMng.Instance.GetEntourageRef(_data.heroID);
        if (_ref != null)
        {
            headIconSpr.spriteName = _ref.headIcon;
            // _isNormal sets the grey tint here and, in the click handler, whether _callback runs
            // at all, so greyed entries ignore clicks.
            headIconSpr.IsGray = _isNormal ? UISpriteEx.ColorGray.normal: UISpriteEx.ColorGray.Gray;
        }
        if (lvLab != null)
        {
            lvLab.text = "[b]" + _data.heroLevel;
        }
        if(starSlider != null)
        {
            starSlider.gameObject.SetActive(true);
            // The star value is starNum divided by 6, so 3 stars gives 0.5 and 6 stars fills the
            // bar.
            starSlider.value = ((float)_data.starNum) / 6;
        }
        
        UIEventListener.Get(this.gameObject).onClick = delegate (GameObject x) {
            if (_isNormal && _callback != null)
            {
                _callback(_data);
            }
        };
    }
    /// <summary>
    /// Clears badges from both modes; rentHeroObj, myRentHeroObj and starSlider are checked for
    /// null before use, while the other objects are used directly.
    /// </summary>
    private void SetAllFalse() {
        if (rentHeroObj != null)
        {
            rentHeroObj.SetActive(false);
        }
        if (myRentHeroObj != null)
        {
            myRentHeroObj.SetActive(false);
        }
        canGetObj.SetActive(false);
		fightObj.SetActive(false);
		stoneObj.SetActive(false);
		lvObj.SetActive(false);
		linkObj.SetActive(false);
        headIconSpr.IsGray = UISpriteEx.ColorGray.normal;
        if (starSlider != null)
        {
            starSlider.gameObject.SetActive(false);
        }
        
    }

    public static NewEntourageItem CreateNew(Transform _parent)
    {
        GameObject go = null;
        // The prefab is loaded through exResources, then placed at the parent's origin at unit
        // scale, and the component is added if the prefab lacks it.
        Object res = exResources.GetResource(ResourceType.GUI, "Mercenary/Single_headShot");
        go = Instantiate(res) as GameObject;
        go.transform.parent = _parent;
        go.SetActive(true);
        res = null;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        NewEntourageItem ui = go.GetComponent<NewEntourageItem>();
        if(ui == null)
        {
            ui = go.AddComponent<NewEntourageItem>();
        }
        return ui;
    }
}
