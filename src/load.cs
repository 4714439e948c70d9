using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class load : MonoBehaviour
{
	/// <summary>
	/// Unity runs this as a coroutine; the yield waits for loading.
	/// </summary>
	public virtual IEnumerator Start()
	{
		AsyncOperation async = Application.LoadLevelAsync("minicar");
		yield return async;
		Debug.Log("Loading complete");
	}
}
