/*
 * Opens a fixed web page when a click on this object ends.
 */
using System;
using UnityEngine;

[Serializable]
public class morelogo : MonoBehaviour
{
	public virtual void OnMouseUp()
	{
		Application.OpenURL("http://www.studio-home.example");
	}
}
