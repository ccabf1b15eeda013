/*
 * Writes pending PlayerPrefs changes to disk on mouse release.
 */
using UnityEngine;

public class Savegame : MonoBehaviour {

	void OnMouseUp () {
	PlayerPrefs.Save();
	}
}
