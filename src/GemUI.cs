/*
 * Displays one gem slot of an NGUI panel from a GemInfo record. FillInfo stores the new record and
 * compares it with the previous one. If the ID matches and the level rose, it spawns an unlock or
 * level-up effect. Refresh then hides the three state roots and shows one of them: Useable for an
 * unlocked gem, Lvable or Disable for a locked one. Tapping the Disable root, or a first unlock,
 * fires this object's own click listener, so the slot's registered handler runs.
 */
using UnityEngine;

public class GemUI : MonoBehaviour
{
    public UISprite gemIcon;
    public UILabel gemProp;
    public UILabel propValue;
    public UILabel gemName;
    public UILabel gemexpLable;
    public UISprite gemLvProgress;
    public GameObject Disable;
    public GameObject Useable;
    public GameObject Lvable;
    public UILabel LvUnlock;
    public UIToggle tog;
    public GameObject itemLvUpEffect;
    public GameObject itemEffect;

    public UILabel gemLv;

    /// <summary>
    /// Null until the first FillInfo call, and Refresh reads it without a check, so FillInfo must
    /// run before anything displays.
    /// </summary>
    private GemInfo gemInfo;
    public GemInfo GetInfo => gemInfo;

    private void Start()
    {
        UIEventListener.Get(Disable).onClick += OnClickDisable;
    }

    public void FillInfo(GemInfo _info)
    {
        GemInfo tempinfo = gemInfo;
        this.gemInfo = _info;

        // First unlock, same ID with level going from 0 to 1, for example: copy the effect
        // template beside it, switch the toggle on and select the slot as if tapped.
        if (tempinfo != null && tempinfo.ID == _info.ID && tempinfo.LV == 0 && tempinfo.LV < _info.LV)
        {
            if (itemEffect != null)
            {
                GameObject gObj = GameObject.Instantiate(itemEffect);
                gObj.transform.parent = itemEffect.transform.parent;
                gObj.transform.position = itemEffect.transform.position;
                gObj.transform.localScale = itemEffect.transform.localScale;
                gObj.SetActive(true);
            }
            tog.value = true;

            // Calls the delegate directly, so a click handler must already be registered on this
            // object.
            UIEventListener.Get(gameObject).onClick(gameObject);
        }

        // Ordinary level-up, for example 2 to 3: only the effect spawns and the selection is left
        // alone.
        if (tempinfo != null && tempinfo.ID == _info.ID && tempinfo.LV != 0 && tempinfo.LV < _info.LV)
        {
            if (itemLvUpEffect != null)
            {
                GameObject gObj = GameObject.Instantiate(itemLvUpEffect);
                gObj.transform.parent = itemEffect.transform.parent;
                gObj.transform.position = itemEffect.transform.position;
                gObj.transform.localScale = itemEffect.transform.localScale;
                gObj.SetActive(true);
            }
        }

        Refresh();
    }

    private void Refresh()
    {
        // Reset every state root first so only the branch chosen below stays visible.
        if (Useable != null) { Useable.gameObject.SetActive(false); }
        if (Disable != null) { Disable.gameObject.SetActive(false); }
        if (Lvable != null) { Lvable.gameObject.SetActive(false); }

        int mainplayerlv = GameCenter.curMainPlayer.Level;
        gemIcon.gameObject.SetActive((gemInfo.LV > 0 ) ? true : false);
        if (gemInfo.LV > 0) //已解锁
        {
            if (Useable != null) { Useable.gameObject.SetActive(true); }
            if (gemexpLable != null) { gemexpLable.text = "还差" + gemInfo.Exp.ToString() + "/" + gemInfo.MaxExp.ToString() + "经验升级"; }
            // The float cast keeps the ratio fractional: Exp 30 of MaxExp 120 gives a fill of 0.25
            // instead of integer 0.
            if (gemLvProgress != null) { gemLvProgress.fillAmount = gemInfo.Exp / (float)gemInfo.MaxExp; }
            if (gemIcon != null) { gemIcon.spriteName = gemInfo.Icon; }
            if (gemName != null) { gemName.text = gemInfo.Name; }
            if (gemLv != null) { gemLv.text = "LV:" + gemInfo.LV; }
            if (gemProp != null) { gemProp.text = ConfigMng.Instance.GetAttributeTypeRef(gemInfo.Property).stats; }
            if (propValue != null) { propValue.text = gemInfo.PropertyValue.ToString(); }

        }
        else 
        {
            // Locked gems with Order 1 show the unlock prompt with their OpenLv; any other order
            // shows the disabled overlay.
            if (gemInfo.Order == 1)//可解锁
            {
                if (Lvable != null) { Lvable.gameObject.SetActive(true); }
                if (LvUnlock != null) { LvUnlock.text = gemInfo.OpenLv.ToString(); }

            }else//不可解锁
            {
                if (Disable != null) { Disable.gameObject.SetActive(true); }

            }
        }

    }
    protected void OnClickDisable(GameObject obj)
    {
        // A locked slot still reports the tap through the same handler as an unlocked one.
        UIEventListener.Get(gameObject).onClick(gameObject);
    }

}
