/*
 * Start runs as a coroutine that clones SpawnObject at spawnPoint's position and rotation every
 * ten seconds, maxspawn times in all, and destroys each clone ten seconds after it appears.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class paraspawn : MonoBehaviour
{
	public GameObject SpawnObject;

	public GameObject spawnPoint;

	public int maxspawn;

	public virtual IEnumerator Start()
	{
		int i = 0;
		while (i < maxspawn)
		{
			// The wait comes before each spawn, so the first clone appears ten seconds after
			// Start.
			yield return new WaitForSeconds(10);
			GameObject clone = (GameObject)UnityEngine.Object.Instantiate(SpawnObject, spawnPoint.transform.position, spawnPoint.transform.rotation);
			UnityEngine.Object.Destroy(clone, 10);
			i++;
		}
	}
}
