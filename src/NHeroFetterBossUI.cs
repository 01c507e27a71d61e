/*
 * Fills one boss entry with a monster's icon, name and gs value from config and wires its confirm
 * and cancel buttons to report the fetter at position index in refData.fettersList.
 */
using UnityEngine;

public class NHeroFetterBossUI : MonoBehaviour
{
    public UISprite icon;
    public UILabel name;
    public UILabel gsLab;

    public GameObject sureBtn;
    public GameObject cancelBtn;
    
    public void SetData(int monsterId, int index, HeroDekaronRef refData, System.Action<HeroDekaronProp> _sure, System.Action<HeroDekaronProp> _cancel)
    {
        MonsterRef monsterRef = ConfigMng.Instance.GetMonsterRef(monsterId);
        if(monsterRef != null)
        {
            if(icon != null)
            {
                icon.spriteName = monsterRef.res;
            }
            if(name != null)
            {
                name.text = monsterRef.name;
            }
            if(gsLab != null)
            {
                gsLab.text = monsterRef.gs.ToString();
            }
        }
        if(refData != null)
        {
            if(sureBtn != null)
            {
                // Both handlers capture refData and index and read fettersList[index] at click
                // time; confirming hides sureBtn and shows cancelBtn, and cancelling does the
                // reverse, so the pair acts as a toggle. Without refData no handlers are set.
                UIEventListener.Get(sureBtn.gameObject).onClick = delegate (GameObject x)
                {
                    if(_sure != null)
                    {
                        _sure(refData.fettersList[index]);
                    }
                    sureBtn.SetActive(false);
                    cancelBtn.SetActive(true);
                };
            }
            if(cancelBtn != null)
            {
                UIEventListener.Get(cancelBtn.gameObject).onClick = delegate (GameObject x)
                {
                    if (_cancel != null)
                    {
                        _cancel(refData.fettersList[index]);
                    }
                    sureBtn.SetActive(true);
                    cancelBtn.SetActive(false);
                };
            }
        }
    }
}
