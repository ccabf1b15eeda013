/*
 * Destroys itself and loads the load8na9 scene on hitting a Neprijatelj1-tagged object.
 */
using UnityEngine;

public class Mjesec : MonoBehaviour {

void OnCollisionEnter(Collision boom){
	if(boom.gameObject.tag=="Neprijatelj1"){
		Destroy(gameObject);
		Application.LoadLevel("load8na9"); 
	}
}

      
}
