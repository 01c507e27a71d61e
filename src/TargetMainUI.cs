/*
 * An empty MonoBehaviour component that declares no members.
 */
using UnityEngine;

public class TargetMainUI : MonoBehaviour
{
}
