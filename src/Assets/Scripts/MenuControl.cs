/*
 * Makes a 3D menu item tint red on hover and white on exit, and on click either quit or load scene
 * 1.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuControl : MonoBehaviour
{
	public bool isQuit;
	public void OnMouseEnter()
	{
		this.renderer.material.color = Color.red;
	}

	public void OnMouseExit()
	{
		this.renderer.material.color = Color.white;
	}

	public void OnMouseDown()
	{
		if (this.isQuit)
		{
			Application.Quit();
		}
		else
		{
			Application.LoadLevel(1);
		}
	}
}
