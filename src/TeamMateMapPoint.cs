/*
 * Keeps a teammate marker on the minimap. Once SetTarget subscribes to the teammate's position
 * event, each update moves the marker to the teammate's scaled X/Z position.
 */
using UnityEngine;

public class TeamMateMapPoint : MonoBehaviour
{
    protected TeamMapInfo target;
    protected UISprite us;
    protected float xRate = 3.1415927f;
    protected float yRate = 3.1415927f;

    public void SetTarget(TeamMapInfo _sm)
    {
        target = _sm;
        target.OnPositionUpdate += OnPositionChange;
    }

    public void SetRate(float _x, float _y)
    {
        xRate = _x;
        yRate = _y;
    }

    private void OnDestroy()
    {
        if (target != null)
        {
            // Unsubscribing stops the teammate from calling back into a destroyed marker.
            target.OnPositionUpdate -= OnPositionChange;
            Destroy(gameObject);
        }
    }

    protected void OnPositionChange()
    {
        if (this == null || target == null || transform == null)
        {
            return;
        }
        // World Z becomes local Y. For example, PosX 10 with xRate 0.5 gives x = 5.
        transform.localPosition = new Vector3(target.PosX * xRate, target.PosZ * yRate, 0f);
    }
}
