/*
 * Hovering tints the object red, and leaving sets it back to white. A click quits when isQuit is
 * set and otherwise reloads scene zero.
 */
using System;
using UnityEngine;

[Serializable]
public class replay : MonoBehaviour
{
	public bool isQuit;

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
		if (isQuit)
		{
			Application.Quit();
		}
		else
		{
			Application.LoadLevel(0);
		}
	}

	public virtual void Update()
	{
		// GetKey is true on every frame that Escape is held, not only on the first press.
		if (Input.GetKey(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
}
