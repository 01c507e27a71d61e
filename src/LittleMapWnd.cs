using UnityEngine;

/// <summary>
/// 小地图：当前场景名与主角坐标
/// </summary>
public class LittleMapWnd : GUIBase
{
	public UILabel sceneName;
	public UILabel posLabel;

	protected override void OnOpen()
	{
		base.OnOpen();
		if (sceneName != null && GameCenter.curGameStage != null)
		{
			SceneRef sceneRef = ConfigMng.Instance.GetSceneRef(GameCenter.curGameStage.SceneID);
			sceneName.text = sceneRef == null ? string.Empty : sceneRef.name;
		}
	}

	void Update()
	{
		if (posLabel != null && GameCenter.curMainPlayer != null)
		{
			Vector3 pos = GameCenter.curMainPlayer.transform.position;
			posLabel.text = (int)pos.x + "," + (int)pos.z;
		}
	}
}
