/*
 * Fills a scene tip window when it opens. It looks up the current scene's config from the main
 * player's scene ID, then shows the scene name and a bold type line taken from the parameter entry
 * chosen by the scene's sort. CloseThis releases the window through the UI manager.
 */
using UnityEngine;

public class SceneTipWnd : GUIBase
{
    public UILabel senceName;
    public UILabel senceType;

    void Awake()
    {

    }

    protected override void OnOpen()
    {
        base.OnOpen();

        SceneRef sceneRef = ConfigMng.Instance.GetSceneRef(GameCenter.mainPlayerMng.MainPlayerInfo.SceneID);
        // With no config for the scene, it only logs, and both labels keep whatever text they
        // already had.
        if (sceneRef == null)
        {
            Debug.Log("当前场景配置不对！");
            return;
        }

        // The bold tag is added before the switch, so for an unlisted sort the type label gets
        // only the tag and shows no visible text.
        string str = "[b]";
        switch (sceneRef.sort)
        {
            case SceneType.CITY:
                str += ConfigMng.Instance.GetParaRef(700).des;
                break;
            case SceneType.PEACEFIELD:
                str += ConfigMng.Instance.GetParaRef(701).des;
                break;
            case SceneType.CAMPFIELD:
                str += ConfigMng.Instance.GetParaRef(702).des;
                break;
            case SceneType.SCUFFLEFIELD:
                str += ConfigMng.Instance.GetParaRef(703).des;
                break;
            case SceneType.DUNGEONS:
                str += ConfigMng.Instance.GetParaRef(704).des;
                break;
            case SceneType.ARENA:
                str += ConfigMng.Instance.GetParaRef(705).des;
                break;
            case SceneType.BATTLEFIELD:
                str += ConfigMng.Instance.GetParaRef(706).des;
                break;
            default:
                break;
        }

        // Either label may be unassigned; a missing one is skipped rather than failing.
        if (senceName != null)
        {
            senceName.text = "[b]" + sceneRef.name;
        }

        if (senceType != null)
        {
            senceType.text = str;
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    public void CloseThis()
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.SCENETIP);
    }


}
