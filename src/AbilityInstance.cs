/*
 * Records when an ability use was made and works out the remaining cooldown from Unity's game
 * clock, so the value falls to zero without any update call.
 */
using UnityEngine;

/// <summary>
/// 一次技能释放：释放者、目标与冷却；服务端确认后 HasServerConfirm 为真，RestCD 为剩余冷却
/// </summary>
public class AbilityInstance
{
	public SmartActor user;
	public SmartActor target;
	protected float cd;
	protected float startTime;

	public AbilityInstance(SmartActor _user, SmartActor _target, float _cd)
	{
		user = _user;
		target = _target;
		cd = _cd;
		startTime = Time.time;
	}

	public bool HasServerConfirm { get; set; }

	public float RestCD
	{
		// Example: a cd of 3 created at time 10 gives 1.5 at time 11.5, and 0 from time 13 on.
		get { return Mathf.Max(0f, cd - (Time.time - startTime)); }
	}
}
