/*
 * Plays the assigned clip at this object's position on mouse release.
 */
using UnityEngine;

public class CollectSoundPlayer2 : MonoBehaviour {

	public AudioClip collectSound;
	void OnMouseUp () {
	AudioSource.PlayClipAtPoint (collectSound, transform.position);
	}
}
