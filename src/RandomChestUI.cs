/*
 * Drives one chest panel, chosen by randomChestType. On enable, and whenever the backpack or the
 * cumulative count changes, it fills the cost labels, the free-draw timer and the draw-limit
 * widgets. The one-draw and ten-draw buttons first check free bag slots, then the cost, and only
 * then send C2S_AskSelectChest. Half-price display and the half-price ten-draw check apply only
 * when the chest info allows half price, the main player's VIP level is above 0 and the manager's
 * CanHalfPrice is set.
 */
using UnityEngine;

public class RandomChestUI : MonoBehaviour
{

    public RandomChestType randomChestType = new RandomChestType();

    public UIButton getBtn;
    public UISprite needItemIcon;
    public UILabel needItemShow;
    public GameObject free;

    public UIButton getTenBtn;
    public UISprite needTenItemIcon;
    public UILabel needTenItemShow;
	
	public UILabel cumulativeNum;
    public UITimer timer;
	
	public GameObject canHalf;

	public GameObject normalObj;
	public GameObject hasTimesLimitObj;

	public UILabel oneTimesNumLab;
	public UILabel tenTimesNumLab;

	public GameObject oneBtnBack;
	public GameObject tenBtnBack;

	/// <summary>
	/// Searched again in the manager's list on every access, so each read reflects the current
	/// entry for this chest type.
	/// </summary>
	protected RandomChestInfo CurInfo
	{
		get 
		{
            return GameCenter.randomChestMng.randomChestInfoList.Find(info => info.randomChestType == randomChestType); 
		}
	}
    /// <summary>
    /// Icons are set once here, so the manager's list must already hold this type's entry when the
    /// object wakes.
    /// </summary>
    void Awake()
    {
		if (needItemIcon != null)
			needItemIcon.spriteName = CurInfo.ItemInfo.IconName;
		if (needTenItemIcon != null)
			needTenItemIcon.spriteName = CurInfo.TenItemInfo.IconName;
		if (getBtn != null)
			UIEventListener.Get(getBtn.gameObject).onClick = ClickBtnSelect;
		if (getTenBtn != null)
			UIEventListener.Get(getTenBtn.gameObject).onClick = ClickBtnTenSelect;
    }
    void OnEnable()
    {
        // Removing the handlers before adding them means repeated enables never register Refresh
        // twice.
        GameCenter.randomChestMng.AcumulativeNumChangeEvent -= Refresh;
        GameCenter.inventoryMng.OnBackpackUpdate -= Refresh;
        GameCenter.inventoryMng.OnBackpackUpdate += Refresh;
        GameCenter.randomChestMng.AcumulativeNumChangeEvent += Refresh;
        Refresh();
    }
    void OnDisable()
    {
        GameCenter.inventoryMng.OnBackpackUpdate -= Refresh;
        GameCenter.randomChestMng.AcumulativeNumChangeEvent -= Refresh;
    }
    void Refresh()
    {
		RefSwitchLimit ();

		// All three conditions must hold for half price. For example, at VIP level 0 the
		// full-price labels are shown even when both half-price flags are true.
		if (CurInfo.CanHalfPrice)
		{
			if (GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel > 0)
			{
				if(GameCenter.randomChestMng.CanHalfPrice)
				{
					if (canHalf != null)
						canHalf.SetActive(true);
					RefCanHalfItemNum();
				}
				else
				{
					if (canHalf != null)
						canHalf.SetActive(false);
					RefNeedItemNum();
				}
			}
			else
			{
				if (canHalf != null)
					canHalf.SetActive(false);
				RefNeedItemNum();
			}
		}
		else
		{
			if (canHalf != null)
				canHalf.SetActive(false);
			RefNeedItemNum();
		}
		
		if(CurInfo.HasCanFree)
		{
		    // The timer is hidden first and shown again only in the cooldown branch below.
		    if (timer != null)
		    {
                timer.gameObject.SetActive(false);
		    }
			// The code treats CountTimer as an end point on the Time.time clock. For example,
			// CountTimer 500 at Time.time 440.7 starts a 60-second timer, because the time is
			// truncated to 440.
			if(CurInfo.CountTimer > 0)
			{
				if(free!= null)
					free.SetActive(false);
				if(needItemShow != null)
					needItemShow.gameObject.SetActive(true);
				if(timer != null)
				{
					timer.gameObject.SetActive(true);
					timer.StartTimer(CurInfo.CountTimer - (int)Time.time);
					// Time-out only hides the timer; the free marker stays hidden until the next
					// Refresh.
					timer.onTimeOut = x => timer.gameObject.SetActive(false);
				}
			}
			else
			{
				if(free!= null)
					free.SetActive(true);
				if(needItemShow != null)
					needItemShow.gameObject.SetActive(false);
				if (timer != null)
				{
					timer.gameObject.SetActive(false);
				}
			}
		}
		else
		{
		    if (timer != null)
		    {
		        timer.gameObject.SetActive(false);
		    }
		}
    }

