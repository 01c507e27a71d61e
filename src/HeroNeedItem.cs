/*
 * Shows one slot for a hero chosen for an expedition. For a filled slot, SetData looks up the
 * hero's entourage record and shows its icon, name, level, expected exp gain and exp bar. For an
 * empty slot it hides selectObj. It also registers a click that reports the hero and this slot's
 * position to the caller.
 */
using System;
using UnityEngine;

public class HeroNeedItem : MonoBehaviour
{
    public GameObject selectObj;
    public UISprite headIcon;
    public UILabel nameLab;

    /// <summary>
    /// Slot index passed back through the click callback; it is set from outside this class.
    /// </summary>
    public int position;
    public UILabel levelLab;
    public UILabel addExpLab;
    public UISlider expslider;

    
    public void SetData(HeroExpeditionSingle _data, Action<HeroExpeditionSingle,int> _callBack)
    {
        if (_data != null)
        {
            EntourageInfo headEn = GameCenter.entourageMng.GetEntourageInfoById(_data.heroID);
            // If the ID has no record, an error is logged and the labels keep whatever they showed
            // before.
            if (headEn == null)
            {
                Debug.LogError("找不到ID为" + _data.heroID + "的英雄配置");
            }
            else
            {
                headIcon.spriteName = headEn.HeadIcon;
                nameLab.text ="[b]"+ headEn.Name;
                selectObj.SetActive(true);
                if (levelLab!=null)
                {
                    levelLab.text = "[b]" + _data.heroLevel;
                }
                if (addExpLab!=null)
                {
                    addExpLab.gameObject.SetActive(true);
                    // The exp gain comes from the expedition manager, not from the hero, so every
                    // filled slot shows the same value.
                    addExpLab.text = "[b]EXP +" + GameCenter.heroExpeditionMng.EnAddExp;
                }
                if (expslider!=null)
                {
                    expslider.gameObject.SetActive(true);
                    expslider.value = headEn.CurExp / (float)headEn.NextLvExp;
                }
            }
        }
        else
        {
            selectObj.SetActive(false);
        }
        // Each call replaces the click handler, and clicks on an empty slot or with no callback do
        // nothing.
        UIEventListener.Get(gameObject).onClick = delegate(GameObject x)
        {
            if (_data!=null && _callBack!=null)
            {
                _callBack(_data,position);
            }
        };
    }
}
