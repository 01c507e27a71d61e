/*
 * StartStateMachine sets running; from then on Refresh runs every frame and also at once on combat
 * or death changes. Before that, those setters only store their values. Refresh picks the state by
 * priority: dead first, then moving according to the move component, then idle. Combat animation
 * names are used only in combat and only when they are set.
 */
using UnityEngine;

/// <summary>
/// 场景角色的动画状态：启动后每帧按移动状态在待机与移动间切换，死亡后停在死亡状态
/// </summary>
public class SmartActorAnimFSM : ActorAnimFSM
{
	public float randomLimit;
	public FXCtrl fxCtrlRef;
	public ActorMoveFSM moveFSMRef;
	protected string idleName = "idle";
	protected string moveName = "move";
	protected string combatIdleName;
	protected string combatMoveName;
	protected string randIdleName;
	/// <summary>
	/// Stored by SetMoveSpeed and exposed through MoveSpeed, but Refresh does not read it.
	/// </summary>
	protected float moveSpeed = 1f;
	protected bool inCombat;
	protected bool running;
	protected bool isDead;

	public float MoveSpeed
	{
		get { return moveSpeed; }
	}

	public void SetupIdleAndMoveAnimationName(string _idle, string _move)
	{
		idleName = _idle;
		moveName = _move;
	}

	/// <summary>
	/// 战斗中的待机、移动动画名，传 null 沿用普通动画名
	/// </summary>
	public void SetupCombatAnimationName(string _idle, string _move, bool _refresh)
	{
		// With _refresh true the state is picked at once, even before StartStateMachine.
		combatIdleName = _idle;
		combatMoveName = _move;
		if (_refresh) Refresh();
	}

	public void SetRandIdleAnimationName(string _idle, string _unused, bool _refresh)
	{
		randIdleName = _idle;
		if (_refresh) Refresh();
	}

	public void SetMoveSpeed(float _speed)
	{
		moveSpeed = _speed;
	}

	public void SetInCombat(bool _inCombat)
	{
		inCombat = _inCombat;
		if (running) Refresh();
	}

	public void SetDead(bool _dead)
	{
		isDead = _dead;
		if (running) Refresh();
	}

	public void StartStateMachine()
	{
		running = true;
		Refresh();
	}

	void Update()
	{
		if (running) Refresh();
	}

	protected void Refresh()
	{
		if (isDead)
		{
			SetState(EventType.Dead, "dead");
		}
		else if (moveFSMRef != null && moveFSMRef.IsMoving)
		{
			// In combat with combatMoveName null, the plain move name is used.
			SetState(EventType.Move, inCombat && combatMoveName != null ? combatMoveName : moveName);
		}
		else
		{
			SetState(EventType.Idle, inCombat && combatIdleName != null ? combatIdleName : idleName);
		}
	}
}
