/*
 * Declares enums for movement transfer on jump and for character movement states; no logic.
 */
using System;
using UnityEngine;

[System.Serializable]
public enum MovementTransferOnJump
{
	None,
	InitTransfer,
	PermaTransfer,
	PermaLocked
}

[System.Serializable]
public enum CharacterState
{
	Idle,
	Walking,
	Trotting,
	Running,
	Jumping
}
