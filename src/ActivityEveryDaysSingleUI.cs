using UnityEngine;

public class ActivityEveryDaysSingleUI : MonoBehaviour
{
}
