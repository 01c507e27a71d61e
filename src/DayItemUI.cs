using UnityEngine;

public class DayItemUI : MonoBehaviour
{
}
