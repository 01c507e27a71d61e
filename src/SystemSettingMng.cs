/// <summary>
/// 系统设置：画质、节能模式，以及竞技场界面记录的首次打开与停留时间
/// </summary>
public class SystemSettingMng
{
	/// <summary>
	/// Has no named members, so a RendererQuality variable holds only cast integers, 0 by default.
	/// </summary>
	public enum RendererQuality
	{
	}

	/// <summary>界面是否第一次打开（竞技场管理器建立时重置）</summary>
	public bool FirstOpen = true;
	/// <summary>在当前界面停留的时间</summary>
	public float HereCurTime;
	/// <summary>是否处于节能模式</summary>
	public bool IsPowerSaving;
}
