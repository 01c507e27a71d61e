/*
 * Shows one artifact entry: FillData writes its name, sets the red point from the artifact
 * manager's upgrade check and adds a click that passes the ref to the caller; CreatItem builds the
 * entry from a prefab.
 */
using UnityEngine;
using System;

public class Artifact : MonoBehaviour
{

    public UILabel artifactName;
    public GameObject redPoint;

    [HideInInspector]
    public bool isUpdate = false;

    public void FillData(ArtiFactForgRef refe, Action<ArtiFactForgRef> callBack)
    {
        if (artifactName != null)
        {
            artifactName.text = refe.artifactsname;
        }

        if (redPoint != null)
        {
            // isUpdate is set only when a red point exists; ArtifactClassify reads it for its own
            // red point.
            isUpdate = GameCenter.artifactMng.CanUpdata(refe);
            redPoint.SetActive(isUpdate);
        }

        if (callBack != null)
        {
            UIEventListener.Get(this.gameObject).onClick += delegate (GameObject x)
            {
                callBack.Invoke(refe);
            };
        }
    }

    public static Artifact CreatItem(Transform parent)
    {
        GameObject go = Instantiate(exResources.GetResource(ResourceType.GUI, "Artifact/kits") as GameObject);
        go.transform.SetParent(parent, false);
        if (go.GetComponent<Artifact>() == null)
        {
            return go.AddComponent<Artifact>();
        }
        else
        {
            return go.GetComponent<Artifact>();
        }
    }
}
