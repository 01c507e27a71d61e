/*
 * Companion that runs a two-state machine, ticked each frame once inited_ is set. In normal it
 * walks back when more than 3 m from the main player. In aiFight it walks to the player's current
 * target if that is a live monster, and otherwise it follows the player. GoNormal and GoFight only
 * send events. Each state's onEnter updates curFSMState, and leaving aiFight stops movement.
 */
using UnityEngine;

/// <summary>
/// 主角的随从：普通状态跟随主角，战斗状态走向主角的目标
/// </summary>
public class MainEntourage : EntourageBase
{
	public enum EventType
	{
		NORMAL = 1,
		AI_FIGHT_CTRL = 2,
	}

	/// <summary>离主角超过这么远（米）开始跟随</summary>
	public const float FollowDistance = 3f;

	protected State aiFight;
	protected EventType curFSMState = EventType.NORMAL;

	public EventType CurFSMState
	{
		get { return curFSMState; }
	}

	void Update()
	{
		if (inited_) stateMachine.Update();
	}

	protected override void InitStateMachine()
	{
		normal = new State("normal", stateMachine);
		normal.onEnter += (_from, _to, _event) => { curFSMState = EventType.NORMAL; };
		normal.onAction += UpdateNormal;
		aiFight = new State("aiFight", stateMachine);
		aiFight.onEnter += (_from, _to, _event) => { curFSMState = EventType.AI_FIGHT_CTRL; };
		aiFight.onExit += (_from, _to, _event) => { StopMovingTo(); };
		aiFight.onAction += UpdateAiFight;
		normal.Add<EventTransition>(aiFight, (int)EventType.AI_FIGHT_CTRL);
		aiFight.Add<EventTransition>(normal, (int)EventType.NORMAL);
		stateMachine.initState = normal;
	}

	public void GoNormal()
	{
		stateMachine.Send((int)EventType.NORMAL);
	}

	public void GoFight()
	{
		stateMachine.Send((int)EventType.AI_FIGHT_CTRL);
	}

	protected void UpdateNormal(State _cur)
	{
		MainPlayer owner = GameCenter.curMainPlayer;
		if (owner != null) Approach(owner.transform.position, FollowDistance);
	}

	protected void UpdateAiFight(State _cur)
	{
		MainPlayer owner = GameCenter.curMainPlayer;
		if (owner == null) return;
		SmartActor target = owner.CurTarget;
		// Closes to the player's 2 m reach distance for targets, tighter than the 3 m follow
		// distance.
		if (target != null && !target.isDead && target.typeID == ObjectType.MOB) Approach(target.transform.position, MainPlayer.ReachDistance);
		else Approach(owner.transform.position, FollowDistance);
	}

	/// <summary>
	/// Compares squared distances. With _distance 3, a point 4 m away gives 16 &gt; 9 and starts a
	/// move, while a point 2 m away gives 4 ≤ 9 and stops any move.
	/// </summary>
	protected void Approach(Vector3 _pos, float _distance)
	{
		if ((_pos - transform.position).sqrMagnitude > _distance * _distance)
		{
			// MoveTo is issued only when idle, so the destination is set once per walk.
			if (!IsMoving) MoveTo(_pos);
		}
		else if (IsMoving)
		{
			StopMovingTo();
		}
	}
}
