/*
 * Copies a received box entry's id and get time into plain fields.
 */
using st.net.NetBase;

/// <summary>
/// 服务端发来的一个巅峰宝箱：实例ID与获得时间
/// </summary>
public class TFBoxServerData
{
	public uint id;
	public uint getTime;

	public TFBoxServerData(royal_box_list _data)
	{
		id = _data.id;
		getTime = _data.get_time;
	}
}
