/*
 * Declares depth-of-field quality and resolution level enums; no behaviour.
 */
using System;
using UnityEngine;


[System.Serializable]
public enum DofQualitySetting
{
	Low,
	Medium,
	High
}


[System.Serializable]
public enum DofResolutionSetting
{
	Low,
	Normal,
	High
}
