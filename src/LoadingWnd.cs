/// <summary>
/// 切换场景时的加载界面（GUIType.LOADING）。它存在期间，副本匹配成功等弹窗推迟到加载结束后再打开
/// </summary>
public class LoadingWnd : GUIBase
{
}
