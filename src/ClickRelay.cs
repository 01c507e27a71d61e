using UnityEngine;

/// <summary>
/// 检视器里绑定的按钮方法（如 ClickWear(GameObject)、Dart()）：点击时调用目标组件上的该方法，带 GameObject 参数的以按钮对象为参数
/// </summary>
public class ClickRelay : MonoBehaviour
{
	public MonoBehaviour target;
	public string method;

	public void Relay()
	{
		if (target == null || string.IsNullOrEmpty(method)) return;
		System.Reflection.MethodInfo m = target.GetType().GetMethod(method, new System.Type[] { typeof(GameObject) });
		if (m != null) m.Invoke(target, new object[] { gameObject });
		else if ((m = target.GetType().GetMethod(method, System.Type.EmptyTypes)) != null) m.Invoke(target, null);
	}
}
