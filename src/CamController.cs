/*
 * Camera controller component; its nested FollowMode enum declares no modes.
 */
using UnityEngine;

public class CamController : MonoBehaviour
{
	public enum FollowMode
	{
	}
}
