using UnityEngine;

/// <summary>
/// 日常活动界面上的说明框（界面预制体中的一个节点，代码只持有引用）
/// </summary>
public class DailyMessegeBox : MonoBehaviour
{
}
