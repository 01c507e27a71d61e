using UnityEngine;

public class GmRankUI : MonoBehaviour
{
}
