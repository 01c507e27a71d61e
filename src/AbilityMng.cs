/*
 * Forwards a main-player hit to the handlers attached to OnMainPlayerBeHit; with none attached,
 * MainPlayerBeHit does nothing.
 */
using System;

/// <summary>
/// 技能与受击：主角受到伤害时通知（参数为攻击者，可能为 null）
/// </summary>
public class AbilityMng
{
	public Action<SmartActor> OnMainPlayerBeHit;

	public void MainPlayerBeHit(SmartActor _from)
	{
		if (OnMainPlayerBeHit != null) OnMainPlayerBeHit(_from);
	}
}
