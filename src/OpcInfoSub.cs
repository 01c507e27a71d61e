/*
 * Shows a player's stat summary: HP and experience bars with numbers, profession, level, camp,
 * rank, guild, praise, VIP level and a sorted list of attribute rows. One panel serves two modes,
 * chosen by subType. As the INFORMATION tab it reads the main player and refreshes when opened. In
 * any other mode it reads the preview manager's inspected player and refreshes when an inspect
 * reply arrives. Attribute rows come from a pool of cloned PropUpUI items that only grows, and
 * surplus rows are hidden.
 */
using System.Collections.Generic;
using UnityEngine;

public class OpcInfoSub : SubWnd
{
    public UIProgressBar CurPlayerHp;
    public UIProgressBar CurPlayerExp;
    public UILabel HpLable;
    public UILabel ExpLable;
    public UILabel occupationLable;
    public UILabel lvLable;
    public UILabel campLable;
    public UILabel militaryLable;
    public UILabel guildLable;
    public UILabel praiseLable;
    public UILabel vipLevelLab;
    public PropUpUI propSingle;
    public UIGrid propGrid;
    public GameObject helpBtn;
    public GameObject help;
    protected PlayerBaseInfo actorInfo;
    protected List<PropUpUI> propList = new List<PropUpUI>();

    /// <summary>
    /// helpBtn opens the help overlay, and clicking the overlay itself closes it.
    /// </summary>
    private void Awake()
    {
        if (helpBtn != null)
        {
            UIEventListener.Get(helpBtn).onClick = ShowHelp;
        }
        if (help != null)
        {
            UIEventListener.Get(help).onClick = CloseHelp;
        }
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            // The subscription is made in both modes. In INFORMATION mode a reply still triggers a
            // refresh, but that refresh reads the main player again.
            GameCenter.previewManager.OnGotCurAskOpcInfo += RefreshAll;
        }
        else
        {
            GameCenter.previewManager.OnGotCurAskOpcInfo -= RefreshAll;
        }
    }

    /// <summary>
    /// Opened as StateWnd's information tab it shows the main player at once, with no inspect reply
    /// to wait for.
    /// </summary>
    protected override void OnOpen()
    {
        base.OnOpen();
        if (subType == SubGUIType.INFORMATION)
        {
            RefreshAll();
        }
    }

    private void RefreshAll()
    {
        // RefreshPropertyDate reads actorInfo, so actorInfo must be set before that call at the
        // end of this method.
        this.actorInfo = subType == SubGUIType.INFORMATION ? GameCenter.mainPlayerMng.MainPlayerInfo : GameCenter.previewManager.CurAskPlayerInfo;
        if (CurPlayerHp != null)
        {
            // The float cast avoids integer division; for example, 350 HP of 500 gives 0.7 rather
            // than 0.
            CurPlayerHp.value = this.actorInfo.CurHP / (float)this.actorInfo.MaxHP;
        }
        if (CurPlayerExp != null)
        {
            CurPlayerExp.value = this.actorInfo.CurExp / (float)this.actorInfo.MaxExp;
        }
        if (HpLable != null)
        {
            HpLable.text = string.Concat(this.actorInfo.CurHP, "/", this.actorInfo.MaxHP);
        }
        if (ExpLable != null)
        {
            ExpLable.text = string.Concat(this.actorInfo.CurExp, "/", this.actorInfo.MaxExp);
        }
        if (occupationLable != null)
        {
            PlayerConfig playerConfig = ConfigMng.Instance.GetPlayerConfig(this.actorInfo.Prof);
            if (playerConfig != null)
            {
                occupationLable.text = playerConfig.name;
            }
        }
        if (lvLable != null)
        {
            // A nonzero peak level is shown in brackets after the level, for example 80(3).
            // Otherwise only the level is shown.
            if (this.actorInfo.PeakLv != 0)
            {
                lvLable.text = this.actorInfo.Level + "(" + this.actorInfo.PeakLv + ")";
            }
            else
            {
                lvLable.text = this.actorInfo.Level.ToString();
            }
        }
        if (campLable != null)
        {
            campLable.text = this.actorInfo.CampName.ToString();
        }
        if (militaryLable != null)
        {
            militaryLable.text = this.actorInfo.MilitaryRankName;
        }
        if (guildLable != null)
        {
            guildLable.text = this.actorInfo.GuildName;
        }
        if (praiseLable != null)
        {
            praiseLable.text = this.actorInfo.PraiseNumb.ToString();
        }
        if (vipLevelLab != null)
        {
            vipLevelLab.text = this.actorInfo.VipLev.ToString();
        }
        RefreshPropertyDate(ActorPropertyTag.TOTAL, 0, false);
    }

    /// <summary>
    /// Rebuilds the rows from the actor's property dictionary. It keeps only attributes whose
    /// config index is nonzero and orders them with AttributeTypeComparer.
    /// </summary>
    private void RefreshPropertyDate(ActorPropertyTag tag, int value, bool _fromAbility)
    {
        Dictionary<ActorPropertyTag, int> propertyValueDic = this.actorInfo.PropertyValueDic;
        List<AttributeTypeRef> list = new List<AttributeTypeRef>();
        foreach (ActorPropertyTag key in propertyValueDic.Keys)
        {
            AttributeTypeRef attributeTypeRef = ConfigMng.Instance.GetAttributeTypeRef(key);
            if (attributeTypeRef.index != 0)
            {
                list.Add(attributeTypeRef);
            }
        }
        list.Sort(AttributeTypeComparer.Instance);
        for (int i = 0; i < list.Count; i++)
        {
            if (propList.Count <= i)
            {
                GameObject gameObject = Object.Instantiate(this.propSingle.gameObject);
                PropUpUI component = gameObject.GetComponent<PropUpUI>();
                gameObject.transform.parent = propGrid.transform;
                gameObject.transform.localPosition = Vector3.zero;
                gameObject.transform.localScale = Vector3.one;
                propList.Add(component);
            }
            propList[i].gameObject.SetActive(true);
            // The config id is cast back to a tag to read the value, so it must equal the
            // dictionary key the config was looked up with.
            ProperSinger properValue = new ProperSinger((ActorPropertyTag)list[i].id, propertyValueDic[(ActorPropertyTag)list[i].id], -1);
            propList[i].FillInfo(properValue, 0);
        }
        // Rows beyond the current count are hidden. For example, 12 pooled rows and 9 attributes
        // hide rows 9 to 11.
        for (int i = list.Count; i < propList.Count; i++)
        {
            propList[i].gameObject.SetActive(false);
        }
        if (propGrid != null)
        {
            propGrid.Reposition();
        }
    }

    /// <summary>
    /// Shows the help overlay if it is assigned.
    /// </summary>
    public void ShowHelp(GameObject obj)
    {
        if (help != null)
        {
            help.gameObject.SetActive(true);
        }
    }

    public void CloseHelp(GameObject obj)
    {
        if (help != null)
        {
            help.gameObject.SetActive(false);
        }
    }
}
