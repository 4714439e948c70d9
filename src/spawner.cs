/*
 * Instantiates Enemy at this transform's position and rotation one second after Awake, then every
 * ten seconds after that.
 */
using System;
using UnityEngine;

[Serializable]
public class spawner : MonoBehaviour
{
	public Transform Enemy;

	private float Timer;

	public virtual void Awake()
	{
		// Awake sets the first deadline, and each spawn pushes it ten seconds further.
		Timer = Time.time + 1;
	}

	public virtual void Update()
	{
		if (Timer < Time.time)
		{
			UnityEngine.Object.Instantiate(Enemy, transform.position, transform.rotation);
			Timer = Time.time + 10;
		}
	}
}
