/*
 * Each frame, plays LET when the first touch begins and KEVARA when it ends.
 */
using UnityEngine;

[System.Serializable]
public class anim : MonoBehaviour {

public GameObject player;

public void Update(){
   

    if( Input.touchCount > 0 )
  if(Input.GetTouch(0).phase == TouchPhase.Began)
  animation.Play ("LET");

if( Input.touchCount > 0 )
  if(Input.GetTouch(0).phase == TouchPhase.Ended)
  animation.Play ("KEVARA");

}



}
