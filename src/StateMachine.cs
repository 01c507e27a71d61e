/*
 * Start must run before Send or Update do anything, since both need a current state. Start calls
 * onEnter with a null source and event. Send calls the old state's onExit before switching
 * curState and the new state's onEnter after, so onExit still sees the old CurState. A transition
 * back to the same state runs both callbacks.
 */
using Event = fsm.Event;

/// <summary>
/// 有限状态机：Start 进入 initState，Update 执行当前状态的动作，Send 按事件转移
/// </summary>
public class StateMachine
{
	public State initState;
	protected State curState;

	public State CurState
	{
		get { return curState; }
	}

	public void Start()
	{
		if (initState == null) return;
		curState = initState;
		if (curState.onEnter != null) curState.onEnter(null, curState, null);
	}

	public void Update()
	{
		if (curState != null && curState.onAction != null) curState.onAction(curState);
	}

	/// <summary>
	/// 当前状态没有接受该事件的转移时返回 false；否则先离开当前状态再进入目标状态
	/// </summary>
	public bool Send(int _eventID)
	{
		if (curState == null) return false;
		Event e = new Event(_eventID);
		Transition t = curState.FindTransition(e);
		if (t == null) return false;
		State from = curState;
		if (from.onExit != null) from.onExit(from, t.target, e);
		curState = t.target;
		if (curState.onEnter != null) curState.onEnter(from, curState, e);
		return true;
	}
}
