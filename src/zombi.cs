/*
 * Keeps arabanincani, starting at 100, and subtracts five for each trigger contact with an object
 * named "zombi(Clone)", destroying that object. When the value reaches zero or less, the gameover
 * scene loads.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class zombi : MonoBehaviour
{
	public int arabanincani;

	public AudioClip carpmases;

	public zombi()
	{
		arabanincani = 100;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "zombi(Clone)" && other.name == "zombi(Clone)")
		{
			audio.PlayOneShot(carpmases);
			arabanincani -= 5;
			Debug.Log("hee");
			UnityEngine.Object.Destroy(other.gameObject);
		}
	}

	public virtual void arabayandi()
	{
	}

	public virtual void Update()
	{
		if (arabanincani <= 0)
		{
			Application.LoadLevel("gameover");
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin.box.fontSize = 28;
		GUI.skin.box.wordWrap = false;
		GUI.skin.box.normal.textColor = Color.white;
		// The box is drawn at y 50, directly under score's box, which starts at y 10 and is 40
		// high.
		GUI.Box(new Rect(10, 50, 250, 40), RuntimeServices.op_Addition("Life : ", arabanincani));
	}
}
