/*
 * Turns a login-activity packet into a FestivalData record and wraps it in FestivalInfo, which
 * exposes the record's fields and raises OnFestivalDate when Update copies newer values in. The
 * packet's numeric fields are cast to int, and its loginacts entries are copied into a new list.
 * Update replaces the stored list reference instead of copying it.
 */
using UnityEngine;
using System.Collections.Generic;
using st.net.NetBase;
using System;


public class FestivalData : ActorData
{
    public int startTime;
    public int endTime;
    public int diamonds;
    public int loginDays;
    public List<loginact_des> festivalList;

    public FestivalData(pt_loginact_info_d30c _info) : base()
    {
        festivalList = new List<loginact_des>();
        startTime = (int)_info.startTime;
        endTime = (int)_info.endTime;
        diamonds = (int)_info.diamond;
        loginDays = (int)_info.loginDays;
        festivalList.Clear();
        for (int _i = 0; _i < _info.loginacts.Count; _i++)
        {
            festivalList.Add(_info.loginacts[_i]);
        }

    }
}


public class FestivalInfo : ActorInfo {
    public System.Action OnFestivalDate;

    public FestivalInfo(FestivalData _actorData) : base() {
        serverData = _actorData;
        if (OnFestivalDate != null) {
            OnFestivalDate();
        }
    }

    /// <summary>
    /// The record is kept in the base _actorData field. The as cast yields null if that field holds
    /// any other type.
    /// </summary>
    protected FestivalData serverData {
        get {
            return _actorData as FestivalData;
        }

        set {
            _actorData = value;
        }
    }

    /// <summary>
    /// Copies field by field into the existing record, so objects already holding this FestivalInfo
    /// see the new values. Afterwards festivalList is the same list object as the argument's, so
    /// later changes to either list show in both.
    /// </summary>
    public void Update(FestivalData _actorData) {
        serverData.startTime = _actorData.startTime;
        serverData.endTime = _actorData.endTime;
        serverData.diamonds = _actorData.diamonds;
        serverData.loginDays = _actorData.loginDays;
        serverData.festivalList = _actorData.festivalList;

        if (OnFestivalDate != null) {
            OnFestivalDate();
        }
    }

    /// <summary>
    /// Returns the raw start value from the packet. StartTime below formats the same value through
    /// TimeStamp.TimeToDayString.
    /// </summary>
    public int HasStart {
        get {
            return serverData.startTime;
        }
    }
    public int HasEnd {
        get {
            return serverData.endTime;
        }
    }
    public string StartTime {
        get {
            return TimeStamp.TimeToDayString(serverData.startTime);
        }
    }
    public string EndTime {
        get {
            return TimeStamp.TimeToDayString(serverData.endTime);
        }
    }
    public int Diamonds {
        get {
            return serverData.diamonds;
        }
    }

    public int LoginDays
    {
        get
        {
            return serverData.loginDays;
        }
    }

    public List<loginact_des> FestivalList
    {
        get {
            return serverData.festivalList;
        }
    }
}
