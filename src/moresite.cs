/*
 * Clickable link that turns red under the cursor, back to white when it leaves, and opens a fixed
 * page on click.
 */
using System;
using UnityEngine;

[Serializable]
public class moresite : MonoBehaviour
{
	public virtual void OnMouseEnter() => renderer.material.color = Color.red;
	public virtual void OnMouseExit() => renderer.material.color = Color.white;

	public virtual void OnMouseUp()
	{
		Application.OpenURL("http://www.studio-home.example");
	}

	public virtual void Update()
	{
		// Polled each frame, so pressing or holding Escape quits.
		if (Input.GetKey(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
}
