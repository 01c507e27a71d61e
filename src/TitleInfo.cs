/*
 * Wraps one title: a small server record holding the title id and whether the player owns it, plus
 * that id's config row, fetched lazily from ConfigMng. The display properties (name, description,
 * icon, property lists, show flag) all read through TitleRef. The first of them to be read
 * triggers the config lookup, and later reads reuse the cached row. Ownership is the only mutable
 * state, read and written through HadGot.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using st.net.NetBase;

using XLua;

/// <summary>
/// Holds the server's view of a title: its id and whether it has been obtained.
/// </summary>
public class TitleServerData
{
    public Int32 id = 0;
    public bool get = false;

    public TitleServerData() { }
}

[Hotfix]
public class TitleInfo
{
    TitleServerData titleData;
    TitlesRef titleRef = null;

    /// <summary>
    /// Only a non-null result is cached; if the config has no row for the id, each read repeats the
    /// lookup.
    /// </summary>
    public TitlesRef TitleRef
    {
        get
        {
            if (titleRef != null)
            {
                return titleRef;
            }
            else
            {
                titleRef = ConfigMng.Instance.GetTitlesRef(titleData.id);
            }

            return titleRef;
        }
    }

    public int ID
    {
        get
        {
            return titleData.id;
        }
    }

    public bool HadGot
    {
        get
        {
            return titleData.get;
        }

        set
        {
            titleData.get = value;
        }
    }

    public string Describe
    {
        get
        {
            return TitleRef.des;
        }
    }

    public string Name
    {
        get
        {
            return TitleRef.name;
        }
    }

    public string IconName
    {
        get
        {
            return TitleRef.titleIcon;
        }
    }

    public List<TitlesProp> PropList
    {
        get
        {
            return TitleRef.propList;
        }
    }

    public List<TitlesProp> PermanentPropList
    {
        get
        {
            return TitleRef.permanentPropValue;
        }
    }

    public bool IsShowTitle
    {
        get
        {
            return TitleRef.isShowTitle == 1 ? true : false;
        }
    }

    public TitleInfo(int id)
    {
        titleData = new TitleServerData();
        titleData.id = id;
        titleData.get = false;
    }

    public TitleInfo(int id,bool unlock)
    {
        titleData = new TitleServerData();
        titleData.id = id;
        titleData.get = unlock;
    }

    /// <summary>
    /// A title_obj coming from the network is treated as an owned title, so the obtained flag is
    /// set to true.
    /// </summary>
    public TitleInfo(title_obj info)
    {
        titleData = new TitleServerData();
        titleData.id = info.title;
        titleData.get = true;
    }
}
