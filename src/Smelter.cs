using UnityEngine;

/// <summary>
/// Hosts the power pot for the equipment selected in the inventory.
/// </summary>
public class Smelter : SubWnd
{
    public PowerPot powerPot;
    // Use this for initialization
    void Awake()
    {
        if (powerPot != null)
        {
            // Init runs in both Awake and Start with the same selected equipment.
            powerPot.Init(GameCenter.inventoryMng.CurSelectEquip);
        }
    }
	void Start () 
    {
        if (powerPot != null)
        {
            powerPot.Init(GameCenter.inventoryMng.CurSelectEquip);
        }
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

}
