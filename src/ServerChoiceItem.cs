/*
 * One row of the server list. CreateNew loads the Login/Single_server GUI prefab and places it
 * under the given parent, then returns its ServerChoiceItem, adding one if the prefab lacks it.
 * SetData fills the row: it hides every status marker, shows the server name in bold and turns on
 * the one marker that matches the server's status. It also makes a click on the row pass the same
 * data to the caller's callback. Every marker field is optional, and null ones are skipped.
 */
using UnityEngine;
using LitJson;
using System;


public class ServerChoiceItem : MonoBehaviour
{
    public UILabel nameLab;
    public GameObject emptyObj;
    public GameObject busyObj;
    public GameObject fullObj;
    public GameObject closeObj;
    public GameObject maintainObj;
    public GameObject introduceObj;
    public GameObject newObj;

    public void SetData(ServerChoiceData _data, Action<ServerChoiceData> _callback)
    {
        // Clearing first means that calling SetData again on the same row does not leave the
        // marker of an earlier status visible.
        SetAllFalse();
        if (nameLab != null)
        {
            // [b] is NGUI label markup that renders the name in bold.
            nameLab.text = "[b]" + _data.serverName;
        }

		// A status with no case here leaves every marker hidden.
		switch(_data.serverStatus)
        {
            case SeverStatusType.Empty:
                if (emptyObj != null)
                {
                    emptyObj.SetActive(true);
                }
                break;
            case SeverStatusType.Busy:
                if (busyObj != null)
                {
                    busyObj.SetActive(true);
                }
                break;
            case SeverStatusType.Full:
                if (fullObj != null)
                {
                    fullObj.SetActive(true);
                }
                break;
            case SeverStatusType.Maintain:
                if (maintainObj != null)
                {
                    maintainObj.SetActive(true);
                }
                break;
            case SeverStatusType.Close:
                if (closeObj != null)
                {
                    closeObj.SetActive(true);
                }
                break;
            case SeverStatusType.New:
                if (newObj != null)
                {
                    newObj.SetActive(true);
                }
                break;
            case SeverStatusType.Introduce:
                if (introduceObj != null)
                {
                    introduceObj.SetActive(true);
                }
                break;
        }

        // Assigning onClick replaces any earlier handler, so a click reports only the latest data
        // and callback. A null callback makes the click do nothing.
        UIEventListener.Get(gameObject).onClick = x =>
        {
            if (_callback != null)
            {
                _callback(_data);
            }
        };
    }

    void SetAllFalse()
    {
        if (emptyObj != null)
        {
            emptyObj.SetActive(false);
        }
        if (busyObj != null)
        {
            busyObj.SetActive(false);
        }
        if (fullObj != null)
        {
            fullObj.SetActive(false);
        }
		if (closeObj != null)
		{
			closeObj.SetActive(false);
		}
        if (introduceObj != null)
        {
            introduceObj.SetActive(false);
        }
        if (maintainObj != null)
        {
            maintainObj.SetActive(false);
        }
        if (newObj != null)
        {
            newObj.SetActive(false);
        }
    }

    public static ServerChoiceItem CreateNew(Transform _parent)
    {
        GameObject ob = null;
        UnityEngine.Object temp = exResources.GetResource(ResourceType.GUI, "Login/Single_server");
        ob = Instantiate(temp) as GameObject;
        temp = null;
        // Setting parent directly keeps the world transform, so the local position and scale are
        // reset afterwards to sit at the parent's origin at unit size.
        ob.transform.parent = _parent;
        ob.SetActive(true);
        ob.transform.localPosition = Vector3.zero;
        ob.transform.localScale = Vector3.one;

        ServerChoiceItem item = ob.GetComponent<ServerChoiceItem>();
		if (item == null)
		{
			item = ob.AddComponent<ServerChoiceItem>();
		}
        return item;
    }
}