	/// <summary>
	/// For Rune chests, both labels show the owned count of NeedItem over the cost, the same as the
	/// full-price text. For other chests, the ten-draw label shows TemNeedItemNum halved by integer
	/// division, so 25 becomes 12.
	/// </summary>
	void RefCanHalfItemNum()
	{
		if(CurInfo.randomChestType == RandomChestType.Rune)		//主动技能卷轴
		{
			if(needItemShow != null)
			{
				needItemShow.text = "[b]" + (GameCenter.inventoryMng.GetNumberByType(CurInfo.NeedItem).ToString())+" / "+CurInfo.NeedItemShow;
			}
			if(needTenItemShow != null)
			{
				needTenItemShow.text = "[b]" + (GameCenter.inventoryMng.GetNumberByType(CurInfo.NeedItem).ToString())+" / "+CurInfo.TenNeedItemShow;
			}
		}
		else
		{
			if(needItemShow != null)
			{
				needItemShow.text = "[b]"+CurInfo.NeedItemShow;
			}
			if(needTenItemShow != null)
			{
				needTenItemShow.text = "[b]" + (CurInfo.TemNeedItemNum/2).ToString();	//半价
			}
		}
	}

	/// <summary>
	/// Full-price labels: Rune chests show owned over needed, while other chests show only the cost
	/// text.
	/// </summary>
	void RefNeedItemNum()
	{
		if(CurInfo.randomChestType == RandomChestType.Rune)		//主动技能卷轴
		{
			if(needItemShow != null)
			{
				needItemShow.text = "[b]" + (GameCenter.inventoryMng.GetNumberByType(CurInfo.NeedItem).ToString())+" / "+CurInfo.NeedItemShow;
			}
			if(needTenItemShow != null)
			{
				needTenItemShow.text = "[b]" + (GameCenter.inventoryMng.GetNumberByType(CurInfo.NeedItem).ToString())+" / "+ CurInfo.TenNeedItemShow;
			}
		}
		else
		{
			if(needItemShow != null)
			{
				needItemShow.text = "[b]" + CurInfo.NeedItemShow;
			}
			if(needTenItemShow != null)
			{
				needTenItemShow.text = "[b]" + CurInfo.TenNeedItemShow;
			}
		}
	}
    void ClickBtnSelect(GameObject _obj)
    {
		// At least 2 free bag slots are required. For example, with BagSumNum 50 and BagItemNum 49
		// only one slot is free, so the bag-expansion request is sent instead.
		if ((GameCenter.inventoryMng.BagSumNum - GameCenter.inventoryMng.BagItemNum)>=2)			//背包未满可以购买/请求
		{
			if (CurInfo.HasCanFree)
			{
                // While the free draw is cooling down, the paid cost must be met; once it is
                // ready, the draw is sent without a cost check.
                if (CurInfo.CountTimer > 0)
                {
                    if (!CurInfo.IsEnough)
                    {
                        TipRechargeDiamond();
                    }
                    else
                    {
                        GameCenter.randomChestMng.C2S_AskSelectChest(CurInfo.ID, 1);
                    }
                }
                else
                {
                    GameCenter.randomChestMng.C2S_AskSelectChest(CurInfo.ID, 1);
                }
			}
			else
			{
			    if (!CurInfo.IsEnough)
			    {
			        // For chests without a free draw, a missing cost shows message 12 with the
			        // item name rather than the recharge prompt.
			        GameCenter.messageMng.AddClientMsg(12, CurInfo.ItemInfo.ItemName);
			    }
			    else
			    {
			        GameCenter.randomChestMng.C2S_AskSelectChest(CurInfo.ID, 1);
			    }
			}
		}
        else
        {
            TipBagNotEnough();
        }
    }
    void ClickBtnTenSelect(GameObject _obj)
    {


        // A ten-draw needs TenDrawBoxId.Count + 1 free slots; for example, 10 entries require 11
        // free slots.
        if (CurInfo.TenDrawBoxId.Count + 1 <= (GameCenter.inventoryMng.BagSumNum - GameCenter.inventoryMng.BagItemNum))			//背包未满可以购买/请求
        {
		    if (CurInfo.CanHalfPrice)
		    {
			    if (GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel > 0)
			    {
				    if(GameCenter.randomChestMng.CanHalfPrice)
				    {
						// Only this branch checks HalfTenIsEnough. A player with half price
						// allowed but VIP level 0 is checked against the full ten-draw cost
						// instead.
						if (!CurInfo.HalfTenIsEnough)
						{
							TipRechargeDiamond();
						}
						else
						{
							GameCenter.randomChestMng.C2S_AskSelectChest(CurInfo.ID, 10);	
						}
				    }
				    else
				    {
					    if (!CurInfo.TenIsEnough)
					    {
						    TipRechargeDiamond();
					    }
						else
						{
							GameCenter.randomChestMng.C2S_AskSelectChest(CurInfo.ID, 10);	
						}
				    }
			    }
			    else
			    {
				    if (!CurInfo.TenIsEnough)
				    {
					    TipRechargeDiamond();
				    }
					else
					{
						GameCenter.randomChestMng.C2S_AskSelectChest(CurInfo.ID, 10);	
					}
			    }
            }
            else
            {

                if (!CurInfo.TenIsEnough)
                {
				    GameCenter.messageMng.AddClientMsg(12, CurInfo.TenItemInfo.ItemName);
                }
                else
                {
                    GameCenter.randomChestMng.C2S_AskSelectChest(CurInfo.ID, 10);
                }
            }
        }
        else
        {
            TipBagNotEnough();
        }
    }

