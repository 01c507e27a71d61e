/*
 * Runs an actor's commands in order. Tick begins the front command once, ticks it, and removes it
 * when it finishes, carrying on to the next one in the same call.
 */
using System.Collections.Generic;

/// <summary>
/// 角色指令队列：Tick 执行队首指令，完成后出队接着执行下一条
/// </summary>
public class CommandMng
{
	protected SmartActor owner;
	protected List<ActorCommand> commands = new List<ActorCommand>();

	public CommandMng(SmartActor _owner)
	{
		owner = _owner;
	}

	public void PushCommand(ActorCommand _cmd)
	{
		if (_cmd != null) commands.Add(_cmd);
	}

	public bool HasCommand()
	{
		return commands.Count > 0;
	}

	/// <summary>
	/// 清空队列，已开始的队首指令先取消
	/// </summary>
	public void CancelCommands()
	{
		// Only a started front command is cancelled; queued commands never began, so they are just
		// dropped.
		if (commands.Count > 0 && commands[0].started) commands[0].Cancel(owner);
		commands.Clear();
	}

	public void Tick()
	{
		while (commands.Count > 0)
		{
			ActorCommand cmd = commands[0];
			if (!cmd.started)
			{
				cmd.started = true;
				cmd.Begin(owner);
			}
			// A command that is not finished ends this Tick, and the commands behind it wait.
			if (!cmd.Tick(owner)) return;
			commands.Remove(cmd);
		}
	}
}
