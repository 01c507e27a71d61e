/*
 * Builds a suit panel. RefreshItem lists each dress-suit config entry matching the main player's
 * profession as a SuitItem row, reusing rows by position. Clicking a row runs ShowFashion, which
 * stores the suit as curSuit, shows its fashion, mount and pet parts with owned or missing
 * markers, and sets isWearSuit only when all three are owned. ShowProperty then writes the suit's
 * gs and property lines, coloured by isWearSuit, and the fashion preview event is raised.
 * OnWearAll sends wear requests for the selected suit's mount, pet and dress.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;


/// <summary>
/// 套装
/// </summary>
public class SuitWnd : SubWnd
{       
    public UILabel charName;
    public UILabel suitname;
    public UILabel value;
    public GameObject wearSuit;
    public UIGrid parent;
    public UILabel fashionName;
    public UISpriteEx fashionSprite;
    public GameObject hasFashion;
    public GameObject noFashion;
    public UILabel mountName;
    public UISpriteEx mountSprite;
    public GameObject hasMount;
    public GameObject noMount;
    public UILabel petName;
    public UISpriteEx petSprite;
    public GameObject hasPet;
    public GameObject noPet;
    public UILabel gs;
    /// <summary>
    /// Ownership flags written by ShowFashion for the selected suit and combined into the wearSuit
    /// check; a flag keeps its earlier value when its config lookup returned null.
    /// </summary>
    private bool isPet = false;
    private bool isFashion = false;
    private bool isMount = false;
    private bool first;
    /// <summary>
    /// Picks grey or green property text in ShowProperty.
    /// </summary>
    private bool isWearSuit;
    
    /// <summary>
    /// Keyed by display position among matching suits, not by config key, so rows are reused on
    /// each refresh; entries are only added here, never removed.
    /// </summary>
    private Dictionary<int, SuitItem> allItem = new Dictionary<int, SuitItem>();

    /// <summary>
    /// Selected suit; ShowFashion compares against it by reference to skip reselecting the same
    /// entry.
    /// </summary>
    private DressSuitRef curSuit;
    /// <summary>
    /// Written by the RefreshItem loop, so afterwards it holds the last matching entry; RefreshData
    /// passes this value on.
    /// </summary>
    private DressSuitRef suitRef;
    private SuitItem suitItem;
    /// <summary>
    /// Property list of curSuit, read by ShowProperty.
    /// </summary>
    private List<TitlesProp> prop;

    /// <summary>
    /// Shared buffer, cleared at the start of each ShowProperty call.
    /// </summary>
    private StringBuilder bulider = new StringBuilder();
    // Use this for initialization
    void Start()
    {
        // Each missing inspector reference is only logged; Start carries on regardless.
        if (charName == null)
        {
            Debug.LogError("charName未指定");
        }
        if (suitname == null)
        {
            Debug.LogError("suitname未指定");
        }
        if (value == null)
        {
            Debug.LogError("value未指定");
        }
        if (wearSuit == null)
        {
            Debug.LogError("wearSuit未指定");
        }
        if (parent == null)
        {
            Debug.LogError("parent未指定");
        }
        if (fashionName == null)
        {
            Debug.LogError("fashionName未指定");
        }
        if (fashionSprite == null)
        {
            Debug.LogError("fashionSprite未指定");
        }
        if (hasFashion == null)
        {
            Debug.LogError("hasFashion未指定");
        }
        if (noFashion == null)
        {
            Debug.LogError("noFashion未指定");
        }
        if (mountName == null)
        {
            Debug.LogError("mountName未指定");
        }
        if (mountSprite == null)
        {
            Debug.LogError("mountSprite未指定");
        }
        if (hasMount == null)
        {
            Debug.LogError("hasMount未指定");
        }
        if (noMount == null)
        {
            Debug.LogError("noMount未指定");
        }
        if (petName == null)
        {
            Debug.LogError("petName未指定");
        }
        if (petSprite == null)
        {
            Debug.LogError("petSprite未指定");
        }
        if (noPet == null)
        {
            Debug.LogError("noPet未指定");
        }
        if (hasPet == null)
        {
            Debug.LogError("hasPet未指定");
        }
        if (gs == null)
        {
            Debug.LogError("gs未指定");
        }
        first = true;
    }

    void OnEnable()
    {
        GameCenter.suitMng.OnGetSuitEvent += RefreshItem;
        // The suit data reply raises OnGetSuitEvent, which rebuilds the rows through RefreshItem.
        GameCenter.suitMng.C2S_AskSuitData();
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        RefreshItem();
        // Selects the first row by sending OnClick to its GameObject; DontRequireReceiver stops
        // Unity from logging an error when no handler exists.
        if (allItem.ContainsKey(0))
        {
            allItem[0].SendMessage("OnClick", allItem[0], SendMessageOptions.DontRequireReceiver);
            if (GameCenter.fashionMng.OnPreviewFashionEvent != null)
            {
                GameCenter.fashionMng.OnPreviewFashionEvent(allItem[0].configID);
            }
        }
    }   

    void OnDisable()
    {
        GameCenter.suitMng.OnGetSuitEvent -= RefreshItem;

    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (GameCenter.suitMng != null)
        {
            if (_bind)
            {
                GameCenter.suitMng.OnGetSuitEvent += RefreshItem;
                GameCenter.suitMng.OnChangeSuit += RefreshData;
            }
            else
            {
                GameCenter.suitMng.OnGetSuitEvent -= RefreshItem;
                GameCenter.suitMng.OnChangeSuit -= RefreshData;
            }
        }
    }

    private void RefreshItem()
    {
        if (GameCenter.mainPlayerMng != null)
        {
            // The "[b]" prefix is NGUI bold markup, used on every name label here.
            charName.text = "[b]" + GameCenter.mainPlayerMng.MainPlayerInfo.Name;
        }
        int layer = 1;

        FDictionary allFittingData = ConfigMng.Instance.GetAllFittingData();
        if (allFittingData == null)
        {
            Debug.LogError("获取套装数据失败");
            return;
        }
        // Counts only matching suits, so row 0 is the first suit of the player's profession in the
        // dictionary's key order.
        int index = 0;

        foreach(int key in allFittingData.Keys)
        {
            suitRef = allFittingData[key] as DressSuitRef;

            if (suitRef.prof != GameCenter.mainPlayerMng.MainPlayerInfo.Prof)
            {
                continue;
            }
            if(parent != null)
            {
                if(!allItem.ContainsKey(index))
                {
                    // New rows go under the grid with ShowFashion as the callback the row passes
                    // its suit to.
                    suitItem = SuitItem.CreateNew(parent.transform, layer);
                    suitItem.SetData(suitRef, ShowFashion);
                    allItem.Add(index, suitItem);
                }
                else
                {
                    allItem[index].SetData(suitRef, ShowFashion);
                }
                index++;
            }
        }
        if(parent != null)
        {
            // Lays the grid out again after rows are added or changed.
            parent.Reposition();
        }
    }
 
    private void ShowFashion(DressSuitRef suitRef)
    {

        // Reselecting the same instance returns early, so no lookups run and no preview is raised
        // again.
        if (curSuit == suitRef)
        {
            return;
        }
        curSuit = suitRef;
        prop = suitRef.prop;
        DressConfigRef configRef = ConfigMng.Instance.GetCosmeticRef(suitRef.dressId);
        // The "as" cast yields null for a non-FashionInfo value, and a null result is shown as not
        // owned.
        FashionInfo fashion = GameCenter.fashionMng.FashionDic[suitRef.dressId] as FashionInfo;

        MountIllusionRef illusionRef = ConfigMng.Instance.GetMountIllusionRef(suitRef.mountid);
        // The mount icon comes from the equipment item that the illusion entry points to.
        EquipmentRef equipmentRef = ConfigMng.Instance.GetEquipmentRef(illusionRef.illusionltem);
        PetInfo petInfo = GameCenter.petMng.PetDic[suitRef.petId] as PetInfo;
        PetRef petRef = ConfigMng.Instance.GetPetRef(suitRef.petId);
        // The pet icon likewise comes from the pet's item entry, and stays null when there is no
        // pet config.
        EquipmentRef petEquipRef = petRef == null ? null : ConfigMng.Instance.GetEquipmentRef(petRef.petItemId);

        if(suitname != null)
        {
            suitname.text = "[b]" + suitRef.dressName;
        }
        if (configRef != null)
        {
            if (fashionName != null)
            {
                fashionName.text = "[b]" + configRef.dressName;
            }
            if (fashionSprite != null)
            {
                fashionSprite.spriteName = configRef.dressIcon;
            }
            if (hasFashion != null && noFashion != null)
            {
                hasFashion.SetActive(fashion != null);
                noFashion.SetActive(fashion == null ? true : false);
                isFashion = fashion != null ? true : false;
            }
        }

        if (illusionRef != null)
        {
            if (mountName != null)
            {
                mountName.text = "[b]" + illusionRef.illusionName;
            }
            if (mountSprite != null)
            {
                mountSprite.spriteName = equipmentRef.item_res;
            }

            if (hasMount != null && noMount != null)
            {
                if (GameCenter.mountMng.CurMountInfo != null)
                {
                    MountInfo cur = GameCenter.mountMng.CurMountInfo;
                    bool has = false;
                    // The mount counts as owned when any skin in the current mount's
                    // SkinChangeList has a type equal to the suit's mountid; with no current mount
                    // it counts as missing.
                    for (int i = 0; i < cur.SkinChangeList.Count; i++)
                    {
                        if (cur.SkinChangeList[i].type == suitRef.mountid)
                        {
                            has = true;
                        }
                    }
                    hasMount.SetActive(has);
                    noMount.SetActive(!has);
                    isMount = has;
                }
                else
                {
                    hasMount.SetActive(false);
                    noMount.SetActive(true);
                    isMount = false;
                }
            }

        }

        if (petRef != null)
        {
            if (petName != null)
            {
                petName.text = "[b]" + petRef.petName;
            }
            if (petSprite != null)
            {
                petSprite.spriteName = petEquipRef.item_res;

            }
            if (hasPet != null && noPet != null)
            {
                // A pet counts as owned when its info exists and it is either active or in use.
                hasPet.SetActive((petInfo != null && (petInfo.IsActive || petInfo.IsUsing)) ? true : false);
                noPet.SetActive((petInfo != null && (petInfo.IsActive || petInfo.IsUsing)) ? false : true);
                isPet = (petInfo != null && (petInfo.IsActive || petInfo.IsUsing)) ? true : false;
            }

            // Example: fashion and mount owned but pet missing gives false, so the marker hides
            // and properties turn grey. This check sits inside the pet branch, so with no pet
            // config the marker and isWearSuit keep their earlier state.
            if (isPet && isFashion && isMount)
            {
                wearSuit.SetActive(true);
                isWearSuit = true;
            }
            else
            {
                wearSuit.SetActive(false);
                isWearSuit = false;
            }
        }

        // Properties are drawn first, then the preview event is raised with the suit's dress id.
        RefreshData();
        if (GameCenter.fashionMng.OnPreviewFashionEvent != null)
        {
            GameCenter.fashionMng.OnPreviewFashionEvent(suitRef.dressId);
        }
    }

    /// <summary>
    /// ShowProperty reads curSuit and prop rather than its argument, so ShowFashion must have run
    /// first.
    /// </summary>
    private void RefreshData()
    {
        ShowProperty(suitRef);
    }

    private void ShowProperty(DressSuitRef suit)
    {
        if(gs != null)
        {
            gs.text = curSuit.gs.ToString();
        }
        if(value != null)
        {
            bulider.Remove(0, bulider.Length);
            for (int i = 0; i < prop.Count; i++)
            {
                // Each tag is turned into ActorPropertyTag through its string name, so the name
                // must match an enum member or Enum.Parse throws. A stats label "Attack" with
                // value 50 gives the line "Attack+50".
                ActorPropertyTag actorPropertyTag = (ActorPropertyTag)System.Enum.Parse(typeof(ActorPropertyTag), prop[i].tag.ToString());
                AttributeTypeRef attirbuteTypeRef = ConfigMng.Instance.GetAttributeTypeRef(actorPropertyTag);
                bulider.AppendLine(attirbuteTypeRef.stats + "+" + prop[i].value.ToString());
            }
            // Grey 666666 when the suit is incomplete, green 00ff00 when all parts are owned;
            // "[-]" closes the colour tag.
            if (!isWearSuit)
            {
                value.text = "[b][666666]" + bulider.ToString() + "[-]";
            }
            else
            {
                value.text = "[b][00ff00]" + bulider.ToString() + "[-]";
            }
        }
    }
    public void OnWearAll()
    {
        if(wearSuit != null)
        {

            GameCenter.messageMng.AddClientMsg(468, (a) =>
            {
            });

            // Three requests go out back to back with no wait between them: change mount, put the
            // pet into the ready column state, and wear the dress.
            if (curSuit != null)
            {

                GameCenter.mountMng.C2S_ChangeMount(curSuit.mountid);
                GameCenter.petMng.C2S_ActivePetList((int)ColumnStateType.CST_READY, curSuit.petId);
                GameCenter.fashionMng.C2S_AskWear(curSuit.dressId);
            }
            else
            {
                Debug.LogError("当前数据处理错误");
            }
        }
        else
        {
            Debug.LogError("穿戴错误");
        }
    }
}
