/*
 * Shows one attribute row as the tag's configured name and its value, skipping any label that is
 * unassigned.
 */
using UnityEngine;

public class MountChangePropItem : MonoBehaviour 
{
    public UILabel typeName;
    public UILabel typeValue;

    public void SetData(ActorPropertyTag _tag, int _value)
    {
        if(typeName != null)
        {
            typeName.text = "[b]" + ConfigMng.Instance.GetAttributeTypeName(_tag);
        }
		if (typeValue != null)
			{
				typeValue.text = "[b]" + _value;
			}

    }
}
