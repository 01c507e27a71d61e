/*
 * Walks the actor to destPos. The command finishes once the actor is no longer moving, and
 * cancelling stops the walk.
 */
using UnityEngine;

/// <summary>
/// 走到 destPos，到达即完成
/// </summary>
public class Command_MoveTo : ActorCommand
{
	public Vector3 destPos;

	public override void Begin(SmartActor _actor)
	{
		_actor.MoveTo(destPos);
	}

	public override bool Tick(SmartActor _actor)
	{
		return !_actor.IsMoving;
	}

	public override void Cancel(SmartActor _actor)
	{
		_actor.StopMovingTo();
	}
}
