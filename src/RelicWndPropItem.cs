/*
 * Builds one name and value row of the relic window's total properties. CreateRelicMainProp
 * instantiates the prefab under a parent, activates it and writes the attribute's configured name
 * and the value with a plus sign.
 */
using UnityEngine;

/// <summary>
/// 遗物界面总属性中的一行：属性名与数值
/// </summary>
public class RelicWndPropItem : MonoBehaviour
{
	public UILabel propName;
	public UILabel propValue;

	public static RelicWndPropItem CreateRelicMainProp(ActorPropertyTag _tag, int _value, Transform _parent)
	{
		GameObject go = Instantiate(exResources.GetPrefab(typeof(RelicWndPropItem)));
		go.transform.SetParent(_parent, false);
		go.SetActive(true);
		RelicWndPropItem item = go.GetComponent<RelicWndPropItem>();
		item.SetDataAllProp(_tag, _value);
		return item;
	}

	public void SetDataAllProp(ActorPropertyTag _tag, int _value)
	{
		// A label left unassigned on the prefab is skipped.
		if (propName != null) propName.text = ConfigMng.Instance.GetAttributeTypeName(_tag);
		if (propValue != null) propValue.text = "+" + _value;
	}
}
