/*
 * Build creates the actor object and attaches the actor component, whose Awake creates the state
 * machine. It then adds a Model child holding the animation and renderer components, and runs
 * Init, InitAnimation and the state-machine start in that order. Init gathers the components and
 * calls Regist, which hooks the move component's events and the actor info's base updates.
 * OnDestroy undoes both and removes the actor from the current stage. Position changes recompute
 * the sector, move-state changes are relayed through OnMoveStart, and current-HP pushes drive Dead
 * and Relive.
 */
using System;
using UnityEngine;

/// <summary>
/// 有角色信息、会移动的场景对象（玩家、怪物、NPC、宠物、随从……）。
/// 位置由 ActorMoveFSM 移动，跨过场景格子时发 onSectorChanged；状态机在 Init 后启动
/// </summary>
public class SmartActor : InteractiveObject
{
	protected ActorInfo info;
	public ActorMoveFSM moveFSM;
	public SmartActorAnimFSM bgr;
	public SmartActorRendererCtrl rendererCtrl;
	public FXCtrl fxCtrl;
	public HeadTextCtrl headTextCtrl;
	protected StateMachine stateMachine;
	protected State normal;
	/// <summary>
	/// Set true as the last step of Build.
	/// </summary>
	protected bool inited_;
	protected bool isDownloading_;
	protected AssetMng.DownloadID pendingDownload;
	protected float curMoveSpeed;
	protected bool isDead_;
	/// <summary>
	/// Null until UpdateSector first finds a sector, and compared by reference.
	/// </summary>
	protected GameStage.Sector curSector;

	/// <summary>所在场景格子变化（旧格子，新格子）</summary>
	public Action<GameStage.Sector, GameStage.Sector> onSectorChanged;
	/// <summary>开始移动（true）与停止移动（false）</summary>
	public Action<bool> OnMoveStart;

	/// <summary>
	/// The setter also syncs instanceID from the info's ServerInstanceID, using 0 for null.
	/// </summary>
	public ActorInfo actorInfo
	{
		get { return info; }
		set
		{
			info = value;
			instanceID = value == null ? 0 : value.ServerInstanceID;
		}
	}

	/// <summary>
	/// Each of these stats reads 0 when no actor info is attached.
	/// </summary>
	public int Camp { get { return info == null ? 0 : info.Camp; } }
	public int Level { get { return info == null ? 0 : info.Level; } }
	public int Prof { get { return info == null ? 0 : info.Prof; } }
	public int MaxHp { get { return info == null ? 0 : info.MaxHP; } }
	public int curHp { get { return info == null ? 0 : info.CurHP; } }
	public bool isDead { get { return isDead_; } }
	public bool IsMoving { get { return moveFSM != null && moveFSM.IsMoving; } }
	public GameStage.Sector CurSector { get { return curSector; } }

	/// <summary>
	/// 实际移动速度，同时写给移动组件与动画
	/// </summary>
	public float CurRealSpeed
	{
		// Animation speed is the ratio to the info's base, e.g. speed 6 with base 3 plays at 2. A
		// base of zero or less leaves the animation speed untouched.
		get { return moveFSM == null ? curMoveSpeed : moveFSM.speed; }
		set
		{
			if (moveFSM != null) moveFSM.speed = value;
			if (bgr != null && info != null && info.AnimationMoveSpeedBase > 0f) bgr.SetMoveSpeed(value / info.AnimationMoveSpeedBase);
		}
	}

	/// <summary>
	/// 建立一个场景角色：占位对象加一个模型子节点（动画状态与外观组件），初始化后启动状态机
	/// </summary>
	protected static T Build<T>(string _name, ActorInfo _info, ObjectType _type, Transform _parent) where T : SmartActor
	{
		GameObject obj = new GameObject(_name);
		if (_parent != null) obj.transform.parent = _parent;
		T actor = obj.AddComponent<T>();
		// The info is set after AddComponent, so Awake has already run without it and Init reads
		// it later.
		actor.actorInfo = _info;
		actor.typeID = _type;
		GameObject model = new GameObject("Model");
		model.transform.parent = obj.transform;
		// The Model child becomes the animation root.
		actor.animationRoot = model.transform;
		model.AddComponent<SmartActorAnimFSM>();
		model.AddComponent<SmartActorRendererCtrl>();
		actor.headTextCtrl = obj.AddComponent<HeadTextCtrl>();
		// Init must come first, because InitAnimation uses the bgr and fxCtrl it fills in. The
		// state machine it starts was created in Awake.
		actor.Init();
		actor.InitAnimation();
		actor.stateMachine.Start();
		actor.inited_ = true;
		return actor;
	}

	protected virtual void Awake()
	{
		// Created here so that InitStateMachine, including overrides, has a machine to attach
		// states to.
		stateMachine = new StateMachine();
		InitStateMachine();
	}

