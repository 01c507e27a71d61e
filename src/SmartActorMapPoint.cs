/*
 * Places a map marker sprite at the sector of a SmartActor. SetTarget subscribes to the actor's
 * sector changes and tints mob markers by camp relation, each change moves the sprite, and
 * OnDestroy unsubscribes.
 */
using UnityEngine;
using XLua;

public class SmartActorMapPoint : MonoBehaviour
{
	protected SmartActor target;
	protected UISprite us;
	protected float xRate = 5f;
	protected float yRate = 5f;

	public void SetTarget(SmartActor _sm)
	{
		target = _sm;
		target.onSectorChanged += OnPositionChange;
		us = transform.GetComponent<UISprite>();
		if (null != us && target.typeID == ObjectType.MOB)
		{
			us.color = CosmosEntry.ConfigManager.GetRelationColor(GameCenter.curMainPlayer.Camp, _sm.Camp, GameCenter.curGameStage.SceneType);
		}

	}

	void OnDestroy()
	{
		if (null != target)
		{
			target.onSectorChanged -= OnPositionChange;
			target = null;
			UnityEngine.GameObject.Destroy(gameObject);
		}
	}

	protected void OnPositionChange(GameStage.Sector _old, GameStage.Sector _new)
	{
		if (null == this || null == target||target.isDummy ||null==transform)
		{
			return;
		}
        // The sector column and row are divided by the rates, so with the default 5 a sector at
        // c=50, r=20 puts the marker at (10, 4, 0); SetRate only affects later moves.
        transform.localPosition = new Vector3(_new.c / xRate, _new.r / yRate, 0);
	}


    public void SetRate(float _xRate,float _yRate)
    {
        xRate = _xRate;
        yRate = _yRate;
    }
}
