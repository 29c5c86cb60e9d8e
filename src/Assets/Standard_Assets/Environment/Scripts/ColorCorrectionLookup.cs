/*
 * Only enum declarations: color correction and tweak modes, lens flare styles and sun shaft
 * resolutions; no behaviour.
 */
using System;
using UnityEngine;

[System.Serializable]
public enum ColorCorrectionMode
{
	Simple,
	Advanced
}


[System.Serializable]
public enum LensflareStyle
{
	Ghosting,
	Hollywood,
	Combined
}


[System.Serializable]
public enum TweakMode
{
	Simple,
	Advanced
}


[System.Serializable]
public enum SunShaftsResolution
{
	Low,
	Normal,
	High
}
