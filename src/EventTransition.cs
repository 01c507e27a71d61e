using Event = fsm.Event;

/// <summary>
/// 事件 ID 与转移的 eventID 相同时触发
/// </summary>
public class EventTransition : Transition
{
	public override bool Accept(Event _event)
	{
		return _event != null && _event.id == eventID;
	}
}
