using UnityEngine;

public class PasswordRedBagItemUI : MonoBehaviour
{
}
