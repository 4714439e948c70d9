/*
 * Opens a fixed web page, query string included, when a click on this object ends.
 */
using System;
using UnityEngine;

[Serializable]
public class taldemex : MonoBehaviour
{
	public virtual void OnMouseUp()
	{
		Application.OpenURL("http://www.arcade-partner.example/driving-games?sr_audience=AUDIENCE_ID");
	}
}
