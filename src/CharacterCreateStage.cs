/*
 * Opens the create-character UI on Start. Setting CurSelectRole rebuilds the preview model under
 * this stage.
 */
using UnityEngine;

/// <summary>
/// 创建角色阶段：打开创角界面，记录当前选中的职业并显示其预览模型（换职业时旧模型淡出、新模型淡入）
/// </summary>
public class CharacterCreateStage : GameStage
{
	PlayerBaseInfo curSelectRole;
	CreatePlayerRendererCtrl preview;

	public PlayerBaseInfo CurSelectRole
	{
		get { return curSelectRole; }
		set
		{
			curSelectRole = value;
			if (preview != null)
			{
				// The old preview fades out and is destroyed half a second later, so the old and
				// new models overlap briefly.
				preview.DisApear();
				Destroy(preview.gameObject, 0.5f);
			}
			preview = new GameObject("CreatePreview_" + value.Prof).AddComponent<CreatePlayerRendererCtrl>();
			preview.transform.parent = transform;
			preview.Init(value, null);
		}
	}

	void Start()
	{
		GameCenter.uIMng.SwitchToUI();
		GameCenter.uIMng.SwitchToUI(GUIType.CREATECHAR);
	}
}
