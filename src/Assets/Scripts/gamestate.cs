/*
 * Three identical enums for a play or non-play game state.
 */
using UnityEngine;
[System.Serializable]
public enum egamestate
{
	play,
	nonplay
}


[System.Serializable]
public enum gamestate
{
	play,
	nonplay
}

[System.Serializable]
public enum gamestate1
{
	play,
	nonplay
}
