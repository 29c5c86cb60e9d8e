/*
 * Three enums with identical members listing dialog kinds: success, crashed, time over, paused and
 * warning.
 */
using UnityEngine;

[System.Serializable]
public enum eDialogs
{
	Success,
	Crashed,
	TimeOver,
	Paused,
	warning
}

[System.Serializable]
public enum Dialogs
{
	Success,
	Crashed,
	TimeOver,
	Paused,
	warning
}

[System.Serializable]
public enum Dialogs1
{
	Success,
	Crashed,
	TimeOver,
	Paused,
	warning
}
