using UnityEngine;

public class TargetItemSubUI : MonoBehaviour
{
}
