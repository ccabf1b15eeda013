/*
 * Draws a 70-pixel textured button at (10, 90). Each click instantiates clone and clone1 at
 * emptyObject's position and rotation.
 */
using UnityEngine;

[System.Serializable]
public class spawn : MonoBehaviour  {
    
    public Transform emptyObject;
    public Transform clone;
    public Transform clone1;
    public Texture btnTexture;
    

    public void OnGUI(){
        if(GUI.Button(new Rect(10,90,70,70), btnTexture))
        {

    Instantiate( clone, emptyObject.transform.position, emptyObject.transform.rotation);
         Instantiate( clone1, emptyObject.transform.position, emptyObject.transform.rotation);
    }

    }
}
