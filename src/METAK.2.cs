/*
 * Spawns the particle prefab at this object's position and rotation when it hits a
 * Neprijatelj-tagged object.
 */
using UnityEngine;

public class METAK : MonoBehaviour {
	public Transform PARTIKL;

void OnCollisionEnter(Collision boom){
	if(boom.gameObject.tag=="Neprijatelj"){
	Instantiate(PARTIKL,gameObject.transform.position,gameObject.transform.rotation);
	}
}
}