    void TipRechargeDiamond()
    {
		// The confirm callback records RANDCHEST as the next window type and opens the recharge
		// page; the cancel callback does nothing.
		GameCenter.messageMng.AddClientMsg(137, (objs) => 
		{
			InventoryUtility.SetNextWndType(GUIType.RANDCHEST, SubGUIType.NONE);
			GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.RECHARGE);
		}, (objs) => {} );
    }
    void TipBagNotEnough()
    {
        // A full bag leads straight to the bag-expansion request, with no message from this class.
        GameCenter.inventoryMng.C2S_ExpandBag();
    }
	

    void RefSwitchLimit()
    {
		// Rune chests skip this whole block, so their normal and limited widgets keep whatever
		// state the prefab gave them.
		if (CurInfo.randomChestType != RandomChestType.Rune) {
			if (GameCenter.randomChestMng.HasSwitchLimit == SwitchLimit.Limit) {
				if (normalObj != null) {
					normalObj.SetActive (false);
				}
				
				if (hasTimesLimitObj != null) {
					hasTimesLimitObj.SetActive (true);
				}
				
				if (oneTimesNumLab != null) {
					oneTimesNumLab.text = CurInfo.OneTimesNum;

				} else {
					Debug.LogError ("预置丢失!!!!!!!");
				}
				
				if (tenTimesNumLab != null) {
					tenTimesNumLab.text = CurInfo.TenTimesNum;
				}
				
				// Under the limit, each draw button is swapped for its back placeholder once its
				// HasOneTimes or HasTenTimes flag is false.
				if (CurInfo.HasOneTimes) {
					if (oneBtnBack != null) {
						oneBtnBack.SetActive (false);
					}
					
					if (getBtn != null) {
						getBtn.gameObject.SetActive (true);
					}
				} else {
					if (oneBtnBack != null) {
						oneBtnBack.SetActive (true);
					}
					
					if (getBtn != null) {
						getBtn.gameObject.SetActive (false);
					}
				}
				
				if (CurInfo.HasTenTimes) {
					if (tenBtnBack != null) {
						tenBtnBack.SetActive (false);
					}
					
					if (getTenBtn != null) {
						getTenBtn.gameObject.SetActive (true);
					}
				} else {
					if (tenBtnBack != null) {
						tenBtnBack.SetActive (true);
					}
					
					if (getTenBtn != null) {
						getTenBtn.gameObject.SetActive (false);
					}
				}
				
			} else {
				if (normalObj != null) {
					normalObj.SetActive (true);
				}
				if (hasTimesLimitObj != null) {
					hasTimesLimitObj.SetActive (false);
				}
			}
		}
	}
}
