/*
 * Builds one AdventureInfo per configured adventure row into infoList and subscribes
 * SysOpenFunction to the main player's UpdateOpenFun event. CreateNew reuses the existing
 * GameCenter.adventureMng: it unsubscribes before calling Init again, so the handler is added only
 * once, and Init clears infoList first, so a rebuild does not duplicate entries.
 */
using UnityEngine;
using System.Collections.Generic;

public class AdventureMng
{
    public List<AdventureInfo> infoList = new List<AdventureInfo>();

    public AdventureMng() { }

    public static AdventureMng CreateNew(MainPlayerMng _father)
    {
        if (GameCenter.adventureMng == null)
        {
            AdventureMng instance = new AdventureMng();
            instance.Init(_father);
            return instance;
        }

        GameCenter.adventureMng.UnRegist(_father);
        GameCenter.adventureMng.Init(_father);

        return GameCenter.adventureMng;
    }

    protected void Init(MainPlayerMng _father)
    {
        this.InitAcitiveLocalData(_father);

        _father.UpdateOpenFun += SysOpenFunction;
    }

    protected void UnRegist(MainPlayerMng _father)
    {
        _father.UpdateOpenFun -= SysOpenFunction;
    }

    private void InitAcitiveLocalData(MainPlayerMng _father)
    {
        FDictionary adventureTable = ConfigMng.Instance.GetAdventureRefTable();

        // Cleared before reloading so that a reinit through CreateNew does not duplicate entries.
        infoList.Clear();

        if (adventureTable != null)
        {
            foreach (var item in adventureTable.Values)
            {
                AdventureRef singleAdventureRef = item as AdventureRef;

                if (singleAdventureRef != null)
                {
                    AdventureInfo activeInfo = new AdventureInfo(singleAdventureRef.id);

                    if (activeInfo != null)
                    {
                        infoList.Add(activeInfo);
                    }
                }

            }
        }
    }

    public void SysOpenFunction(int ID)
    {
    }
}
