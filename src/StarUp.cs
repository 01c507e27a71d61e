/*
 * Star-upgrade sub-panel for the equipment currently selected in the inventory manager. HandEvent
 * subscribes to selection and backpack updates and draws immediately. RefreshStar fills the star
 * progress bar, plays an effect when the same item's star rose, and gates the panel on quality.
 * Below the star cap it also shows the required item, its count and the gold cost, then calls
 * RefreshProperty, which builds current-versus-next attribute rows for the property container. The
 * button checks stock and either sends the upgrade or opens quick-buy, and the info field keeps
 * the last drawn equipment between these calls.
 */
using UnityEngine;
using System.Text;
using System.Collections.Generic;

public class StarUp : SubWnd {
    public UIButton StarUpBut;

    public UIProgressBar EquipmentStarPro;

    //属性容器
    public PropUpUIContainer ProContainer;
    //星级方案
    public GameObject StarNeedDes;
    public UISprite EquipmentStarIcon;
    public UILabel EquipmentStar;
    public UILabel EquipmentStarNum;

    //所需
    public UILabel needsGold;

    //可以升级
    public GameObject CanStar;
    //不能升级
    public GameObject CantStar;

    //升星特效
    public GameObject StarEffect;
    GameObject effect = null;
    /// <summary>
    /// Last equipment drawn by RefreshStar. RefreshUpdate re-reads it by InstanceID, the effect
    /// check compares against it, and the star-up request uses its InstanceID.
    /// </summary>
    EquipmentInfo info;
	// Use this for initialization
	void Start () {
        if (StarUpBut != null)
        {
            UIEventListener.Get(StarUpBut.gameObject).onClick = OnClickStarUp;
        }
	}

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            GameCenter.inventoryMng.OnBackpackUpdate +=RefreshUpdate;
            GameCenter.inventoryMng.OnSelectEquip += RefreshStar;
            // Draws at once on binding, so the panel does not wait for the next selection event.
            RefreshStar(GameCenter.inventoryMng.CurSelectEquip);
        }
        else
        {
            GameCenter.inventoryMng.OnBackpackUpdate -= RefreshUpdate;
            GameCenter.inventoryMng.OnSelectEquip -= RefreshStar;
        }
    }

    public void RefreshUpdate()
    {
        if (info==null)
        {
            Debug.LogError("info=null");
            return;
        }
        // Re-reads the item by InstanceID so the drawing reflects its state after the backpack
        // update rather than the stored copy.
        RefreshStar(GameCenter.inventoryMng.GetEquipInfoByID(info.InstanceID));
    }

    /// <summary>
    /// 刷新升星区域
    /// </summary>
    /// <param name="curInfo"></param>
    public void RefreshStar(EquipmentInfo curInfo)
    {
        if (curInfo==null)
        {
            Debug.LogError("curinfo=null");
            return;
        }
        int star = curInfo.Star;
        Color col = EquipmentInfo.GetStarColor(star) ;
        if (EquipmentStarPro != null)
        {
            float value;
            // The bar shows progress within a band of ten stars: star 13 gives 0.3, star 10 or 20
            // gives a full bar, and star 0 an empty one.
            if (star % 10 == 0 && star != 0)
            {
                value = 1;
            }
            else
            {
                value = (star % 10) / 10f;
            }

            if (EquipmentStarPro!=null)
            {
                EquipmentStarPro.value = value ;
                EquipmentStarPro.foregroundWidget.color = col;

                // From star 10 up the background is shown in the previous band's color, so star 13
                // draws the star 3 color behind the star 13 fill.
                if (star >= 10)
                {
                    EquipmentStarPro.backgroundWidget.gameObject.SetActive(true);
                    EquipmentStarPro.backgroundWidget.color = EquipmentInfo.GetStarColor(star - 10);
                }
                else
                {
                    EquipmentStarPro.backgroundWidget.gameObject.SetActive(false);
                }
            }
        }

        //升星特效
        if (info != null && info.InstanceID == curInfo.InstanceID && StarEffect != null)
        {
            if (info.Star < curInfo.Star)
            {
                if (effect != null)
                {
                    GameObject.Destroy(effect);
                }
                effect = GameObject.Instantiate(StarEffect);
                if (effect != null)
                {
                    // The copy takes StarEffect's parent, world position and local scale, and
                    // StarColor tints it with the new star's color.
                    effect.transform.parent = StarEffect.transform.parent;
                    effect.transform.position = StarEffect.transform.position;
                    effect.transform.localScale = StarEffect.transform.localScale;

                    effect.SetActive(true);
                    StarColor tmpStarColor = effect.GetComponent<StarColor>();
                    if (tmpStarColor != null)
                    {
                        tmpStarColor.FillColor(col);
                    }
                    else
                    {
                        Debug.LogError("effect不包含starColor的组件");
                    }
                }
            }
        }

        info = curInfo;


        //品质不够
        if (curInfo.Quality < 3)
        {
            if (CanStar != null)
            {
                CanStar.SetActive(false);
                CantStar.SetActive(true);
            }
            return;
        }
        else
        {
            if (CanStar != null)
            {
                CanStar.SetActive(true);
                CantStar.SetActive(false);
            }
        }

        
        
        //升星上限
        if (curInfo.Star < ConfigMng.Instance.GetParaRef(128).val)
        {
            if (StarNeedDes != null)
            {
                StarNeedDes.SetActive(true);
            }
            if (EquipmentStarIcon != null)
            {
                EquipmentRef Fcref1 = ConfigMng.Instance.GetEquipmentRef(curInfo.StarUpNeedItem);
                if (Fcref1 != null)
                {
                    if (EquipmentStarIcon != null)
                    {
                        EquipmentStarIcon.spriteName = Fcref1.item_res;
                    }
                }
            }
            if (EquipmentStar != null)
            {
                int needItemID = curInfo.StarUpNeedItem;//需求物品
                int needItemNumb = curInfo.StarUpNeedNumb;//需求物品数量

                // Color codes make the count green when stock covers the need and red otherwise.
                // The red case closes the tag before the slash, so holding 3 of 5 gives
                // [FF0000]3[-]/5 and holding 6 of 5 gives [00FF00]6/5.
                string num = GameCenter.inventoryMng.GetNumberByType(needItemID) >= needItemNumb ? "[00FF00]" : "[FF0000]";
                string zi = GameCenter.inventoryMng.GetNumberByType(needItemID) >= needItemNumb ? "/" : "[-]/";
                EquipmentRef Fcref = ConfigMng.Instance.GetEquipmentRef(needItemID);
                if (Fcref != null)
                {
                    StringBuilder sb = new StringBuilder(ConfigMng.Instance.GetEquipmentRef(needItemID).name);
                    
                    if (EquipmentStar != null)
                    {
                        EquipmentStar.text = sb.ToString();
                    }
                }
                else
                {
                    if (EquipmentStar != null)
                    {
                        EquipmentStar.text = string.Empty;
                    }
                }
                if (EquipmentStarNum != null)
                {
                    EquipmentStarNum.text = num + GameCenter.inventoryMng.GetNumberByType(needItemID)+zi+ needItemNumb;
                }
            }

            //花费
            if (needsGold != null)
            {
                needsGold.text = curInfo.StarUpCost.ToString();
            }
        }
        else
        {
            if (StarNeedDes != null)
            {
                StarNeedDes.SetActive(false);
            }
        }
        RefreshProperty(curInfo);        
    }

    /// <summary>
    /// 刷新属性区域
    /// </summary>
    /// <param name="curInfo"></param>
    public void RefreshProperty(EquipmentInfo curInfo)
    {
        List<ProperSinger> ProList = new List<ProperSinger>();
        float CurVal = 0;
        float NextVal = 0;
        float lvImprove = 0;
        if (curInfo==null)
        {
            Debug.LogError("curInfo=null");
            return;
        }
        ParaConfigRef pref = ConfigMng.Instance.GetParaRef(128);
        float maxStar = 0;
        if (pref!=null)
        {
            maxStar = pref.val;
        }

        // Below the cap both the current and next star rates are read, a missing star-level entry
        // counting as rate 0. At the cap NextVal stays 0 and the rows get -1 as the next value.
        if (curInfo.Star < maxStar)
        {
            CurVal = ConfigMng.Instance.GetStarLevelRef(curInfo.Star) != null ? ConfigMng.Instance.GetStarLevelRef(curInfo.Star).propRate : 0;
            NextVal = (ConfigMng.Instance.GetStarLevelRef(curInfo.Star + 1)) != null ? ConfigMng.Instance.GetStarLevelRef(curInfo.Star + 1).propRate : 0;
        }
        else
        {
            CurVal = ConfigMng.Instance.GetStarLevelRef(curInfo.Star)!=null? ConfigMng.Instance.GetStarLevelRef(curInfo.Star).propRate:0;
            NextVal = 0;
        }


        //强化等级对属性的影响
        lvImprove = ConfigMng.Instance.GetImproveRef(curInfo.LV)!=null? ConfigMng.Instance.GetImproveRef(curInfo.LV).addAttr:0;

        //添加主属性
        if (curInfo.Star < maxStar)
        {
            // The main attribute is scaled by the star rate plus the enhancement bonus and rounded
            // up: base 100, star rate 0.2 and enhancement 0.1 give 130. Only the first
            // AttributePairList entry is used.
            ProperSinger pro0 = new ProperSinger(curInfo.AttributePairList[0].tag, Mathf.CeilToInt(curInfo.AttributePairList[0].value * (1 + CurVal+lvImprove)),
             Mathf.CeilToInt(curInfo.AttributePairList[0].value * (1 + NextVal+lvImprove)));
            ProList.Add(pro0);
        }
        else
        {
            ProperSinger pro0 = new ProperSinger(curInfo.AttributePairList[0].tag, Mathf.CeilToInt(curInfo.AttributePairList[0].value * (1 + CurVal + lvImprove)), -1);
            ProList.Add(pro0);
        }

        //计算附加属性
        EqupmentAttriFigure(curInfo, curInfo.EquOne, ProList, CurVal, NextVal);
        EqupmentAttriFigure(curInfo, curInfo.EquTwo, ProList, CurVal, NextVal);
        EqupmentAttriFigure(curInfo, curInfo.EquThree, ProList, CurVal, NextVal);
        EqupmentAttriFigure(curInfo, curInfo.EquFour, ProList, CurVal, NextVal);

        if (ProContainer!=null)
        {
            ProContainer.AddProperty(ProList,(int) curInfo.Slot);
        }
    }

    /// <summary>
    /// 成张附加属性
    /// </summary>
    /// <param name="_curInfo"> 当前装备信息 </param>
    /// <param name="_star"> 属性id </param>
    /// <param name="_proList"> 当前属性列表 </param>
    /// <param name="_curRate"> 当前星级比例 </param>
    /// <param name="_nextRate"> 下一个星级比例 </param>
    protected void EqupmentAttriFigure(EquipmentInfo _curInfo, int _star, List<ProperSinger> _proList, float _curRate, float _nextRate)
    {
        if (_curInfo==null)
        {
            Debug.LogError("_curInfo = null");
            return;
        }
        RandPropRef rpr = null;
        // Ids of 0 or below, and ids with no random-property entry, add no row.
        if (_star > 0)
        {
            rpr = ConfigMng.Instance.GetRandPropRef(_star);
        }
        if (rpr == null)
        {
            return;
        }

        ParaConfigRef pref = ConfigMng.Instance.GetParaRef(128);
        float maxStar = 0;
        if (pref!=null)
        {
            maxStar = pref.val;
        }

        if (_star!=0)
        {
            int type = rpr.propType;
            int val = rpr.propVal;
            //低星
            if (_curInfo.Star < maxStar)
            {
                // Extra attributes use only the star rate, without the enhancement bonus: value 15
                // at rate 0.2 gives 18, and at rate 0.25 ceil(18.75) gives 19.
                ProperSinger pro = new ProperSinger((ActorPropertyTag)type, Mathf.CeilToInt(val * _curRate + val), Mathf.CeilToInt(val * _nextRate + val));
                _proList.Add(pro);
            }//高星
            else
            {
                // At or above the cap the next value is -1, matching the main attribute row.
                ProperSinger pro = new ProperSinger((ActorPropertyTag)type,  Mathf.CeilToInt(val * _curRate + val), -1);
                _proList.Add(pro);
            }
        }
    }

    //升星按钮点击
    void OnClickStarUp(GameObject obj)
    {
        // Both outcomes, enough stock or not, are handled inside the check itself.
        JugeCostIsEnough();
    }

    protected bool JugeCostIsEnough()
    {
        bool res = true;
        int needItemID = info.StarUpNeedItem;
        int needItemNumb = info.StarUpNeedNumb;

        int hasItem = GameCenter.inventoryMng.GetNumberByType(needItemID);
        // When short, quick-buy is opened for the shortfall only: needing 5 while holding 2 buys
        // 3. The upgrade request is sent from its callback, and the method returns false.
        if (needItemNumb > hasItem)
        {
            GameCenter.messageMng.OpenQuickBuyUI(new EquipmentInfo(needItemID, needItemNumb - hasItem, EquipmentBelongTo.PREVIEW), delegate { GameCenter.inventoryMng.C2S_UpStar(info.InstanceID); });
            res = false ;
        }
        else
        {
            GameCenter.inventoryMng.C2S_UpStar(info.InstanceID);
        }
        return res;
    }
}
