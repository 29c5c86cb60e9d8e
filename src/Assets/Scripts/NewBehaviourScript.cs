/*
 * An empty MonoBehaviour whose Start and Update do nothing.
 */
using System;
using UnityEngine;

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
