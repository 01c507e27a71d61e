/*
 * Renders one entry in the wild boss list. CreateNew instantiates the Single_Wildboss GUI prefab
 * under the given parent, resets its local position and scale, makes sure a WildBossUI component
 * exists and calls SetData. SetData fills the name and icon from the configs. It toggles the
 * fight/together, fresh/killed and alert objects from the boss type, the manager's live info and
 * the screen state. It then binds the click callback on bossObj with the BossWildRef as the
 * listener's parameter, which the callback reads back to know which boss was clicked.
 */
using UnityEngine;


public class WildBossUI : MonoBehaviour
{
    public UILabel bossName;

    public UISpriteEx icon;
    public GameObject fresh;
    public GameObject killed;
    public GameObject together;
    public GameObject fight;
    public GameObject alertObj;
    public GameObject bossObj;

    /// <summary>
    /// Live state for this boss from the manager; it may be null, and then the boss shows as
    /// killed.
    /// </summary>
    private WildBossInfo curInfo;

    public void SetData(BossWildRef _refData, UIEventListener.VoidDelegate _callback)
    {
        if (bossName != null)
        {
            bossName.text = "[b]" + _refData.name.ToString();
        }
        MonsterRef bossRef = ConfigMng.Instance.GetMonsterRef(_refData.bossId);
        if(bossRef != null)
        {
            if (icon != null)
            {
                icon.spriteName = bossRef.res;
            }
            
        }
        else
        {
            Debug.LogError("怪物表中找不到id为：" + _refData.bossId + " 的配置");
        }

        curInfo = GameCenter.wildBossMng.GetWildBossInfoById(_refData.bossId);

        switch (_refData.bossType)
        {
            case BossType.FIGHT:
                if(together != null)
                {
                    together.SetActive(false);
                }
                if(fight != null)
                {
                    fight.SetActive(true);
                }
                break;
            case BossType.TOGETHER:
                if (together != null)
                {
                    together.SetActive(true);
                }
                if (fight != null)
                {
                    fight.SetActive(false);
                }
                break;
        }

        // Only BossStat 1 shows fresh; a null info or any other state shows killed.
        if(curInfo != null && curInfo.BossStat == 1)
        {
            if(fresh != null)
            {
                fresh.SetActive(true);
            }
            if(killed != null)
            {
                killed.SetActive(false);
            }
        }
        else
        {
            if(fresh != null)
            {
                fresh.SetActive(false);
            }
            if(killed != null)
            {
                killed.SetActive(true);
            }
        }

        if(GameCenter.wildBossMng.CurBossIsScreen(_refData.bossId))
        {
            if(alertObj != null)
            {
                alertObj.SetActive(true);
            }
        }
        else 
        {
            if (alertObj != null)
            {
                alertObj.SetActive(false);
            }
        }
        // Removing before adding keeps a single subscription of the callback when SetData runs
        // again on a reused entry.
        UIEventListener.Get(bossObj).onClick -= _callback;
        UIEventListener.Get(bossObj).onClick += _callback;
        UIEventListener.Get(bossObj).parameter = _refData;
    }

    public static WildBossUI CreateNew(BossWildRef _refData, Transform _parent, UIEventListener.VoidDelegate _callback)
    {
        GameObject itemObj = null;
        Object resource = exResources.GetResource(ResourceType.GUI, "WildBoss/Single_Wildboss");
        itemObj = Object.Instantiate(resource) as GameObject;
        resource = null;
        // Parenting first makes the zero position and unit scale below relative to _parent.
        itemObj.transform.parent = _parent;
        itemObj.SetActive(true);
        itemObj.transform.localPosition = Vector3.zero;
        itemObj.transform.localScale = Vector3.one;
        WildBossUI wildUI = itemObj.GetComponent<WildBossUI>();
        if (wildUI == null)
        {
            wildUI = itemObj.AddComponent<WildBossUI>();
        }
        wildUI.SetData(_refData, _callback);
        return wildUI;
    }
}
