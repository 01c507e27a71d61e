/*
 * A flying item icon. FillInfo sets the sprite from the item info and plays the position tween
 * from the start transform's local position to _end over durationTime seconds. After logging an
 * error, it stops early if the info or the start transform is null. DestorySelf removes the whole
 * object.
 */
using UnityEngine;

public class ShowItem : MonoBehaviour 
{
    public UISprite     icon;


    public TweenPosition postion;
    public float        durationTime = 2f;

    public void FillInfo(EquipmentInfo _info, Transform _begin, Vector3 _end )
    {
        if( _info == null )
        {
            Debug.LogError("_info为空");
            return ;
        }

        if( _begin == null )
        {
            Debug.LogError("_begin为空");
            return ;
        }

        if( icon != null )
        {
            icon.spriteName = _info.IconName;
        }

        if( postion != null )
        {
            // The tween is reset before from and to are set, so a reused tween plays again from
            // its start.
            postion.ResetToBeginning();
            postion.from = _begin.transform.localPosition;
            // _end is used as a local position, like the start value.
            postion.to = _end;
            postion.delay = 0f;
            postion.duration = durationTime;
            postion.PlayForward();
        }
    }

    public void DestorySelf()
    {
        Destroy(gameObject);
    }
}
