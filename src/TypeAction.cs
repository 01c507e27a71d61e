/*
 * Four movement action kinds numbered from 1, so zero names none.
 */
using UnityEngine;

public enum TypeAction
{
	MOVE = 1,
	LEAD = 2,
	FOLLOW = 3,
	AVOID = 4
}
