/*
 * Target kinds, with NONE at zero, so a default value means none.
 */
using UnityEngine;

public enum TargetType 
{
	NONE = 0,
	MAINPLAYER = 1,
	MONSTER = 2,
	NPC = 3,
    SCENEITEM = 4
}
