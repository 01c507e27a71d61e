/*
 * Describes one treasure-search point: the constructor looks up its point config by id, stores the
 * progress, refresh count and success flag, then assigns PlayerProf, which fills the reward
 * preview list. The other properties read the point config and numbered config parameters: 855–858
 * give the reward multiplier, 859–862 the refresh success rate and 863–866 the refresh fee. These
 * are indexed by the refresh count, adjusted by whether the last refresh succeeded.
 */
using System.Collections.Generic;
using UnityEngine;

public class SearchTreasureInfo
{
	public int id;

	public bool isEnd;

	public int curNum;

	public int curRefreshTimes;

	protected int rewardMutiple;

	protected int refreshSuccessRate;

	protected int refreshMultipleSuceesssFlag;

	/// <summary>
	/// Used only for the remaining-attempts text; IsStopMultipleRefresh and the case 5 of
	/// NextRewardMutiple hard-code the same limit of 4.
	/// </summary>
	protected int maxRefreshTimes = 4;

	protected List<EquipmentInfo> rewardList = new List<EquipmentInfo>();

	protected ArcheologyPointRef pointRefData;

	protected int enemyGroup;

	/// <summary>
	/// Static, so shared by every instance; isEnd compares against it, while CurAdventureNum clamps
	/// to a literal 10.
	/// </summary>
	public static int maxNum = 10;

	/// <summary>
	/// These config-backed properties fall back to 0, an empty list or Vector3.zero when the
	/// constructor's id lookup returned null.
	/// </summary>
	protected int RewardBoxID
	{
		get
		{
			return (this.pointRefData != null) ? this.pointRefData.rewardBoxId : 0;
		}
	}

	protected List<int> EnemyGroupList
	{
		get
		{
			return (this.pointRefData != null) ? this.pointRefData.enemyGroupList : new List<int>();
		}
	}

	public int SceneID
	{
		get
		{
			return (this.pointRefData != null) ? this.pointRefData.sceneId : 0;
		}
	}

	public Vector3 MapPoint
	{
		get
		{
			return (this.pointRefData != null) ? this.pointRefData.coordinate : Vector3.zero;
		}
	}

	public string CurAdventureNum
	{
		get
		{
			// Shows the next attempt number: curNum 3 gives 4 in the first colour over 10; curNum
			// 9 or more gives 10, and the whole string uses the second colour.
			int num = Mathf.Clamp(this.curNum + 1, 1, 10);
			if (num < SearchTreasureInfo.maxNum)
			{
				return string.Concat(new object[]
				{
					"[ff3334]",
					num,
					"[-]/[33ff34]",
					SearchTreasureInfo.maxNum,
					"[-]"
				});
			}
			return string.Concat(new object[]
			{
				"[33ff34]",
				num,
				"/",
				SearchTreasureInfo.maxNum,
				"[-]"
			});
		}
	}

	public string MapPointDes
	{
		get
		{
			string text = string.Empty;
			SceneRef sceneRef = null;
			string str = string.Empty;
			if (this.SceneID > 0)
			{
				sceneRef = ConfigMng.Instance.GetSceneRef(this.SceneID);
			}
			if (sceneRef != null)
			{
				str = sceneRef.name;
			}
			// Only x and z are shown; the scene name is left empty when SceneID is 0 or the scene
			// lookup fails.
			text = "(" + this.MapPoint.x.ToString() + "," + this.MapPoint.z.ToString() + ")";
			return str + text;
		}
	}

	public List<EquipmentInfo> RewardList
	{
		get
		{
			return this.rewardList;
		}
	}

