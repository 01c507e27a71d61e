/*
 * Unity component that declares no members of its own.
 */
using UnityEngine;

public class DailyEventHelpSingleUI : MonoBehaviour
{
}
