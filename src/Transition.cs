using Event = fsm.Event;

/// <summary>
/// 状态转移：从 source 到 target，由 Accept 判断事件是否触发本转移
/// </summary>
public class Transition
{
	public State source;
	public State target;
	public int eventID;

	public virtual bool Accept(Event _event)
	{
		return false;
	}
}
