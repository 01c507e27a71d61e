/*
 * Unity component holding only an empty nested event enum.
 */
using UnityEngine;

public class EntourageAutoFightFSM : MonoBehaviour
{
	public enum EventType
	{
	}
}
