/*
 * Camera height component with no members.
 */
using UnityEngine;

public class CameraHigh : MonoBehaviour
{
}
