/*
 * Draws one title row. FillInfo stores the title, puts a colour tag before the names of titles not
 * yet obtained, and toggles the active marker and an icon that shows only for those titles.
 * CreateNew instantiates the row prefab under a parent and forwards its clicks with the row's
 * GameObject.
 */
using UnityEngine;
using System.Text;

public class TitleSingle : MonoBehaviour
{
    public UILabel titleName;
    public GameObject activeObj;
    public UISprite titleIcon;

    TitleInfo curInfo;

    void Start()
    {

    }


    public void FillInfo(TitleInfo info, bool active)
    {
        curInfo = info;

        StringBuilder titleColor = new StringBuilder();
        // The builder stays empty for obtained titles, so their names show without a tag.
        if (!curInfo.HadGot)
        {
            titleColor.Append("[727272]");
        }

        if (titleName != null)
        {
            titleName.text = titleColor.Append(info.Name).ToString();
        }

        if (activeObj != null)
        {

            activeObj.SetActive(active);
        }

        if (titleIcon != null)
        {
            // The icon is visible only while the title has not been obtained.
            titleIcon.gameObject.SetActive(!curInfo.HadGot);
        }
    }


    public TitleInfo GetInfo()
    {
        return curInfo;
    }

    /// <summary>
    /// SetParent with false keeps the prefab's local transform under the new parent. The click
    /// lambda captures go so the callback receives this row. GetComponent returns null if the
    /// prefab has no TitleSingle.
    /// </summary>
    public static TitleSingle CreateNew(Transform _parent, System.Action<GameObject> callback)
    {
        GameObject go = Instantiate(exResources.GetResource(ResourceType.GUI, "Title/Single_titlebar_1")) as GameObject;
        go.transform.SetParent(_parent, false);
        go.SetActive(true);
        UIEventListener.Get(go).onClick = (x) =>
        {
            if (callback != null)
            {
                callback(go);
            }
        };

        return go.GetComponent<TitleSingle>();
    }


}
