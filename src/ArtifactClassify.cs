/*
 * Groups artifact entries under one level-range header: Fill creates or refills an Artifact per
 * ref id under the son grid, then turns the header red point on if any entry is flagged for
 * upgrade. Clicking the header plays the scale tween forward or in reverse.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class ArtifactClassify : MonoBehaviour
{
    public UILabel className;
    public UIGrid son;
    public TweenScale animations;
    public GameObject redPoint;
    public Dictionary<int, Artifact> artifactDic = new Dictionary<int, Artifact>();

    public void Fill(ArtiFactForgRef refe, Action<ArtiFactForgRef> callBack)
    {
        if (refe != null)
        {
            className.text = "[b]" + refe.levelrange + "级神器装备";
            if (!artifactDic.ContainsKey(refe.id))
            {
                Artifact newArtifact = Artifact.CreatItem(son.transform);
                newArtifact.FillData(refe, callBack);
                artifactDic.Add(refe.id, newArtifact);
            }
            else
            {
                artifactDic[refe.id].FillData(refe, callBack);
            }

            if (redPoint != null)
            {
                // Stops at the first flagged entry; if none is flagged the red point ends off, and
                // an empty dictionary leaves it unchanged.
                foreach (int item in artifactDic.Keys)
                {
                    if (artifactDic[item].isUpdate)
                    {
                        redPoint.SetActive(artifactDic[item].isUpdate);
                        break;
                    }
                    else
                    {
                        redPoint.SetActive(false);
                    }
                }
            }
        }

        // Removing before adding keeps exactly one ClickShow handler however often Fill runs.
        UIEventListener.Get(this.gameObject).onClick -= ClickShow;
        UIEventListener.Get(this.gameObject).onClick += ClickShow;
    }

    public static ArtifactClassify Create(Transform parent)
    {
        GameObject go = Instantiate(exResources.GetResource(ResourceType.GUI, "Artifact/class") as GameObject);
        go.transform.SetParent(parent, false);
        go.SetActive(true);
        return go.GetComponent<ArtifactClassify>();
    }

    void ClickShow(GameObject gg)
    {
        // A tween y value of exactly 0 plays forward; any other value, including one mid-tween,
        // plays in reverse.
        if (animations.value.y==0)
        {
            animations.PlayForward();
        }
        else
        {
            animations.PlayReverse();
        }
       
    }
}
