using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class NewBehaviourScript : MonoBehaviour
{
	public void Start()
	{
	}

	public void Update()
	{
	}
}
