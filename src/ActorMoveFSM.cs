/*
 * Moves the transform in a straight line toward a destination on each Update, at speed units per
 * second, keeping the current height. MoveTo sets the destination and turns to face it, raising
 * the start event only when not already moving. Arrival or StopMoving raises the stop event once.
 * Locking stops the movement, and while locked Update does nothing.
 */
using System;
using UnityEngine;

/// <summary>
/// 移动：每帧把 transform 按速度直线移向目的地（只在水平面上，y 不变），锁定时原地不动
/// </summary>
public class ActorMoveFSM : MonoBehaviour
{
	public float speed = 5f;
	/// <summary>移动开始（true）与停止（false）</summary>
	public Action<bool> OnMoveStateChange;
	/// <summary>位置改变</summary>
	public Action<Vector3> OnPositionChange;
	protected Vector3 destPos;
	protected bool isMoving;
	protected bool isLocked;

	public bool IsMoving
	{
		get { return isMoving; }
	}

	public bool IsLocked
	{
		get { return isLocked; }
	}

	public Vector3 DestPos
	{
		get { return destPos; }
	}

	public void MoveTo(Vector3 _pos)
	{
		destPos = new Vector3(_pos.x, transform.position.y, _pos.z);
		FaceToPoint(destPos);
		// MoveTo during a move only retargets, with no second start event.
		if (!isMoving)
		{
			isMoving = true;
			if (OnMoveStateChange != null) OnMoveStateChange(true);
		}
	}

	public void StopMoving()
	{
		if (!isMoving) return;
		isMoving = false;
		if (OnMoveStateChange != null) OnMoveStateChange(false);
	}

	public void LockMoving()
	{
		isLocked = true;
		// Unlocking alone does not resume a move that the lock stopped, but a MoveTo made while
		// locked goes ahead after unlocking.
		StopMoving();
	}

	public void UnLockMoving()
	{
		isLocked = false;
	}

	/// <summary>
	/// 朝向：绕 y 轴的角度
	/// </summary>
	public void FaceTo(float _angle)
	{
		transform.localEulerAngles = new Vector3(0f, _angle, 0f);
	}

	public void FaceToPoint(Vector3 _pos)
	{
		Vector3 dir = _pos - transform.position;
		// A target at the same horizontal spot leaves the facing unchanged.
		if (dir.x == 0f && dir.z == 0f) return;
		// Atan2(x, z) measures yaw from +z toward +x; for example, a target along +x gives 90
		// degrees and one along -z gives 180.
		FaceTo((float)(Math.Atan2(dir.x, dir.z) * 180.0 / Math.PI));
	}

	/// <summary>
	/// 立即放到某点，不算移动
	/// </summary>
	public void SetPosition(Vector3 _pos)
	{
		transform.position = _pos;
		if (OnPositionChange != null) OnPositionChange(_pos);
	}

	void Update()
	{
		if (!isMoving || isLocked) return;
		// The step is scaled by the frame time, so the ground covered per second does not depend
		// on the frame rate.
		Vector3 next = Vector3.MoveTowards(transform.position, destPos, speed * Time.deltaTime);
		transform.position = next;
		if (OnPositionChange != null) OnPositionChange(next);
		// MoveTowards lands exactly on the destination once it is within one step, so this
		// equality test ends the move.
		if (next == destPos) StopMoving();
	}
}