	/// <summary>
	/// 模型建立后调用：取齐各组件，登记事件，初始化动画
	/// </summary>
	protected virtual void Init()
	{
		// Each component is looked up only when not already assigned. The move and FX components
		// are added to the root if absent, while bgr and rendererCtrl are searched for in children
		// such as the Model node.
		if (moveFSM == null) moveFSM = GetComponent<ActorMoveFSM>() ?? gameObject.AddComponent<ActorMoveFSM>();
		if (bgr == null) bgr = GetComponentInChildren<SmartActorAnimFSM>();
		if (rendererCtrl == null) rendererCtrl = GetComponentInChildren<SmartActorRendererCtrl>();
		if (fxCtrl == null) fxCtrl = GetComponent<FXCtrl>() ?? gameObject.AddComponent<FXCtrl>();
		if (headTextCtrl != null && info != null) headTextCtrl.SetName(info.Name);
		Regist();
	}

	protected virtual void InitAnimation()
	{
		// Relies on Init having set bgr, and hands it the move component so the animation can
		// follow movement.
		bgr.fxCtrlRef = fxCtrl;
		bgr.moveFSMRef = moveFSM;
		bgr.StartStateMachine();
	}

	/// <summary>
	/// 默认只有一个普通状态
	/// </summary>
	protected virtual void InitStateMachine()
	{
		normal = new State("normal", stateMachine);
		stateMachine.initState = normal;
	}

	protected virtual void Regist()
	{
		RegistMoveEvent(true);
		if (info != null)
		{
			// Removing before adding keeps a single subscription if Regist runs more than once.
			info.OnBaseUpdate -= OnBaseUpdate;
			info.OnBaseUpdate += OnBaseUpdate;
		}
	}

	public virtual void UnRegist()
	{
		RegistMoveEvent(false);
		if (info != null) info.OnBaseUpdate -= OnBaseUpdate;
	}

	protected virtual void OnDestroy()
	{
		// Unhooks all events and takes the actor out of the current stage.
		UnRegist();
		if (GameCenter.curGameStage != null) GameCenter.curGameStage.RemoveObject(this);
	}

	/// <summary>
	/// 血量推送为 0 时死亡，由 0 变为正数时复活
	/// </summary>
	protected virtual void OnBaseUpdate(ActorBaseTag _tag, int _value, bool _fromAbility)
	{
		// Only current-HP pushes matter. A zero while already dead, or a positive value while
		// alive, changes nothing, e.g. HP 0 followed by another 0 kills once.
		if (_tag != ActorBaseTag.CurHP) return;
		if (_value <= 0 && !isDead_) Dead(true);
		else if (_value > 0 && isDead_) Relive();
	}

	/// <summary>
	/// 关注或取消关注移动组件的位置与移动状态
	/// </summary>
	public void RegistMoveEvent(bool _regist)
	{
		if (moveFSM == null) return;
		// Handlers are always removed first, so repeated calls never stack them and passing false
		// leaves them removed.
		moveFSM.OnPositionChange -= OnPositionChange;
		moveFSM.OnMoveStateChange -= OnMoveStateChange;
		if (_regist)
		{
			moveFSM.OnPositionChange += OnPositionChange;
			moveFSM.OnMoveStateChange += OnMoveStateChange;
		}
	}

	protected void OnPositionChange(Vector3 _pos)
	{
		UpdateSector();
	}

	protected void OnMoveStateChange(bool _moving)
	{
		if (OnMoveStart != null) OnMoveStart(_moving);
	}

	/// <summary>
	/// 按当前位置重新计算所在格子，变化时通知
	/// </summary>
	public void UpdateSector()
	{
		if (GameCenter.curGameStage == null) return;
		GameStage.Sector sector = GameCenter.curGameStage.GetSector(transform.position);
		// No event fires when the sector is unchanged, and on the first change old is null.
		if (sector == curSector) return;
		GameStage.Sector old = curSector;
		curSector = sector;
		if (onSectorChanged != null) onSectorChanged(old, sector);
	}

	public virtual void MoveTo(Vector3 _pos)
	{
		// Move requests are ignored while dead or without a move component.
		if (isDead_ || moveFSM == null) return;
		moveFSM.MoveTo(_pos);
	}

	public void StopMovingTo()
	{
		if (moveFSM != null) moveFSM.StopMoving();
	}

	public void FaceTo(Vector3 _pos)
	{
		if (moveFSM != null) moveFSM.FaceToPoint(_pos);
	}

	public virtual void Dead(bool _playAnim)
	{
		isDead_ = true;
		if (info != null) info.IsAlive = false;
		StopMovingTo();
		if (bgr != null) bgr.SetDead(true);
	}

	public virtual void Relive()
	{
		// Clears the dead flag and the dead animation, and does not resume any movement.
		isDead_ = false;
		if (info != null) info.IsAlive = true;
		if (bgr != null) bgr.SetDead(false);
	}
}