	public string EnemyName
	{
		get
		{
			string text = string.Empty;
			// Skips non-positive ids and ids with no config entry; every name, including the last,
			// is followed by CRLF.
			for (int i = 0; i < this.EnemyGroupList.Count; i++)
			{
				if (this.EnemyGroupList[i] > 0)
				{
					ArcheologyEnemyRef archeologyEnemyRefTable = ConfigMng.Instance.GetArcheologyEnemyRefTable(this.EnemyGroupList[i]);
					if (archeologyEnemyRefTable != null)
					{
						text = text + archeologyEnemyRefTable.enemyName + "\r\n";
					}
				}
			}
			return text;
		}
	}

	public int RewardMutiple
	{
		get
		{
			int result = 0;
			ParaConfigRef paraRef = ConfigMng.Instance.GetParaRef(855);
			// A count of 0 or less maps to 0 and so to a result of 0. Otherwise the count is
			// adjusted by CurRefreshTimes: curRefreshTimes 2 with success reads param 856, and
			// without success reads 855. Any index outside 1–4 yields 0.
			int num = (this.curRefreshTimes <= 0) ? 0 : this.CurRefreshTimes;
			switch (num)
			{
			case 1:
				paraRef = ConfigMng.Instance.GetParaRef(855);
				result = ((paraRef == null) ? 0 : ((int)paraRef.val));
				break;
			case 2:
				paraRef = ConfigMng.Instance.GetParaRef(856);
				result = ((paraRef == null) ? 0 : ((int)paraRef.val));
				break;
			case 3:
				paraRef = ConfigMng.Instance.GetParaRef(857);
				result = ((paraRef == null) ? 0 : ((int)paraRef.val));
				break;
			case 4:
				paraRef = ConfigMng.Instance.GetParaRef(858);
				result = ((paraRef == null) ? 0 : ((int)paraRef.val));
				break;
			}
			return result;
		}
	}

	public int NextRewardMutiple
	{
		get
		{
			int result = 0;
			ParaConfigRef paraRef = ConfigMng.Instance.GetParaRef(855);
			int num = (this.curRefreshTimes <= 0) ? 0 : this.CurRefreshTimes;
			// Looks one step ahead of RewardMutiple. After four successful refreshes the index is
			// 5, which returns a literal 4 instead of a config value.
			switch (num + 1)
			{
			case 1:
				paraRef = ConfigMng.Instance.GetParaRef(855);
				result = ((paraRef == null) ? 0 : ((int)paraRef.val));
				break;
			case 2:
				paraRef = ConfigMng.Instance.GetParaRef(856);
				result = ((paraRef == null) ? 0 : ((int)paraRef.val));
				break;
			case 3:
				paraRef = ConfigMng.Instance.GetParaRef(857);
				result = ((paraRef == null) ? 0 : ((int)paraRef.val));
				break;
			case 4:
				paraRef = ConfigMng.Instance.GetParaRef(858);
				result = ((paraRef == null) ? 0 : ((int)paraRef.val));
				break;
			case 5:
				result = 4;
				break;
			}
			return result;
		}
	}

	protected int CurRefreshTimes
	{
		get
		{
			// When the last refresh failed, that attempt is not counted toward the multiplier
			// tier.
			return (!this.RefreshMultipleSuceesss) ? (this.curRefreshTimes - 1) : this.curRefreshTimes;
		}
	}

	public string CurRefreshTimesText
	{
		get
		{
			// Remaining attempts, e.g. curRefreshTimes 1 gives "3/4".
			return this.maxRefreshTimes - this.curRefreshTimes + "/" + this.maxRefreshTimes;
		}
	}

	public string RefreshSuccessRate
	{
		get
		{
			float num = 0f;
			ParaConfigRef paraRef = ConfigMng.Instance.GetParaRef(859);
			// Rate for the next attempt, so curRefreshTimes 0 uses the param 859 fetched above.
			// From the fourth refresh on, no case matches and the result is "0%".
			int num2 = this.curRefreshTimes + 1;
			switch (num2)
			{
			case 1:
				num = ((paraRef == null) ? 0f : paraRef.val);
				break;
			case 2:
				paraRef = ConfigMng.Instance.GetParaRef(860);
				num = ((paraRef == null) ? 0f : paraRef.val);
				break;
			case 3:
				paraRef = ConfigMng.Instance.GetParaRef(861);
				num = ((paraRef == null) ? 0f : paraRef.val);
				break;
			case 4:
				paraRef = ConfigMng.Instance.GetParaRef(862);
				num = ((paraRef == null) ? 0f : paraRef.val);
				break;
			}
			return num.ToString() + "%";
		}
	}

