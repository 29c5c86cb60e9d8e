/*
 * Two enums with identical members naming four camera views; no logic.
 */
using UnityEngine;
[System.Serializable]
public enum eCameraAngles
{
	Normal,
	topview,
	steeringview,
	BackView
}

[System.Serializable]
public enum CameraAngles
{
	Normal,
	topview,
	steeringview,
	BackView
}
