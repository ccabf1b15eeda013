/*
 * Loads the scene at build index 16 on mouse release.
 */
using UnityEngine;

public class loadingzalvl9 : MonoBehaviour {

	void OnMouseUp() {
	Application.LoadLevel(16); 
}
}
