using UnityEngine;

public class GuildeInviteSingleUI : MonoBehaviour
{
}
