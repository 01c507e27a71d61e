/*
 * Repeat charge item UI component with no members.
 */
using UnityEngine;

public class ChargeRepeatItemUI : MonoBehaviour
{
}
