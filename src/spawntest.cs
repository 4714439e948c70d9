/*
 * On a collision with an object named Player, the coroutine waits five seconds and then ends.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class spawntest : MonoBehaviour
{
	public virtual IEnumerator OnCollisionEnter(Collision col)
	{
		if (col.gameObject.name == "Player")
		{
			yield return new WaitForSeconds(5);
		}
	}
}
