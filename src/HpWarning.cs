/*
 * Shows or hides the low-HP warning object: hidden when enabled, then each frame outside city
 * scenes shown while HP is at most 30% of max (300 of 1000 shows), and hidden in cities.
 */
using UnityEngine;


public class HpWarning : MonoBehaviour
{
	public GameObject hp;

	private void OnEnable()
	{
		if (hp != null && GameCenter.curMainPlayer != null)
		{
			hp.SetActive(false);
		}
	}

	private void Update()
	{
		if (hp != null && GameCenter.curMainPlayer != null)
		{				
			if (GameCenter.curGameStage.SceneType != SceneType.CITY)
			{
				int maxHp = GameCenter.curMainPlayer.MaxHp;
				int curHp = GameCenter.curMainPlayer.curHp;
				float number = Mathf.Clamp01(curHp / (float) maxHp);			
				hp.SetActive(number <= 0.3);
			}
            else if (hp.activeSelf)
            {
                hp.SetActive(false);
            }
		}
	}
}