	public bool RefreshMultipleSuceesss
	{
		get
		{
			return this.refreshMultipleSuceesssFlag == 1;
		}
	}

	public bool IsStopMultipleRefresh
	{
		get
		{
			// True once at least one refresh happened and either the last one failed or the fourth
			// one succeeded.
			return this.curRefreshTimes != 0 && (!this.RefreshMultipleSuceesss || (this.curRefreshTimes == 4 && this.RefreshMultipleSuceesss));
		}
	}

	public int RefreshMultipleFee
	{
		get
		{
			int result = 0;
			ParaConfigRef paraRef = ConfigMng.Instance.GetParaRef(863);
			// Fee for the next attempt from params 863–866; it is 0 once four refreshes are used.
			int num = this.curRefreshTimes + 1;
			switch (num)
			{
			case 1:
				paraRef = ConfigMng.Instance.GetParaRef(863);
				result = ((paraRef == null) ? 0 : ((int)paraRef.val));
				break;
			case 2:
				paraRef = ConfigMng.Instance.GetParaRef(864);
				result = ((paraRef == null) ? 0 : ((int)paraRef.val));
				break;
			case 3:
				paraRef = ConfigMng.Instance.GetParaRef(865);
				result = ((paraRef == null) ? 0 : ((int)paraRef.val));
				break;
			case 4:
				paraRef = ConfigMng.Instance.GetParaRef(866);
				result = ((paraRef == null) ? 0 : ((int)paraRef.val));
				break;
			}
			return result;
		}
	}

	public bool IsAlreadyClickMultipleBtn
	{
		get
		{
			return this.curRefreshTimes > 0;
		}
	}

	public int PlayerProf
	{
		set
		{
			// Keeps drops whose first required profession equals the given value or is 0; each
			// entry's profNeededList must be non-empty. Each assignment appends and does not
			// clear. An amount of 5 with multiplier 3 becomes 15, and a multiplier of 0 or less
			// counts as 1.
			List<DropContentRef> list = ConfigMng.Instance.GetDropItemListByDropId(this.RewardBoxID);
			List<DropContentRef> list2 = null;
			if (list != null)
			{
				list2 = list.FindAll((DropContentRef temp) => temp.profNeededList[0] == value || temp.profNeededList[0] == 0);
			}
			if (list2 != null)
			{
				for (int i = 0; i < list2.Count; i++)
				{
					int rewardItemId = list2[i].rewardItemId;
					int rewardNum = ((this.RewardMutiple <= 0) ? 1 : this.RewardMutiple) * list2[i].rewardNum;
					this.rewardList.Add(new EquipmentInfo(rewardItemId, rewardNum, EquipmentBelongTo.PREVIEW));
				}
			}
		}
	}

	public SearchTreasureInfo(int _id, int _curNum, int _prof, int _multipleTimes, int _multipleSuccess)
	{
		this.pointRefData = ConfigMng.Instance.GetArcheologyPointRef(_id);
		this.curNum = _curNum;
		// Computed once here; it is not updated if curNum changes later.
		this.isEnd = (_curNum >= SearchTreasureInfo.maxNum);
		this.curRefreshTimes = _multipleTimes;
		this.refreshMultipleSuceesssFlag = _multipleSuccess;
		// Must run last, because reward amounts need pointRefData, curRefreshTimes and the success
		// flag, which are set above.
		this.PlayerProf = _prof;
	}
}
