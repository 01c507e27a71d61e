/*
 * Creates a main camera and a disabled preview camera, then places the main camera at a focus
 * target plus an offset. FocusOn stores the target, offset and time and moves the camera at once;
 * UpdateCamera repeats that placement and does nothing while there is no target or camera. The
 * gray flag and the UI lock flag are only stored here, for other code to read.
 */
using UnityEngine;

/// <summary>
/// 相机管理：主相机跟随主角（可临时对准某个角色），预览相机供模型预览，
/// 另记录主相机是否变灰（死亡时）与界面相机是否锁定（倒计时时不响应操作）
/// </summary>
public class CameraMng
{
	/// <summary>主相机相对目标的默认高度与后退距离</summary>
	public const float DefaultHeight = 10f;
	public const float DefaultDistance = 10f;

	public Camera mainCamera;
	public Camera previewCamera;
	protected SmartActor focusTarget;
	protected Vector3 focusOffset = new Vector3(0f, DefaultHeight, -DefaultDistance);
	protected float focusTime;
	protected bool isGray;
	protected bool isUICameraLocked;

	public CameraMng()
	{
		GameObject main = new GameObject("MainCamera");
		// The MainCamera tag is what Unity's Camera.main looks up.
		main.tag = "MainCamera";
		mainCamera = main.AddComponent<Camera>();
		GameObject preview = new GameObject("PreviewCamera");
		previewCamera = preview.AddComponent<Camera>();
		// The preview camera starts disabled, so it renders nothing until something enables it.
		previewCamera.enabled = false;
	}

	public SmartActor FocusTarget { get { return focusTarget; } }
	public bool IsGray { get { return isGray; } }
	public bool IsUICameraLocked { get { return isUICameraLocked; } }

	public void MainCameraSetGray(bool _gray)
	{
		isGray = _gray;
	}

	/// <summary>
	/// 锁定时界面不响应点击
	/// </summary>
	public void LockUICamera(bool _lock)
	{
		isUICameraLocked = _lock;
	}

	/// <summary>
	/// 以默认距离对准目标
	/// </summary>
	public void FocusOn(SmartActor _target, float _time)
	{
		FocusOn(_target, 0f, 0f, 0f, _time);
	}

	/// <summary>
	/// 对准目标：在默认位置上横向偏 _x、抬高 _y、再后退 _distance，_time 为镜头过渡时间
	/// </summary>
	public void FocusOn(SmartActor _target, float _x, float _y, float _distance, float _time)
	{
		focusTarget = _target;
		// The arguments add to the defaults: _x 2, _y 3 and _distance 5 give an offset of (2, 13,
		// -15); all zeros give (0, 10, -10).
		focusOffset = new Vector3(_x, DefaultHeight + _y, -(DefaultDistance + _distance));
		focusTime = _time;
		UpdateCamera();
	}

	/// <summary>
	/// 把主相机放到目标位置加偏移处
	/// </summary>
	public void UpdateCamera()
	{
		if (mainCamera == null || focusTarget == null) return;
		mainCamera.transform.position = focusTarget.transform.position + focusOffset;
	}
}
