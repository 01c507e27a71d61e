using UnityEngine;

public class TreasureBookSingleUI : MonoBehaviour
{
}
