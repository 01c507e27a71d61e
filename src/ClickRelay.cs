using UnityEngine;

/// <summary>
/// 检视器里绑定的带 GameObject 参数的按钮方法（如 ClickWear(GameObject)）：点击时以按钮对象为参数调用目标组件上的该方法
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
	}
}
