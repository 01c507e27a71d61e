/*
 * Main player, built once and then reused with new info. A four-state machine allows a jump from
 * any state to any other by that state's event, and each frame it ticks before the command queue.
 * Path finding works with PathFindUtility: a trace method builds the path, GoTrace enters
 * taskPathFind, and StepPath pops segments, pushes move commands, waits on flights or pending
 * commands and then calls OnReach. Auto fight chases the nearest monster. Escort builds the dart
 * task path and steps it without leaving the state. MoveTo reports each destination to the server.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Event = fsm.Event;

/// <summary>
/// 主角。状态机：普通、任务寻路（按 PathFindUtility 的路径一步步走：飞行点请求飞行，到达 NPC 打开对话）、
/// 自动战斗（走向最近的怪物）、护送（沿护送任务的路径走）。移动时把目的地发给服务端
/// </summary>
public class MainPlayer : PlayerBase
{
	public enum AttackType
	{
	}

	public enum EventType
	{
		NORMAL = 1,
		TASK_PATH_FIND = 2,
		AI_FIGHT_CTRL = 3,
		ALONGDARK = 4,
	}

	/// <summary>走到离目标这么近（米）算到达</summary>
	public const float ReachDistance = 2f;

	/// <summary>
	/// Created in Awake and ticked in Update after the state machine.
	/// </summary>
	[NonSerialized] public CommandMng commandMng;
	/// <summary>选中目标改变</summary>
	public Action OnTargetChange;
	/// <summary>进入（true）与离开（false）护送状态</summary>
	public Action<bool> DartAlongEvent;
	protected SmartActor curTarget;
	protected State taskPathFind;
	protected State aiFight;
	protected State alongDark;
	protected EventType curFSMState = EventType.NORMAL;
	/// <summary>
	/// The segment being walked. StepPath sets it, it is cleared after arrival, and ExitMoveState
	/// and state entry also clear it.
	/// </summary>
	protected TaskSinglePath curPath;
	/// <summary>
	/// Only tested for null and RestCD, to decide when to start a new attack.
	/// </summary>
	protected AbilityInstance curAbility;
	/// <summary>
	/// HP baseline for hit detection, reset whenever Regist runs.
	/// </summary>
	protected int lastHp;

	public new MainPlayerInfo actorInfo
	{
		get { return base.actorInfo as MainPlayerInfo; }
		set { base.actorInfo = value; }
	}

	public EventType CurFSMState
	{
		get { return curFSMState; }
	}

	public SmartActor CurTarget
	{
		get { return curTarget; }
		set
		{
			// Setting the same target again fires no event and does not reopen the target head.
			if (ReferenceEquals(curTarget, value)) return;
			curTarget = value;
			if (OnTargetChange != null) OnTargetChange();
			// 选中目标时显示目标头像（界面自己随目标刷新，目标清空时自己关闭）
			if (value != null && GameCenter.uIMng != null) GameCenter.uIMng.GenGUI(GUIType.MONSTERHEAD);
		}
	}

	/// <summary>
	/// 主角对象只建一次（挂在 GameCenter 下，换场景不销毁），之后只换信息
	/// </summary>
	public static MainPlayer Create(MainPlayerInfo _info)
	{
		MainPlayer player = GameCenter.curMainPlayer;
		if (player == null)
		{
			Transform parent = GameCenter.instance != null ? GameCenter.instance.transform : null;
			player = Build<MainPlayer>("MainPlayer", _info, ObjectType.Player, parent);
			GameCenter.curMainPlayer = player;
		}
		else
		{
			// Unregisters before the info swap and registers after it, so bindings and lastHp move
			// to the new info.
			player.UnRegist();
			player.actorInfo = _info;
			player.Regist();
			// Clears leftovers from the previous info: the target, queued commands and movement.
			player.CurTarget = null;
			player.CancelCommands();
			player.StopMovingTo();
		}
		return player;
	}

	protected override void Awake()
	{
		base.Awake();
		typeID = ObjectType.Player;
		commandMng = new CommandMng(this);
	}

	void Update()
	{
		if (!inited_) return;
		stateMachine.Update();
		commandMng.Tick();
	}

	protected override void InitStateMachine()
	{
		normal = new State("normal", stateMachine);
		normal.onEnter += (_from, _to, _event) => { curFSMState = EventType.NORMAL; };
		taskPathFind = new State("taskPathFind", stateMachine);
		taskPathFind.onEnter += (_from, _to, _event) => { curFSMState = EventType.TASK_PATH_FIND; curPath = null; };
		taskPathFind.onExit += ExitMoveState;
		taskPathFind.onAction += UpdateTaskPathFind;
		aiFight = new State("aiFight", stateMachine);
		aiFight.onEnter += (_from, _to, _event) => { curFSMState = EventType.AI_FIGHT_CTRL; };
		aiFight.onExit += ExitMoveState;
		aiFight.onAction += UpdateAiFight;
		alongDark = new State("alongDark", stateMachine);
		alongDark.onEnter += EnterAlongDark;
		alongDark.onExit += ExitAlongDark;
		alongDark.onAction += UpdateAlongDark;

		// Builds 12 transitions, each state to each of the other three, keyed by the target
		// state's event. Sending the current state's own event has no transition and does nothing.
		State[] all = new State[] { normal, taskPathFind, aiFight, alongDark };
		int[] events = new int[] { (int)EventType.NORMAL, (int)EventType.TASK_PATH_FIND, (int)EventType.AI_FIGHT_CTRL, (int)EventType.ALONGDARK };
		for (int i = 0; i < all.Length; i++)
		{
			for (int j = 0; j < all.Length; j++)
			{
				if (i != j) all[i].Add<EventTransition>(all[j], events[j]);
			}
		}
		stateMachine.initState = normal;
	}

	#region 状态切换
	public void GoNormal()
	{
		stateMachine.Send((int)EventType.NORMAL);
	}

	/// <summary>
	/// 按 PathFindUtility 中已建好的路径寻路
	/// </summary>
	public void GoTrace()
	{
		// Re-sending TASK_PATH_FIND while already tracing does not re-run onEnter, so the old
		// segment and commands are dropped here by hand.
		if (curFSMState == EventType.TASK_PATH_FIND)
		{
			curPath = null;
			CancelCommands();
		}
		stateMachine.Send((int)EventType.TASK_PATH_FIND);
	}

	public void GoAutoFight()
	{
		stateMachine.Send((int)EventType.AI_FIGHT_CTRL);
	}

	/// <summary>
	/// 完成剧情副本：在副本里自动战斗
	/// </summary>
	public void GoCompleteTask()
	{
		GoAutoFight();
	}

	/// <summary>
	/// 进入护送状态
	/// </summary>
	public void DarkALong()
	{
		stateMachine.Send((int)EventType.ALONGDARK);
	}
	#endregion

	#region 寻路
	/// <summary>
	/// 按任务建路径并寻路；没有可走的路径时返回 false
	/// </summary>
	public bool GoTraceTask(TaskInfo _info)
	{
		PathFindUtility.BuildCurFocusTaskPath(_info);
		// An empty path returns false and leaves the state unchanged.
		if (PathFindUtility.RestPathCount == 0) return false;
		GoTrace();
		return true;
	}

	public void GoTraceNPC(int _npcType)
	{
		if (PathFindUtility.TraceToNpc(_npcType)) GoTrace();
	}

	public void GoTraceWildBoss(int _bossID)
	{
		PathFindUtility.TraceWildBoss(_bossID);
		if (PathFindUtility.RestPathCount > 0) GoTrace();
	}

	public void TraceToScenePos(int _sceneID, Vector3 _pos, ActionTypeAfterReach _type)
	{
		if (PathFindUtility.BuildCurFocusTaskPath(_sceneID, _pos, _type)) GoTrace();
	}

	/// <summary>
	/// 寻宝点：走到后执行到达动作（野外寻宝）
	/// </summary>
	public void TraceToArchaeologyPos(int _sceneID, Vector3 _pos, ActionTypeAfterReach _type)
	{
		TraceToScenePos(_sceneID, _pos, _type);
	}

	public void TraceToScene(int _sceneID)
	{
		if (PathFindUtility.TraceToScene(_sceneID)) GoTrace();
	}

	public void TraceToAbyssBox()
	{
		TraceToScenePos(GameCenter.abyssBoxMng.SceneID, GameCenter.abyssBoxMng.BoxPosition, ActionTypeAfterReach.None);
	}
	#endregion

	#region 停止
	public void CancelCommands()
	{
		commandMng.CancelCommands();
	}

	/// <summary>
	/// 放弃正在进行的攻击；_backToNormal 为真时同时退出自动战斗
	/// </summary>
	public void CancelAbility(bool _backToNormal)
	{
		curAbility = null;
		// Leaves only auto fight; other states are not touched.
		if (_backToNormal && curFSMState == EventType.AI_FIGHT_CTRL) GoNormal();
	}

	/// <summary>
	/// 停下并把当前位置同步给服务端
	/// </summary>
	public void StopForCheckMsg()
	{
		CancelCommands();
		StopMovingTo();
		// Unlike MoveTo, which sends a destination array and true, this reports the current
		// position with null and false.
		GameCenter.mainPlayerMng.C2S_Move(ObjectType.Player, id, transform.position, null, false);
		GameCenter.mainPlayerMng.C2S_TickMove();
	}

	public void StopCurAction()
	{
		CancelCommands();
		StopMovingTo();
		CancelAbility(false);
		GoNormal();
	}

	/// <summary>
	/// 停止寻路：丢弃剩下的路径
	/// </summary>
	public void StopMovingTowards()
	{
		// Drops the remaining segments and stops walking without changing state.
		PathFindUtility.taskSinglePath.Clear();
		CancelCommands();
		StopMovingTo();
	}
	#endregion

	/// <summary>
	/// 移动的同时把路径发给服务端
	/// </summary>
	public override void MoveTo(Vector3 _pos)
	{
		base.MoveTo(_pos);
		// A dead player still runs the base move but reports nothing to the server.
		if (isDead_) return;
		GameCenter.mainPlayerMng.C2S_Move(ObjectType.Player, id, transform.position, new Vector3[] { _pos }, true);
		GameCenter.mainPlayerMng.C2S_TickMove();
	}

	protected override void Regist()
	{
		base.Regist();
		lastHp = info == null ? 0 : info.CurHP;
	}

	/// <summary>
	/// 血量下降即受击
	/// </summary>
	protected override void OnBaseUpdate(ActorBaseTag _tag, int _value, bool _fromAbility)
	{
		if (_tag == ActorBaseTag.CurHP)
		{
			// If lastHp is 100 and the new value is 80, that counts as a hit; a new value of 120
			// is healing and raises nothing.
			int oldHp = lastHp;
			lastHp = _value;
			if (_value < oldHp && GameCenter.abilityMng != null) GameCenter.abilityMng.MainPlayerBeHit(null);
		}
		// The base handling runs after hit detection, for every tag.
		base.OnBaseUpdate(_tag, _value, _fromAbility);
	}

	public override void Dead(bool _playAnim)
	{
		base.Dead(_playAnim);
		CancelCommands();
		GoNormal();
		// 副本里死亡开副本复活界面，仙盟副本开仙盟复活界面，其余开野外复活界面
		GameStage stage = GameCenter.curGameStage;
		// Outside a dungeon this gives DEADWND. In a dungeon that has a raid config it gives
		// GUILDDUNGEONDEAFWND, and otherwise DUNGEONDEADWND.
		GUIType deadWnd = stage == null || stage.SceneType != SceneType.DUNGEONS ? GUIType.DEADWND : ConfigMng.Instance.GetRaidRefByDungeonID(stage.SceneID) != null ? GUIType.GUILDDUNGEONDEAFWND : GUIType.DUNGEONDEADWND;
		GameCenter.uIMng.GenGUI(deadWnd, true);
	}

	#region 状态动作
	protected void ExitMoveState(State _from, State _to, Event _event)
	{
		curPath = null;
		CancelCommands();
		StopMovingTo();
	}

	protected void UpdateTaskPathFind(State _cur)
	{
		// A finished or unreachable path drops to normal, and ExitMoveState then cleans up.
		if (!StepPath()) GoNormal();
	}

	/// <summary>
	/// 走路径的一步：正在走或等飞行时返回 true；路径走完或下一步无法到达时返回 false
	/// </summary>
	protected bool StepPath()
	{
		// Waits while a flight or a move command is pending; arrival is handled only after
		// movement is done.
		if (GameCenter.mainPlayerMng.IsFlying || commandMng.HasCommand()) return true;
		if (curPath != null)
		{
			// Arrival is handled on the tick after movement ends. The next segment is popped one
			// tick later.
			OnReach(curPath);
			curPath = null;
			return true;
		}
		TaskSinglePath path = PathFindUtility.PopTaskPath();
		if (path == null) return false;
		// An uninitialised fly point is consumed by a fly request, and the IsFlying wait at the
		// top holds until it lands.
		if (!path.inited && path.targetType == ObjectType.FlyPoint)
		{
			GameCenter.mainPlayerMng.C2S_Fly((int)path.targetID);
			return true;
		}
		// A target outside the current scene ends the path, and UpdateTaskPathFind then goes to
		// normal.
		if (!path.TryGenTarget())
		{
			Debug.Log("寻路目标不在当前场景：" + path.targetType + " " + path.targetID);
			return false;
		}
		curPath = path;
		Vector3 dest = path.target != null ? path.target.transform.position : path.targetPos;
		// A destination 1.5 m away gives 2.25 ≤ 4, so no command is pushed and the next tick goes
		// straight to OnReach.
		if ((dest - transform.position).sqrMagnitude > ReachDistance * ReachDistance)
		{
			Command_MoveTo cmd = new Command_MoveTo();
			cmd.destPos = dest;
			commandMng.PushCommand(cmd);
		}
		return true;
	}

	/// <summary>
	/// 到达一步的目的地：NPC 则选中并打开对话，野外寻宝点则开始寻宝
	/// </summary>
	protected void OnReach(TaskSinglePath _path)
	{
		NPC npc = _path.target as NPC;
		if (npc != null)
		{
			FaceTo(npc.transform.position);
			CurTarget = npc;
			GameCenter.uIMng.SwitchToUI(GUIType.NPCDIALOGUE);
			// 搬沙 NPC：对话之上再开搬沙界面
			if (GameCenter.moveSandMng.moveSandList.Exists(m => m.NpcID == npc.id)) GameCenter.uIMng.SwitchToUI(GUIType.MOVESAND);
			return;
		}
		switch (_path.actionTypeAfterReach)
		{
			case ActionTypeAfterReach.WildeTreature:
				GameCenter.uIMng.SwitchToUI(GUIType.SEARCHTREASURE);
				break;
		}
	}

	/// <summary>
	/// 自动战斗：没有活着的目标时选最近的怪物，走到攻击距离内
	/// </summary>
	protected void UpdateAiFight(State _cur)
	{
		// A missing, dead or non-monster target is replaced, for example an NPC selected by
		// OnReach.
		if (curTarget == null || curTarget.isDead || curTarget.typeID != ObjectType.MOB)
		{
			CurTarget = FindNearestMonster();
			curAbility = null;
			// With no monster left the state idles and tries again next tick.
			if (curTarget == null) return;
		}
		// An AttackDistance of 8 gives a range of 8. A value of 50 or more falls back to 2.
		float range = actorInfo != null && actorInfo.AttackDistance < 50f ? actorInfo.AttackDistance : ReachDistance;
		if ((curTarget.transform.position - transform.position).sqrMagnitude > range * range)
		{
			// Pushes a move only when the queue is empty, so the destination is the target
			// position at the moment of the push.
			if (!commandMng.HasCommand())
			{
				Command_MoveTo cmd = new Command_MoveTo();
				cmd.destPos = curTarget.transform.position;
				commandMng.PushCommand(cmd);
			}
		}
		else
		{
			CancelCommands();
			FaceTo(curTarget.transform.position);
			// Starts a new attack when none exists or the last one's RestCD has run out.
			if (curAbility == null || curAbility.RestCD <= 0f) curAbility = new AbilityInstance(this, curTarget, 1f);
		}
	}

	/// <summary>
	/// Compares squared distances, skips dead monsters, and returns null when there is no stage or
	/// no live monster.
	/// </summary>
	protected Monster FindNearestMonster()
	{
		Monster best = null;
		float bestDis = float.MaxValue;
		if (GameCenter.curGameStage == null) return null;
		foreach (InteractiveObject obj in GameCenter.curGameStage.GetObjects(ObjectType.MOB))
		{
			Monster mob = obj as Monster;
			if (mob == null || mob.isDead) continue;
			float dis = (mob.transform.position - transform.position).sqrMagnitude;
			if (dis < bestDis)
			{
				bestDis = dis;
				best = mob;
			}
		}
		return best;
	}

	protected void EnterAlongDark(State _from, State _to, Event _event)
	{
		curFSMState = EventType.ALONGDARK;
		curPath = null;
		// The path is built here; UpdateAlongDark walks it.
		PathFindUtility.BuildCurFocusTaskPath(GameCenter.taskMng.GetDartTaskInfo());
		if (DartAlongEvent != null) DartAlongEvent(true);
	}

	protected void ExitAlongDark(State _from, State _to, Event _event)
	{
		// Shares the path, command and movement cleanup of the movement states.
		ExitMoveState(_from, _to, _event);
		if (DartAlongEvent != null) DartAlongEvent(false);
	}

	/// <summary>
	/// 护送：沿护送任务的路径走，走完后原地等待
	/// </summary>
	protected void UpdateAlongDark(State _cur)
	{
		// The result is ignored, so when the path runs out the player stays in escort instead of
		// going to normal.
		StepPath();
	}
	#endregion
}
