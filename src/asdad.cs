/*
 * Draws a button that plays ZAKACI on MOTHER, stopping its other clips. It plays KEVARA on this
 * object each GUI call while any key is held.
 */
using UnityEngine;

[System.Serializable]
public class asdad : MonoBehaviour {

public GameObject MOTHER;
public Animation AttachAimation;

public void Start(){
  AttachAimation = (Animation)MOTHER.GetComponent(typeof(Animation));
}

public void OnGUI(){
  if(GUI.Button(new Rect(0 , 0, 200, 100), "KEVARA"))
  MOTHER.animation.Play ("ZAKACI", PlayMode.StopAll);

 
    if( Input.anyKey ) 
   
   animation.Play ("KEVARA");
}



}
