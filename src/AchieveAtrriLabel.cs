/*
 * One attribute row of an achievement level: it shows the name and value of an EntourageProp, or,
 * when given null, a placeholder name from text-replace config 11 with the value "0".
 */
using UnityEngine;


public class AchieveAtrriLabel : MonoBehaviour
{
    public UILabel nameLabel;
    public UILabel value;
    public void Refresh(EntourageProp _info)
    {
        if (_info == null)
        {
            TextReplaceConfigRef _ref =  ConfigMng.Instance.GetTextReplaceConfigRef(11);
            if (_ref != null)
            {
                nameLabel.text = _ref.textReplace;
            }
            value.text = "0";
            return;
        }
        // If the looked-up name is null, the method logs an error and leaves the value label
        // unchanged.
        nameLabel.text = ConfigMng.Instance.GetAttributeTypeRef(_info.tag).stats;
        if (nameLabel.text == null)
        {
            Debug.LogError("成就配置表有问题，找钱二");
            return;
        }
        value.text = _info.growsValue.ToString();
    }
}
