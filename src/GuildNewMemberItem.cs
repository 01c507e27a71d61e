/*
 * Shows one pending guild applicant with profession icon, name and level. The agree and refuse
 * buttons become guild-manager replies for that member. CreateNew instantiates the applicant row
 * prefab under a parent.
 */
using UnityEngine;

/// <summary>
/// ç­‰å¾…å…¬ä¼šç®¡ç†å‘˜åŒæ„ç”³è¯·çš„è¯·æ±‚ç©å®¶
/// </summary>
public class GuildNewMemberItem : MonoBehaviour
{
    public UISprite profIcon;
    public UILabel nameLab;
    public UILabel lvLab;

    public UIButton agreeBtn;
    public UIButton refuseBtn;


    public void SetData(GuildMemberData _data, System.Action<ulong> callback)
    {
        nameLab.text = "[b]" + _data.memberName;
        lvLab.text = "[b]" + _data.memberLv.ToString();
        profIcon.spriteName = ConfigMng.Instance.GetPlayerConfig(_data.newMemberProf).res_head_Icon;
        // Agree and refuse both send a REPLY for the member's ID and differ only in the last
        // argument: 1 for agree, 0 for refuse. Either one then passes the member ID to callback so
        // the owner can react to the handled entry.
        UIEventListener.Get(this.agreeBtn.gameObject).onClick = (obj) =>
        {
            //é€‰æ‹©åŒæ„
            GameCenter.guildMng.C2S_TwoDataAsk(GuildAction.REPLY, _data.memberID, 1);
            if (callback != null)
            {
                callback(_data.memberID);
            }
        };
        UIEventListener.Get(this.refuseBtn.gameObject).onClick = (obj) =>
        {
            //é€‰æ‹©æ‹’ç»
            GameCenter.guildMng.C2S_TwoDataAsk(GuildAction.REPLY, _data.memberID, 0);
            if (callback != null)
            {
                callback(_data.memberID);
            }
        };
    }

    public static GuildNewMemberItem CreateNew(Transform _parent)
    {
        GameObject itemObj = null;
        UnityEngine.Object p = exResources.GetResource(ResourceType.GUI, "Society/Single_applier");
        itemObj = GameObject.Instantiate(p) as GameObject;
        itemObj.transform.parent = _parent;
        itemObj.transform.localPosition = Vector3.zero;
        itemObj.transform.localScale = Vector3.one;
        itemObj.SetActive(true);
        p = null;
        GuildNewMemberItem component = itemObj.GetComponent<GuildNewMemberItem>();
        if (component == null)
            component = itemObj.AddComponent<GuildNewMemberItem>();
        return component;
    }
}
