/// <summary>
/// 角色指令：CommandMng 依次执行，Begin 开始一次，Tick 返回 true 表示完成
/// </summary>
public class ActorCommand
{
	public bool started;

	public virtual void Begin(SmartActor _actor)
	{
	}

	public virtual bool Tick(SmartActor _actor)
	{
		return true;
	}

	public virtual void Cancel(SmartActor _actor)
	{
	}
}
