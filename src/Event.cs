namespace fsm
{
	/// <summary>
	/// 状态机事件：按 id 匹配状态上的转移
	/// </summary>
	public class Event
	{
		public int id;

		public Event(int _id)
		{
			id = _id;
		}
	}
}
