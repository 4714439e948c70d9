/*
 * Counts coins when this trigger touches objects named "para(Clone)", and draws the total in a box
 * at the top left each GUI pass.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class score : MonoBehaviour
{
	public int ac;

	public AudioClip Sound;

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "para(Clone)")
		{
			audio.PlayOneShot(Sound);
			audio.volume = 0.2f;
			// Each pickup adds five. Destroying the object stops it from being counted again.
			ac += 5;
			UnityEngine.Object.Destroy(other.gameObject);
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin.box.fontSize = 28;
		GUI.skin.box.wordWrap = false;
		GUI.skin.box.normal.textColor = Color.white;
		GUI.Box(new Rect(10, 10, 250, 40), RuntimeServices.op_Addition("Coins : ", ac));
	}
}
