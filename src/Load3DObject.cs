/*
 * Previews a model into the UITexture on the same object through GameCenter.previewManager. Only
 * the Entourage type loads anything, and CleanModel just drops the texture.
 */
using UnityEngine;

/// <summary>
/// 挂在 UITexture 上，把预制体里设定的模型预览到这张贴图上
/// </summary>
public class Load3DObject : MonoBehaviour
{
	/// <summary>要预览的模型配置ID（随从为随从表ID）</summary>
	public int configID;

	public void LoadModel(NGUI3DType _type)
	{
		UITexture texture = GetComponent<UITexture>();
		if (texture == null || GameCenter.previewManager == null) return;
		switch (_type)
		{
			case NGUI3DType.Entourage:
				GameCenter.previewManager.TryPreviewSingelEntourage(configID, texture);
				break;
		}
	}

	public void CleanModel()
	{
		UITexture texture = GetComponent<UITexture>();
		if (texture != null) texture.mainTexture = null;
	}
}
