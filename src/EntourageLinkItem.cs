/*
 * Renders one link slot from a SoulLinkRef and wires up its two buttons. SetData looks up the
 * ref's id in the entourage manager's SoulLinkDic. A present entry means the slot is unlocked, and
 * its linkID chooses between the filled view (attribute bonus, linked entourage's level, head and
 * type icons) and the empty view. An absent entry shows the locked view with an unlock-requirement
 * label, plus the coloured bead when the orderopen entry exists. CreateNew instantiates the slot
 * prefab under a parent and returns its component, after which SetData fills it in.
 */
using UnityEngine;
using System;

public class EntourageLinkItem : MonoBehaviour
{
    public UILabel propLab;
    public UILabel unLockLevLab;
    public UILabel levLab;
    public UISprite headIcon;
    public UISprite typeIcon;

    /// 圆珠为灰色
    public GameObject lockObj;
    /// 彩色圆珠
    public GameObject waitLockObj;
    /// 收集文字
    public GameObject unLockObj;
    //未收集到
    public GameObject emptyObj;
    //已收集
    public GameObject fullObj;
    //解除按钮
    public UIButton cancelBtn;
    /// <summary>
    /// Cached entry from SoulLinkDic, assigned only in the unlocked branch and read later by the
    /// cancel button's click handler.
    /// </summary>
    SoulLinkData linkData;
    public void SetData(SoulLinkRef _data)
    {
        // A null ref leaves the slot's objects, labels and click handlers exactly as they were.
        if (_data != null)
        {
            //已解锁状态
            if (GameCenter.entourageMng.SoulLinkDic.Count != 0 && GameCenter.entourageMng.SoulLinkDic.ContainsKey(_data.id))
            {
                lockObj.SetActive(false);
                unLockObj.SetActive(true);
                //等待解锁对应珠子隐藏
                if (waitLockObj != null)
                    waitLockObj.SetActive(false);
                // The dictionary value is cast with as, so its fields are read through this cached
                // reference.
                linkData = GameCenter.entourageMng.SoulLinkDic[_data.id] as SoulLinkData;
                // A linkID of 0 shows only the empty view. Any other value is resolved through
                // GetEntourageInfoById to fill the labels and icons.
                if (linkData.linkID != 0)
                {   
                    fullObj.SetActive(true);
                    emptyObj.SetActive(false);
                    EntourageInfo info = GameCenter.entourageMng.GetEntourageInfoById(linkData.linkID);
                    // Builds the bold attribute name, '+ ', then the value, e.g. a tag whose name
                    // is X with propValue 30 gives '[b]X+ 30'.
                    propLab.text = "[b]" + ConfigMng.Instance.GetAttributeTypeName(linkData.tag) + "+ " + linkData.propValue;
                    levLab.text = "[b]" + info.CurLevel;
                    headIcon.spriteName = info.HeadIcon;
                    typeIcon.spriteName = info.EntourageType(info.EntourageRef.type);
                }
                else
                {
                    fullObj.SetActive(false);
                    emptyObj.SetActive(true);
                }
            }
            else
            {
                unLockObj.SetActive(false);
                lockObj.SetActive(true);
                //满足开启条件，达到该解锁未推送
                if (GameCenter.entourageMng.SoulLinkDic.ContainsKey(_data.orderopen) && !GameCenter.entourageMng.SoulLinkDic.ContainsKey(_data.id))
                {
                    if (waitLockObj != null)
                        waitLockObj.SetActive(true);
                }
                else
                {
                    if (waitLockObj != null)
                        waitLockObj.SetActive(false);
                }
                // unlockCondition 1 prefixes 'Lv.', 2 prefixes 'Vip', and any other value shows
                // the bare number, e.g. condition 1 with unlockNum 40 gives 'Lv.40'.
                switch (_data.unlockCondition)
                {
                    case 1:
                        unLockLevLab.text = "Lv." + _data.unlockNum;
                        break;
                    case 2:
                        unLockLevLab.text = "Vip" + _data.unlockNum;
                        break;
                    default:
                        unLockLevLab.text = _data.unlockNum.ToString();
                        break;
                }
            }
            // Handlers are assigned with = rather than +=, so calling SetData again on the same
            // slot replaces the old closures instead of stacking them.
            UIEventListener.Get(cancelBtn.gameObject).onClick = (GameObject x) =>
            {
                //解除连接按钮
                GameCenter.entourageMng.C2S_ReduceSoulLink(linkData.linkID, linkData.position);
            };
            UIEventListener.Get(lockObj.gameObject).onClick = (GameObject x) =>
            {
                // Slots whose page is 1 ignore clicks on the grey bead; on other pages the click
                // can start an item-based unlock.
                if (_data.page != 1)
                {
                    // A nonzero orderopen names a prerequisite link, and until that id is in
                    // SoulLinkDic the click only shows message 446.
                    if (_data.orderopen != 0 && !GameCenter.entourageMng.SoulLinkDic.ContainsKey(_data.orderopen))
                    {
                        //灰色圆珠（未解锁状态）的解除
                        GameCenter.messageMng.AddClientMsg(446);
                        return;
                    }

                    // Here unlockCondition is used as an item type id. A matching EquipmentRef
                    // allows the item path; if none is found the click does nothing.
                    EquipmentRef eqData = ConfigMng.Instance.GetEquipmentRef(_data.unlockCondition);
                    if (eqData != null)
                    {
                        // The inventory count of that item must reach unlockNum. Confirm dialog
                        // 445 fills in the count and item name and sends C2S_UseItemLockLink on
                        // accept, while its cancel callback is empty.
                        if (GameCenter.inventoryMng.GetNumberByType(_data.unlockCondition) >= _data.unlockNum)
                        {
                            //您要消耗xx个xx来解锁该连接，确定吗
                            GameCenter.messageMng.AddClientMsg(445, new string[] { _data.unlockNum.ToString(), eqData.name}, (a) =>
                            {
                                GameCenter.entourageMng.C2S_UseItemLockLink(_data.id);
                            },(a)=>{});
                        }
                        else
                        {
                            //您的xx不足
                            GameCenter.messageMng.AddClientMsg(12, new string[] { eqData.name });
                        }
                    }
                }
            };
        }
    }
    /// <summary>
    /// Loads the GUI prefab and parents it with zero local position and unit scale so it sits at
    /// the parent's origin. An EntourageLinkItem is added if the prefab lacks one.
    /// </summary>
    public static EntourageLinkItem CreateNew(Transform _parent)
    {
        UnityEngine.GameObject go = null;
        UnityEngine.Object prefab = exResources.GetResource(ResourceType.GUI, "Mercenary/Single_gayme");
        go = Instantiate(prefab) as UnityEngine.GameObject;
        prefab = null;
        go.transform.parent = _parent;
        go.SetActive(true);
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;

        EntourageLinkItem showItem = go.GetComponent<EntourageLinkItem>();
        if (showItem == null)
        {
            showItem = go.AddComponent<EntourageLinkItem>();
        }
        return showItem;
    }
}
