/*
 * Pressing Escape reloads the scene at build index zero.
 */
using System;
using UnityEngine;

[Serializable]
public class quit : MonoBehaviour
{
	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(0);
		}
	}
}
