/// <summary>
/// 可交互的场景对象：有对象类型与服务端实例 ID，由当前阶段按（类型，ID）登记
/// </summary>
public class InteractiveObject : Actor
{
	public ObjectType typeID;
	/// <summary>
	/// The id property reads and writes this field with no checks or conversion.
	/// </summary>
	protected uint instanceID;

	public uint id
	{
		get { return instanceID; }
		set { instanceID = value; }
	}
}
