/*
 * Holds the current stage's registry of interactive objects, keyed first by object type and then
 * by id, and a cache of grid sectors SectorSize units square. GetSector always returns the same
 * instance for a given column and row, so callers can compare sectors by reference.
 * PlaceGameObjectFromServer moves an actor and then has it refresh its sector.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 游戏阶段基类，GameCenter 同时只保留一个阶段（GameCenter.curGameStage）。
/// 阶段登记场景中的可交互对象（按类型与实例 ID），并把场景划成 SectorSize 见方的格子
/// </summary>
public class GameStage : MonoBehaviour
{
	/// <summary>
	/// 场景中的一块区域（九宫格寻址用），c 为列（x 方向），r 为行（z 方向）
	/// </summary>
	public class Sector
	{
		public int c;
		public int r;
	}

	public const float SectorSize = 4f;

	protected SceneType sceneType = SceneType.NONE;
	protected int sceneID;
	protected Dictionary<ObjectType, Dictionary<ulong, InteractiveObject>> objects = new Dictionary<ObjectType, Dictionary<ulong, InteractiveObject>>();
	protected Dictionary<long, Sector> sectors = new Dictionary<long, Sector>();

	public SceneType SceneType
	{
		get { return sceneType; }
	}

	public int SceneID
	{
		get { return sceneID; }
	}

	/// <summary>
	/// 同一格子总是同一个对象，可直接用引用比较
	/// </summary>
	public Sector GetSector(int _c, int _r)
	{
		// The column goes in the high 32 bits and the row, as a uint, in the low 32. Without that
		// cast, a negative row would be sign-extended and wipe out the column bits. For example,
		// c=1 and r=-1 give 0x1FFFFFFFF.
		long key = ((long)_c << 32) | (uint)_r;
		Sector sector;
		if (!sectors.TryGetValue(key, out sector))
		{
			sector = new Sector();
			sector.c = _c;
			sector.r = _r;
			sectors[key] = sector;
		}
		return sector;
	}

	public Sector GetSector(Vector3 _pos)
	{
		// Uses floor, not truncation: x=-0.5 falls in sector -1, while x=9 gives 9/4=2.25 and
		// falls in sector 2.
		return GetSector(Mathf.FloorToInt(_pos.x / SectorSize), Mathf.FloorToInt(_pos.z / SectorSize));
	}

	/// <summary>
	/// 登记对象，同类型同 ID 的旧对象被替换
	/// </summary>
	public void AddObject(InteractiveObject _obj)
	{
		if (_obj == null) return;
		Dictionary<ulong, InteractiveObject> dic;
		if (!objects.TryGetValue(_obj.typeID, out dic))
		{
			dic = new Dictionary<ulong, InteractiveObject>();
			objects[_obj.typeID] = dic;
		}
		dic[_obj.id] = _obj;
	}

	public void RemoveObject(InteractiveObject _obj)
	{
		Dictionary<ulong, InteractiveObject> dic;
		InteractiveObject cur;
		// Removes the entry only when it is this very object, so removing an object that AddObject
		// already replaced leaves the replacement registered.
		if (_obj != null && objects.TryGetValue(_obj.typeID, out dic) && dic.TryGetValue(_obj.id, out cur) && ReferenceEquals(cur, _obj))
		{
			dic.Remove(_obj.id);
		}
	}

	/// <summary>
	/// 找不到或对象已销毁时为 null
	/// </summary>
	public InteractiveObject GetObject(ObjectType _type, ulong _id)
	{
		Dictionary<ulong, InteractiveObject> dic;
		InteractiveObject obj;
		if (objects.TryGetValue(_type, out dic) && dic.TryGetValue(_id, out obj) && obj != null) return obj;
		return null;
	}

	/// <summary>
	/// 某类型的全部对象
	/// </summary>
	public List<InteractiveObject> GetObjects(ObjectType _type)
	{
		// Builds a fresh list on each call, so changing it leaves the registry untouched.
		List<InteractiveObject> list = new List<InteractiveObject>();
		Dictionary<ulong, InteractiveObject> dic;
		if (objects.TryGetValue(_type, out dic))
		{
			foreach (InteractiveObject obj in dic.Values)
			{
				if (obj != null) list.Add(obj);
			}
		}
		return list;
	}

	/// <summary>
	/// 按服务端给出的坐标（整数）与朝向放置角色，立即停下并更新所在格子
	/// </summary>
	public void PlaceGameObjectFromServer(SmartActor _actor, int _x, int _z, int _dir, int _y)
	{
		if (_actor == null) return;
		_actor.StopMovingTo();
		_actor.transform.position = new Vector3(_x, _y, _z);
		_actor.transform.localEulerAngles = new Vector3(0f, _dir, 0f);
		_actor.UpdateSector();
	}
}
