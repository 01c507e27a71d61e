/*
 * Fills one follower card from an EntourageInfo and its EntourageRef config row. The card has two
 * layouts: a locked one showing soul progress or an activate button, and an active one showing
 * stars, level, deploy buttons and a cooldown timer. SetData first hides the shared widgets
 * through SetAllFalse, then shows the set for the current state and rebinds click handlers that
 * send requests through GameCenter.entourageMng. CreateNew instantiates the card prefab under a
 * parent and returns its EntourageUI, adding the component if the prefab lacks it.
 */
using UnityEngine;
using XLua;

public class EntourageUI : MonoBehaviour {
	public GameObject enableObj;
	public GameObject canGetObj;
	public UILabel nameLab;
	public UILabel levLab;
	public UILabel processLab;
	public UISlider slider;
	public UISlider star;
	public UISpriteEx enRoleIcon;	//随从头像

	public GameObject isUsingIcon;	//已上阵
	public UILabel leftTimesLab;
	public GameObject leftTimesObj;	//剩余灵魂

	public UIButton usingBtn;		//上阵按钮
	public UIButton cancelUseBtn;	//取消上阵
	public GameObject readyObj;		//待机
	public UITimer timer;			//计时器
	/// <summary>
	/// Later of the two cooldown end times from entourageMng, compared with Time.time in whole
	/// seconds; it is only set for active followers.
	/// </summary>
	protected int curCD;
	


	public void SetData(EntourageInfo _data,UIEventListener.VoidDelegate _callback) {
		SetAllFalse ();
		EntourageRef _ref = ConfigMng.Instance.GetEntourageRef(_data.ConfigID);
		if (_ref == null) {
			Debug.Log("-null------------"+_data.ConfigID);
		}
	

		nameLab.text = "[b]"+_ref.petname;

		enRoleIcon.spriteName = _ref.pic;

		if (_data.IsActive == false) {
			usingBtn.gameObject.SetActive(false);
			cancelUseBtn.gameObject.SetActive(false);
			readyObj.SetActive(false);
			timer.gameObject.SetActive(false);
			isUsingIcon.SetActive(false);
			leftTimesObj.SetActive(false);
			star.gameObject.SetActive(false);
			enRoleIcon.IsGray = UISpriteEx.ColorGray.Gray;
			// Below the required soul count the card shows progress, e.g. 3 of 10 souls gives the
			// label 3/10 and a slider value of 0.3; otherwise only the activate object is shown.
			if (_data.CurSoulNum < _ref.needSoulNum) {
				slider.gameObject.SetActive(true);
				processLab.gameObject.SetActive(true);
				processLab.text = "[b]"+_data.CurSoulNum + "/" + _ref.needSoulNum;
				slider.value = _data.CurSoulNum / (float)_ref.needSoulNum;
			}
			else {
				canGetObj.SetActive(true);
			}
		} else {
			star.gameObject.SetActive(true);
			// The star bar is CurStarNum divided by 6, so 3 stars fills it to 0.5.
			star.value = ((float)_data.CurStarNum) / 6;
			enRoleIcon.IsGray = UISpriteEx.ColorGray.normal;
			enableObj.SetActive(true);
			levLab.gameObject.SetActive(true);
			levLab.text = "[b]" +  _data.CurLevel;
			leftTimesObj.SetActive(true);
			if (GameCenter.entourageMng.EntourageCD>GameCenter.entourageMng.FightCD) {
				curCD = GameCenter.entourageMng.EntourageCD;
			}
			else {
				curCD = GameCenter.entourageMng.FightCD;
			}
			// Deploy and cancel buttons appear only once the cooldown has passed; while it runs,
			// the timer is shown instead.
			usingBtn.gameObject.SetActive(!_data.IsUsing&&curCD<=(int)Time.time);
			cancelUseBtn.gameObject.SetActive(_data.IsUsing&&curCD<=(int)Time.time);
			timer.gameObject.SetActive(curCD>(int)Time.time);
			if (curCD>(int)Time.time) {
				// StartTimer gets an end point on the realtimeSinceStartup clock: the seconds left
				// on Time.time are added to the current real time, e.g. curCD 120, Time.time 100
				// and real time 150 give 170.
				timer.StartTimer(curCD-(int)Time.time+(int)Time.realtimeSinceStartup);
				usingBtn.isEnabled = false;
				cancelUseBtn.isEnabled = false;
				// When the timer ends, both buttons are re-enabled and only the one matching
				// IsUsing is shown, using the _data captured by this call.
				timer.onTimeOut = delegate(GameObject x) {
					usingBtn.isEnabled = true;
					cancelUseBtn.isEnabled = true;
					timer.gameObject.SetActive(false);
					usingBtn.gameObject.SetActive(!_data.IsUsing);
					cancelUseBtn.gameObject.SetActive(_data.IsUsing);
				};
			}
			isUsingIcon.SetActive (_data.IsUsing);
			leftTimesLab.text = "[b]" + _data.LeftTime;
		}

		//激活英雄
		UIEventListener.Get (canGetObj).onClick=delegate(GameObject x) {
			GameCenter.entourageMng.C2S_Entourage(_data.ConfigID, EntourageActionType.ASKACTIVE);
			GameCenter.entourageMng.C2S_Entourage(_data.ConfigID, EntourageActionType.ASKSINGLEENTOURAGE);
		};
		//上阵
		UIEventListener.Get (usingBtn.gameObject).onClick=delegate(GameObject y) {
			GameCenter.entourageMng.C2S_Entourage(_data.ConfigID, EntourageActionType.ASKTOFIGHT);
		};

		//取消上阵
		UIEventListener.Get (cancelUseBtn.gameObject).onClick=delegate(GameObject z) {
			GameCenter.entourageMng.C2S_EntourageAllList(EntourageActionType.CANCELFIGHT);
		};

		// Removing before adding keeps one copy of _callback when SetData runs again on the same
		// card, and the config row is passed as the listener's parameter.
		UIEventListener.Get (enableObj).onClick -= _callback;
		UIEventListener.Get (enableObj).onClick += _callback;
		UIEventListener.Get (enableObj).parameter = _ref;


	}


	/// <summary>
	/// Resets only the widgets that either state may leave on; the others are set explicitly in
	/// each branch of SetData.
	/// </summary>
	private void SetAllFalse() {
		enableObj.SetActive (false);
		slider.gameObject.SetActive (false);
		processLab.gameObject.SetActive (false);
		canGetObj.SetActive(false);
		levLab.gameObject.SetActive(false);

	}
	public static EntourageUI CreateNew (Transform _parent)
	{
		GameObject go = null;
		// The position and scale resets after parenting place the card at the parent's origin at
		// unit size.
		Object res = exResources.GetResource (ResourceType.GUI, "Soldier/Single_card");
		go = Instantiate (res) as GameObject;
		go.transform.parent = _parent;
		go.SetActive (true);
		res = null;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		EntourageUI ui = go.GetComponent<EntourageUI> ();
		if (ui == null)
		{
			ui = go.AddComponent<EntourageUI> (); 
		}
		return ui;
	}
}
