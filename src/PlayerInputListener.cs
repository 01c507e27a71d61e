/*
 * MonoBehaviour whose only member is a nested LockType enum with no values.
 */
using UnityEngine;

public class PlayerInputListener : MonoBehaviour
{
	public enum LockType
	{
	}
}
