/*
 * Calls a named member on a target by reflection. It tries a method taking a GameObject, then one
 * with no parameters, then shows the object held in a field of that name.
 */
using UnityEngine;

/// <summary>
/// 检视器里绑定的按钮方法（如 ClickWear(GameObject)、Dart()）：点击时调用目标组件上的该方法，带 GameObject 参数的以按钮对象为参数；
/// 名为目标组件的字段时显示该字段的对象（预制体里按钮打开的面板）
/// </summary>
public class ClickRelay : MonoBehaviour
{
	public MonoBehaviour target;
	public string method;

	public void Relay()
	{
		if (target == null || string.IsNullOrEmpty(method)) return;
		// No binding flags are passed, so only public methods and public fields are found.
		System.Reflection.MethodInfo m = target.GetType().GetMethod(method, new System.Type[] { typeof(GameObject) });
		if (m != null) m.Invoke(target, new object[] { gameObject });
		else if ((m = target.GetType().GetMethod(method, System.Type.EmptyTypes)) != null) m.Invoke(target, null);
		else
		{
			System.Reflection.FieldInfo f = target.GetType().GetField(method);
			object shown = f != null ? f.GetValue(target) : null;
			if (shown is Component) shown = ((Component)shown).gameObject;
			if (shown is GameObject) ((GameObject)shown).SetActive(true);
		}
	}
}
