/*
 * Each frame, sets araba's destination to hedef's position and plays the run animation.
 */
using System;
using UnityEngine;

[Serializable]
public class zombiyuru : MonoBehaviour
{
	public NavMeshAgent araba;

	public Transform hedef;

	public virtual void Update()
	{
		araba.destination = hedef.position;
		animation.Play("run");
	}
}
