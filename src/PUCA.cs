/*
 * Spawns the metak prefab at holder's position and rotation on mouse release.
 */
using UnityEngine;

public class PUCA : MonoBehaviour {
	public Transform holder;
	public Transform metak;
	void OnMouseUp(){
	Instantiate(metak,holder.transform.position,holder.transform.rotation);
}
}
