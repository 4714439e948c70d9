/*
 * Asynchronously loads the minicar scene at startup, then logs when loading finishes.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class load : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		yield return Application.LoadLevelAsync("minicar");
		Debug.Log("Loading complete");
	}
}
