/*
 * Tints the object red while the mouse is over it and white otherwise, and opens a store page when
 * clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class rate : MonoBehaviour
{
	public virtual void OnMouseEnter()
	{
		renderer.material.color = Color.red;
	}

	public virtual void OnMouseExit()
	{
		renderer.material.color = Color.white;
	}

	public virtual void OnMouseUp()
	{
		Application.OpenURL("market://details?id=com.example.policecarsimulator");
	}
}
