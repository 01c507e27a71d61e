/*
 * Shows the selected stackable item beside the item it synthesizes into, colours the owned/needed
 * count, and sends single or one-click synthesis requests for it. OnOpen subscribes to selection,
 * backpack and synthesis-success events, sets the bag's function type to synthesis and clears the
 * selection; OnClose removes those handlers. Each redraw re-reads the selection from the inventory
 * by instance ID, and success events clone both effect templates.
 */
using UnityEngine;
using System.Text;

public class SynthesisSubWnd : SubWnd
{
    //当前物品单元格
    public ItemUI curItem;

    //消耗物品单元格
    public ItemUI consumeItem;

    //消耗物品数量
    public UILabel itemNumCost;

    //当前无选中物品时显示提示
    public GameObject itemTip;

    //合成按钮
    public UIButton synthesisBtn;

    //一键合成
    public UIButton onceSynthesisBtn;

    //当前物品特效 
    public GameObject curEffect; //合成成功后播放合成成功特效

    //目标物品特效
    public GameObject consumeEffect;

    //选中的
    private EquipmentInfo curEquipment;

    void Awake()
    {
        if (synthesisBtn != null)
        {
            // Listeners are added with +=, so each Awake call adds another handler.
            UIEventListener.Get(synthesisBtn.gameObject).onClick += SynthesisItem;
        }


        if (onceSynthesisBtn != null)
        {
            UIEventListener.Get(onceSynthesisBtn.gameObject).onClick += OnceSynthesisItem;
        }
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        GameCenter.inventoryMng.OnSelectItem += SelectItem;
        GameCenter.inventoryMng.OnBackpackUpdate += RefreshItem;
        GameCenter.inventoryMng.OnSynthesisSuccess += PlayEffect;     //播放合成成功的界面
        GameCenter.inventoryMng.CurBagFunType = BagFunType.Synthesis;

        // Clearing the selection makes each opening start on the tip page.
        curEquipment = null;
        RefreshItem();
    }

    protected override void OnClose()
    {
        base.OnClose();
        GameCenter.inventoryMng.OnSelectItem -= SelectItem;
        GameCenter.inventoryMng.OnBackpackUpdate -= RefreshItem;
        GameCenter.inventoryMng.OnSynthesisSuccess -= PlayEffect;     //播放合成成功的界面
    }


    //选中物品
    protected void SelectItem(EquipmentInfo info)
    {
        // Null selections are ignored, so the previous item stays shown.
        if (info != null)
        {
            curEquipment = info;
            RefreshItem();
        }
    }


    //刷新物品显示
    protected void RefreshItem()
    {
        if (curEquipment != null)
        {
            // Re-fetching by instance ID picks up the new stack count after a backpack update; if
            // the lookup returns null, the tip page is shown instead.
            curEquipment = GameCenter.inventoryMng.GetEquipInfoByID(curEquipment.InstanceID);
        }

        //当前拥有物品
        if (curEquipment != null)
        {
            curItem.FillInfo(curEquipment);
            curItem.ShowName();

            //目标消耗物品
            EquipmentInfo consumeInfo = new EquipmentInfo(curEquipment.SynthesisItemID, EquipmentBelongTo.PREVIEW);
            // The target cell shows a preview built from SynthesisItemID, not an owned item.
            consumeItem.FillInfo(consumeInfo);
            consumeItem.ShowName();

            itemTip.gameObject.SetActive(false);

            StringBuilder sb = new StringBuilder();

            // The owned count is coloured by sufficiency, and the [-] closes that tag so the slash
            // and requirement share one colour: owning 3 of 5 gives the short tag on 3, then "/5".
            if (curEquipment.StackCurCount < curEquipment.SynthesisNeedNumb)
            {
                sb.Append("[ef3313]");
            }
            else
            {
                sb.Append("[13ef13]");
            }

            sb.Append(curEquipment.StackCurCount).Append("[-][13ef13]/").Append(curEquipment.SynthesisNeedNumb);
            itemNumCost.text = sb.ToString();


            itemNumCost.gameObject.SetActive(true);
            synthesisBtn.gameObject.SetActive(true);
            onceSynthesisBtn.gameObject.SetActive(true);
        }
        else//没有物品则现实提示界面
        {
            // Clears both cells and hides the count and the two buttons, whose handlers read
            // curEquipment.
            curItem.FillInfo(null);
            consumeItem.FillInfo(null);

            itemTip.gameObject.SetActive(true);
            itemNumCost.gameObject.SetActive(false);
            synthesisBtn.gameObject.SetActive(false);
            onceSynthesisBtn.gameObject.SetActive(false);
        }
    }


    //播放合成成功的接口
    protected void PlayEffect()
    {

        //播放当前物品特效
        if (curEffect != null)
        {
            // Each clone keeps the template's parent, local position and scale, and the template
            // itself stays untouched.
            GameObject go = Instantiate(curEffect);
            go.transform.parent = curEffect.transform.parent;
            go.transform.localPosition = curEffect.transform.localPosition;
            go.transform.localScale = curEffect.transform.localScale;
            go.SetActive(true);
        }

        //目标物品
        if (consumeEffect != null)
        {
            GameObject go = Instantiate(consumeEffect);
            go.transform.parent = consumeEffect.transform.parent;
            go.transform.localPosition = consumeEffect.transform.localPosition;
            go.transform.localScale = consumeEffect.transform.localScale;
            go.SetActive(true);
        }
    }


    /// <summary>
    /// 合成物品
    /// </summary>
    protected void SynthesisItem(GameObject obj)
    {
        //发送合成物品的消息 
        GameCenter.inventoryMng.C2S_DoSynthesis(curEquipment.InstanceID);
    }

    /// <summary>
    /// 一键合成物品，对应的选中的全部合成一个
    /// </summary>
    /// <param name="obj"></param>
    protected void OnceSynthesisItem(GameObject obj)
    {
        // One-click synthesis sends only the selected instance ID.
        GameCenter.inventoryMng.C2S_DoSynthesisOnce(curEquipment.InstanceID);
    }
}
