/*
 * Minimap window showing the current scene name, the main player's x,z position each frame, and a
 * marker for each NPC, mob and other player in the stage. Markers live in a dictionary keyed by
 * actor. They are reconciled on open and then once per second: markers of destroyed actors are
 * removed and new actors get one. The scene name is refreshed through the SceneStateChange
 * subscription made in HandEvent.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 小地图：当前场景名与主角坐标（点击打开大地图），场景里的 NPC、怪物与其他玩家各一个标记（随其所在格子移动，离开场景的去掉）
/// </summary>
public class LittleMapWnd : GUIBase
{
	public UILabel sceneName;
	public UILabel posLabel;
	public GameObject pointRoot;
	public GameObject largeMapBtn;

	protected Dictionary<SmartActor, SmartActorMapPoint> points = new Dictionary<SmartActor, SmartActorMapPoint>();
	protected float nextPointCheck;

	void Awake()
	{
		UIEventListener.Get(largeMapBtn).onClick = delegate { GameCenter.uIMng.SwitchToUI(GUIType.LARGEMAP); };
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		ShowSceneName(true);
		RefreshPoints();
	}

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		if (_bind) GameCenter.sceneMng.SceneStateChange += ShowSceneName;
		else GameCenter.sceneMng.SceneStateChange -= ShowSceneName;
	}

	/// <summary>打开时与换场景后显示当前场景名</summary>
	void ShowSceneName(bool _enter)
	{
		if (sceneName != null && GameCenter.curGameStage != null)
		{
			SceneRef sceneRef = ConfigMng.Instance.GetSceneRef(GameCenter.curGameStage.SceneID);
			sceneName.text = sceneRef == null ? string.Empty : sceneRef.name;
		}
	}

	void Update()
	{
		if (posLabel != null && GameCenter.curMainPlayer != null)
		{
			Vector3 pos = GameCenter.curMainPlayer.transform.position;
			// Coordinates are truncated toward zero, so 12.9,-3.7 shows as 12,-3.
			posLabel.text = (int)pos.x + "," + (int)pos.z;
		}
		if (Time.time >= nextPointCheck)
		{
			// Throttles the rescan to once per second of game time.
			nextPointCheck = Time.time + 1f;
			RefreshPoints();
		}
	}

	protected void RefreshPoints()
	{
		if (pointRoot == null || GameCenter.curGameStage == null) return;
		// Keys are copied first because entries are removed inside the loop. A destroyed actor
		// compares equal to null under Unity's rules.
		foreach (SmartActor actor in new List<SmartActor>(points.Keys))
		{
			if (actor != null) continue;
			if (points[actor] != null) Destroy(points[actor].gameObject);
			points.Remove(actor);
		}
		foreach (ObjectType type in new ObjectType[] { ObjectType.NPC, ObjectType.MOB, ObjectType.Player })
		{
			foreach (InteractiveObject obj in GameCenter.curGameStage.GetObjects(type))
			{
				SmartActor actor = obj as SmartActor;
				// The main player and actors that already have a marker are skipped.
				if (actor == null || actor == GameCenter.curMainPlayer || points.ContainsKey(actor)) continue;
				GameObject go = new GameObject("point" + actor.id);
				go.transform.parent = pointRoot.transform;
				go.AddComponent<UISprite>();
				SmartActorMapPoint point = go.AddComponent<SmartActorMapPoint>();
				point.SetTarget(actor);
				// 标记的比例与 SmartActorMapPoint 的默认比例相同（每 5 格一个单位），之后随格子变化移动
				if (actor.CurSector != null) go.transform.localPosition = new Vector3(actor.CurSector.c / 5f, actor.CurSector.r / 5f, 0f);
				points[actor] = point;
			}
		}
	}
}
