/*
 * Add creates a transition of the requested type, wires its source, target and event ID, and
 * returns it so the caller can configure it further. FindTransition checks transitions in the
 * order they were added and returns the first whose Accept passes. An earlier transition therefore
 * wins when two accept the same event.
 */
using System;
using System.Collections.Generic;
using Event = fsm.Event;

/// <summary>
/// 状态机中的一个状态：进入（来源，目标，事件）、离开、每帧动作三个回调，按事件转移到其他状态
/// </summary>
public class State
{
	public string name;
	public StateMachine machine;
	public Action<State, State, Event> onEnter;
	public Action<State, State, Event> onExit;
	public Action<State> onAction;
	protected List<Transition> transitions = new List<Transition>();

	public State(string _name, StateMachine _machine)
	{
		name = _name;
		machine = _machine;
	}

	/// <summary>
	/// 加一条到 _target 的转移，_eventID 为触发它的事件
	/// </summary>
	public T Add<T>(State _target, int _eventID) where T : Transition, new()
	{
		T t = new T();
		t.source = this;
		t.target = _target;
		t.eventID = _eventID;
		transitions.Add(t);
		return t;
	}

	/// <summary>
	/// 第一条接受该事件的转移，没有则为 null
	/// </summary>
	public Transition FindTransition(Event _event)
	{
		for (int i = 0; i < transitions.Count; i++)
		{
			if (transitions[i].Accept(_event)) return transitions[i];
		}
		return null;
	}
}
