/*
 * Two value kinds the server pushes, numbered from 1.
 */
namespace st.net.NetBase
{
	/// <summary>
	/// 数值推送（property.sort）的种类：基础数值（ActorBaseTag）或属性数值（ActorPropertyTag）
	/// </summary>
	public enum PROPERTY_SORT
	{
		TYPE_BASE = 1,
		TYPE_PROP = 2,
	}
}
