/*
 * Runs a pet that follows its owner and fetches drop items that belong to that owner. The pet
 * starts as a placeholder object from CreateDummy, and StartAsyncCreate then loads the model and
 * calls Init, which starts the state machine. Each Update ticks the state machine and the command
 * queue. A drop event adds item IDs to waitToPickUpList. The normal state sees the pending items
 * and switches to aiFight, which queues a move and a pick-up for each item and then switches back
 * to normal. Hold-on clears everything and locks movement.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Event = fsm.Event;

[XLua.Hotfix]
public class Pet : SmartActor
{
    /// <summary>
    /// Queue of commands, ticked every Update, so a pushed move finishes before the pick-up pushed
    /// after it runs.
    /// </summary>
    [NonSerialized] public CommandMng commandMng;
    
    /// <summary>
    /// Filled lazily by the Owner property and then reused.
    /// </summary>
    protected PlayerBase owner;
    /// <summary>
    /// Server instance IDs of drops waiting to be fetched, in arrival order. Duplicates are not
    /// filtered out, and entering hold-on clears the list.
    /// </summary>
    public List<UInt64> waitToPickUpList = new List<UInt64>();

    /// <summary>
    /// The values serve both as event codes passed to stateMachine.Send and as the record of the
    /// current and previous state.
    /// </summary>
    public enum EventType
    {
        NORMAL = 1001,
        AI_FIGHT_CTRL = 1002,
        HOLD_ON = 1003
    }

    protected State taksPathFind;
    protected State aiFight;
    protected State holdOn;
    protected State normalPathFind;
    
    /// <summary>
    /// Set by the enter handlers of normal and hold-on. lastFSMState is set by each state's exit
    /// handler.
    /// </summary>
    protected EventType curFSMState = EventType.NORMAL;
    protected EventType lastFSMState = EventType.NORMAL;

    /// <summary>
    /// Hides the base property with a PetInfo-typed view; the as-cast yields null if the stored
    /// info is not a PetInfo.
    /// </summary>
    public new PetInfo actorInfo
    {
        get
        {
            return base.actorInfo as PetInfo;
        }
        set
        {
            base.actorInfo = value;
        }
    }

    /// <summary>
    /// The main player is used when its id matches OwnerInstanceID; otherwise the owner is looked
    /// up in the current stage. A null result is not cached, so the lookup is repeated on the next
    /// access.
    /// </summary>
    protected PlayerBase Owner
    {
        get
        {
            if (owner == null)
            {
                if (actorInfo.OwnerInstanceID == GameCenter.curMainPlayer.id)
                {
                    owner = GameCenter.curMainPlayer;
                }
                else
                {
                    owner = GameStageUtility.GetOtherPlayer(GameCenter.curGameStage, actorInfo.OwnerInstanceID);
                }
            }
            return owner;
        }
    }

    /// <summary>
    /// Builds a placeholder pet before any model is loaded. It uses the dummy prefab when one is
    /// set, or else an empty GameObject. It registers the pet as curMainPet when the main player
    /// owns it, places it beside the owner and adds it to the stage.
    /// </summary>
    public static Pet CreateDummy(PetInfo _info)
    {
        GameObject obj = null;

        if (GameCenter.instance.dummyMobPrefab != null)
        {
            obj = GameObject.Instantiate(GameCenter.instance.dummyMobPrefab);
            obj.name = "Dummy Pet [" + _info.ServerInstanceID + "]";
        }
        else
        {
            obj = new GameObject("Dummy Pet" + "[" + _info.ServerInstanceID + "]");
        }

        obj.tag = "Monster";
        obj.SetMaskLayer(LayerMask.NameToLayer("Pet"));

        Pet mpc = obj.AddComponent<Pet>();
        mpc.actorInfo = _info;

        // Owner reads actorInfo, so this check depends on the info being assigned just above.
        if (mpc.Owner == GameCenter.curMainPlayer)
        {
            GameCenter.curMainPet = mpc;
        }

        mpc.isDummy_ = true;
        mpc.typeID = ObjectType.Pet;
        mpc.moveFSM = obj.AddComponent<ActorMoveFSM>();
        mpc.curMoveSpeed = mpc.actorInfo.StaticSpeed * 1f; 
        mpc.CurRealSpeed = mpc.curMoveSpeed;
        mpc.RegistMoveEvent(true);
        mpc.InitPos();

        GameCenter.curGameStage.AddObject(mpc);

        return mpc;
    }

    /// <summary>
    /// inited_ stays false until Init runs at the end of a successful load.
    /// </summary>
    public void StartAsyncCreate(Action<Pet> _callback = null)
    {
        inited_ = false;
        StartCoroutine(CreateAsync(_callback));
    }

    /// <summary>
    /// Acts only on a dummy. The download handle is kept in pendingDownload so that OnDestroy can
    /// cancel it. If the load fails, the callback returns early, so isDownloading_ stays true,
    /// pendingDownload is kept and _callback is never called.
    /// </summary>
    IEnumerator CreateAsync(Action<Pet> _callback = null)
    {
        if (isDummy_)
        {
            isDownloading_ = true;

            Pet mpc = null;
            pendingDownload = Create(actorInfo, (_mpc, _result) =>
            {
                if (_result != EResult.Success)
                {
                    return;
                }

                mpc = _mpc;
                mpc.Show(true);
                pendingDownload = null;
                isDownloading_ = false;

                if (!actorInfo.IsAlive)
                {
                    mpc.Dead(false);
                }

                if (_callback != null)
                {
                    _callback(this);
                }
            });

            // The coroutine ends at once; the rest of the work happens in the download callback.
            yield break;
        }
    }

    /// <summary>
    /// Loads the asset named by Assetname and instantiates it under this object as the animation
    /// root, with zero local rotation and position. It adds the animation and renderer components,
    /// then FXCtrl on the root, and only then calls Init. On failure it passes null to the
    /// callback.
    /// </summary>
    protected AssetMng.DownloadID Create(PetInfo _data, Action<Pet, EResult> _callback)
    {
        return exResources.GetPet(_data.Assetname, (_asset, _result) =>
        {
            if (_result != EResult.Success)
            {
                _callback(null, _result);
                return;
            }

            gameObject.name = "Pet" + "[" + actorInfo.ServerInstanceID + "]";
            GameObject pc = GameObject.Instantiate(_asset);
            animationRoot = pc.transform;
            pc.name = _asset.name;
            pc.transform.parent = transform;
            pc.transform.localEulerAngles = Vector3.zero;
            pc.transform.localPosition = Vector3.zero;
            pc.AddComponent<SmartActorAnimFSM>();
            pc.AddComponent<SmartActorRendererCtrl>();
            pc.SetActive(false); pc.SetActive(true);

            gameObject.AddComponent<FXCtrl>();

            Init();
            // Cleared here so that OnDestroy takes the asset-unload path instead of cancelling a
            // download.
            isDummy_ = false;
            _callback(this, _result);
        });
    }

    /// <summary>
    /// Moves the renderers to the Pet layer, adds a head-text control if there is none, and plays
    /// death if the info says the pet is dead. It sets up animation when bgr exists, turns the pet
    /// to face 180 degrees, and only then starts the state machine.
    /// </summary>
    protected override void Init()
    {
        base.Init();

        rendererCtrl.ResetOriginalLayer(LayerMask.NameToLayer("Pet"));
        rendererCtrl.ResetLayer();
        rendererCtrl.Init(this.actorInfo, fxCtrl);

        if (headTextCtrl == null)
        {
            headTextCtrl = gameObject.AddComponent<HeadTextCtrl>();
        }

        if (!actorInfo.IsAlive)
        {
            Dead(false);
        }

        fxCtrl.DoShadowEffect(true);

        if (bgr != null)
        {
            InitAnimation();
        }

        if (moveFSM != null)
        {
            moveFSM.FaceTo(180f);
        }

        stateMachine.Start();
        inited_ = true;
    }

    protected override void InitAnimation()
    {
        // The pet uses idle2 and move2 both in and out of combat.
        bgr.SetupIdleAndMoveAnimationName("idle2", "move2");
        bgr.SetupCombatAnimationName("idle2", null, false);
        bgr.SetRandIdleAnimationName(actorInfo.RandomIdleName, null, false);
        bgr.randomLimit = actorInfo.RandomIdleTime;
        bgr.SetMoveSpeed(1f);
        bgr.fxCtrlRef = fxCtrl;
        bgr.moveFSMRef = moveFSM;

        CityStage cs = GameCenter.curGameStage as CityStage;
        // Combat mode is on in every stage except a CityStage.
        bgr.SetInCombat(cs == null);

        bgr.StartStateMachine();
    }

    protected void Awake()
    {
        base.Awake();

        typeID = ObjectType.Pet;
        // Created in Awake so that Update has a queue to tick even before the model loads.
        commandMng = new CommandMng(this);
    }

    protected void Update()
    {
        stateMachine.Update();
        commandMng.Tick();
    }

    protected override void Regist()
    {
        base.Regist();
        // UnRegist removes this handler, so that the static event does not keep calling a pet that
        // is gone.
        SceneMng.OnDropItemEvent += OnAddDropItem;
    }

    public override void UnRegist()
    {
        base.UnRegist();
        SceneMng.OnDropItemEvent -= OnAddDropItem;
    }
	
    /// <summary>
    /// A pet still loading cancels its download. A loaded pet unloads its asset only if no other
    /// pet of the same Prof is in use, either as the current pet or in the scene's pet dictionary.
    /// For example, with two pets of the same Prof on the scene, destroying one keeps the asset
    /// loaded.
    /// </summary>
    void OnDestroy()
    {
        base.OnDestroy();
        if (isDummy_)
        {
            AssetMng.instance.CancelDownload(pendingDownload);
        }
        else
        {
            FDictionary dict = GameCenter.sceneMng.PetInfoDictionary;
            bool find = false;
            if (GameCenter.petMng.CurPetInfo != null && actorInfo.Prof == GameCenter.petMng.CurPetInfo.Prof)
            {
                find = true;
            }

            if (!find)
            {
                foreach (PetInfo pInfo in dict.Values)
                {
                    if (pInfo.Prof == actorInfo.Prof)
                    {
                        find = true;
                        break;
                    }
                }
            }

            if (!find)
            {
                AssetMng.instance.UnloadUrl(AssetMng.GetPathWithExtension(actorInfo.Assetname, AssetPathType.PersistentDataPath));
            }
        }

        
        // The helper components are destroyed and their references nulled after the unload
        // decision, which still reads actorInfo.
        GameObject.Destroy(rendererCtrl);
        rendererCtrl = null;
        GameObject.Destroy(bgr);
        bgr = null;
        GameObject.Destroy(headTextCtrl);
        headTextCtrl = null;
        GameObject.Destroy(fxCtrl);
        fxCtrl = null;
    }

    public EventType CurFSMState
    {
        get
        {
            return curFSMState;
        }
    }

    /// <summary>
    /// Builds three states, each of which can move to either of the other two on that state's event
    /// code; normal is the starting state.
    /// </summary>
    protected override void InitStateMachine()
    {
        normal = new State("normal", stateMachine);
        normal.onEnter += EnterNormalState;
        normal.onExit += ExitNormalState;
        normal.onAction += UpdateNormalState;

        aiFight = new State("aiFight", stateMachine);
        aiFight.onEnter += EnterAiFightState;
        aiFight.onExit += ExitAiFightState;
        aiFight.onAction += UpdateAiFightState;

        holdOn = new State("holdOn", stateMachine);
        holdOn.onEnter += EnterHoldOnState;
        holdOn.onExit += ExitHoldOnState;
        holdOn.onAction += UpdateHoldOnState;

        normal.Add<EventTransition>(aiFight, (int)EventType.AI_FIGHT_CTRL);
        normal.Add<EventTransition>(holdOn, (int)EventType.HOLD_ON);

        aiFight.Add<EventTransition>(normal, (int)EventType.NORMAL);
        aiFight.Add<EventTransition>(holdOn, (int)EventType.HOLD_ON);

        holdOn.Add<EventTransition>(aiFight, (int)EventType.AI_FIGHT_CTRL);
        holdOn.Add<EventTransition>(normal, (int)EventType.NORMAL);

        stateMachine.initState = normal;
    }

    protected virtual void EnterNormalState(State _from, State _to, Event _event)
    {
        curFSMState = EventType.NORMAL;
    }

    protected virtual void ExitNormalState(State _from, State _to, Event _event)
    {
        lastFSMState = EventType.NORMAL;
    }

    /// <summary>
    /// Pending drops take priority and switch the pet to aiFight. Otherwise, squared distances are
    /// compared: with a FlowDistance of 3, an owner 3.5 units away gives 12.25 &gt; 9, so the pet
    /// moves to a spot near the owner, but only if no command is already queued.
    /// </summary>
    protected virtual void UpdateNormalState(State _curState)
    {
        if (Owner != null)
        {
            if (waitToPickUpList.Count > 0)
            {
                stateMachine.Send((int)EventType.AI_FIGHT_CTRL);
            }
            else
            {
                float dis = (Owner.transform.position - transform.position).sqrMagnitude;
                if (dis > (actorInfo.FlowDistance * actorInfo.FlowDistance) && !commandMng.HasCommand())
                {
                    Command_MoveTo cmd = new Command_MoveTo();
                    cmd.destPos = GetRandomPos();
                    commandMng.PushCommand(cmd);
                }
            }
        }
    }

    /// <summary>
    /// The item currently being fetched. It is cleared on leaving aiFight and by
    /// RemoveDropItemInWaitList.
    /// </summary>
    public DropItem curTargetItem;
    protected virtual void EnterAiFightState(State _from, State _to, Event _event)
    {
        
    }

    protected virtual void ExitAiFightState(State _from, State _to, Event _event)
    {
        curTargetItem = null;
        lastFSMState = EventType.AI_FIGHT_CTRL;
    }

    /// <summary>
    /// With no target, pops one ID per tick and returns to normal when nothing resolves. An item
    /// too far from the owner is skipped: with a PickUpDistance of 5, an item 6 units away gives 36
    /// &gt; 25. The next tick then pops the next ID. With a target set, the state waits until the
    /// command queue is empty.
    /// </summary>
    protected virtual void UpdateAiFightState(State _curState)
    {
        if (Owner == null)
        {
            return;
        }

        if (curTargetItem == null)
        {
            curTargetItem = PopWaitPickUpItem();

            if (curTargetItem == null)
            {
                stateMachine.Send((int)EventType.NORMAL);
                return;
            }

            if ((curTargetItem.transform.position - Owner.transform.position).sqrMagnitude > (actorInfo.PickUpDistance * actorInfo.PickUpDistance))
            {
                curTargetItem = null;
            }

            // The move and the pick-up are queued together, so the pick-up runs after the pet
            // arrives. Any command still pending, such as a follow move, is cancelled first.
            if (curTargetItem != null)
            {
                commandMng.CancelCommands();
                Command_MoveTo cmd = new Command_MoveTo();
                cmd.destPos = curTargetItem.transform.position;
                commandMng.PushCommand(cmd);

                Command_PetPickUp cmd1 = new Command_PetPickUp();
                cmd1.dropItem = curTargetItem;
                commandMng.PushCommand(cmd1);
            }
        }
        else
        {
            // An empty queue means the move and pick-up have run or been cancelled, so control
            // goes back to normal.
            if (!commandMng.HasCommand())
            {
                stateMachine.Send((int)EventType.NORMAL);
            }
        }
    }

    /// <summary>
    /// Drops pending pickups and queued commands, stops the current move and locks movement.
    /// Exiting hold-on unlocks it.
    /// </summary>
    protected virtual void EnterHoldOnState(State _from, State _to, Event _event)
    {
        curFSMState = EventType.HOLD_ON;
        waitToPickUpList.Clear();
        commandMng.CancelCommands();
        StopMovingTo();

        if (moveFSM != null)
        {
            moveFSM.LockMoving();
        }
    }

    protected virtual void ExitHoldOnState(State _from, State _to, Event _event)
    {
        if (moveFSM != null)
        {
            moveFSM.UnLockMoving();
        }
        lastFSMState = EventType.HOLD_ON;
    }

    protected virtual void UpdateHoldOnState(State _curState)
    {
        
    }

    /// <summary>
    /// The stage receives x, z and yaw cast to int, so an x of 10.7 is placed at 10.
    /// </summary>
    public void InitPos()
    {
        Vector3 pos = GetRandomPos();
        GameCenter.curGameStage.PlaceGameObjectFromServer(this, (int)pos.x, (int)pos.z, (int)transform.localEulerAngles.y, 0);
        StopForCheckMsg();
    }

    /// <summary>
    /// Not random: it tries nine fixed offsets around the owner in order and takes the first one
    /// that passes CheckPosition. Each Vector2 holds (x, z), and the implicit conversion to Vector3
    /// leaves z in .y, which is why .y is read back as z below. For example, with the owner at (4,
    /// 0, 7) and the first offset valid, the result is (5, 0, 7).
    /// </summary>
    public Vector3 GetRandomPos()
    {
        List<Vector3> posList = new List<Vector3>();
        Vector3 ownerPos = Owner.transform.position;
        posList.Add(new Vector2(ownerPos.x + 1, ownerPos.z));
        posList.Add(new Vector2(ownerPos.x + 1, ownerPos.z + 1));
        posList.Add(new Vector2(ownerPos.x + 1, ownerPos.z - 1));
        posList.Add(new Vector2(ownerPos.x - 1, ownerPos.z));
        posList.Add(new Vector2(ownerPos.x - 1, ownerPos.z + 1));
        posList.Add(new Vector2(ownerPos.x - 1, ownerPos.z - 1));
        posList.Add(new Vector2(ownerPos.x, ownerPos.z));
        posList.Add(new Vector2(ownerPos.x, ownerPos.z + 1));
        posList.Add(new Vector2(ownerPos.x, ownerPos.z - 1));

        Vector3 ret = Vector3.zero;
        for (int i = 0; i < posList.Count; i++)
        {
            if (GameStageUtility.CheckPosition(ownerPos, posList[i]))
            {
                ret = new Vector3(posList[i].x, ownerPos.y, posList[i].y);
                break;
            }
        }

        // Vector3.zero stands for "nothing found", and the owner's own position is then used.
        if (ret == Vector3.zero)
        {
            ret = ownerPos;
        }
        return ret;
    }

    public void StopForCheckMsg()
    {
        StopMovingTo();
    }

    /// <summary>
    /// Queues only drops owned by this pet's owner whose quality petMng marks for pickup.
    /// </summary>
    protected void OnAddDropItem(DropItemInfo _item)
    {
        if (Owner == null)
        {
            return;
        }

        if (_item.OwnerID == Owner.id && GameCenter.petMng.IsNeedPickUp(_item.Quality))
        {
            waitToPickUpList.Add(_item.ServerInstanceID);
        }
    }

    /// <summary>
    /// Takes the oldest ID. If the stage no longer has that item, the result is null, and
    /// UpdateAiFightState then returns to normal; normal sends the pet back to aiFight on its next
    /// tick while IDs remain.
    /// </summary>
    protected DropItem PopWaitPickUpItem()
    {
        if (waitToPickUpList.Count == 0)
        {
            return null;
        }

        UInt64 id = waitToPickUpList[0];
        //规定，无论是否存在该物件，都要弹出该物件出列表
        waitToPickUpList.RemoveAt(0);
        return GameStageUtility.GetDropItem(GameCenter.curGameStage, id);
    }

    /// <summary>
    /// List.Remove drops only the first matching ID. Clearing curTargetItem does not cancel
    /// commands that are already queued.
    /// </summary>
    public void RemoveDropItemInWaitList(UInt64 _instance)
    {
        if (waitToPickUpList.Contains(_instance))
        {
            waitToPickUpList.Remove(_instance);
        }

        if (curTargetItem != null && curTargetItem.id == _instance)
        {
            curTargetItem = null;
        }
    }
}
