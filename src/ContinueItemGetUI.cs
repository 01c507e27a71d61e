using UnityEngine;

public class ContinueItemGetUI : MonoBehaviour
{
}
