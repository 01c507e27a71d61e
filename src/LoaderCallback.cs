/*
 * Base for load callbacks; HasError simply returns the protected bResult flag.
 */
using UnityEngine;

/// <summary>
/// 资源加载完成的回调对象：bResult 记录加载是否出错
/// </summary>
public abstract class LoaderCallback
{
	protected bool bResult;

	public bool HasError
	{
		get { return bResult; }
	}

	public abstract void OnLoaded(Object kObj, bool bError);
}
