/*
 * Starts with camera1 active and camera2 off. Each click on the textured top-left button swaps
 * which of the two is enabled.
 */
using UnityEngine;

[System.Serializable]
public class kamera : MonoBehaviour {

     
     public Camera camera1;
     public Camera camera2;
     public Texture btnTexture;

public void Start()
{


    //kamera
    camera1.enabled = true;
    camera2.enabled = false;

}

     public void OnGUI ()
     
     {
   // The branch reads camera1 and then sets both cameras, so exactly one is enabled after every
   // click.
   if(GUI.Button(new Rect(0, 0, 80, 70), btnTexture))
 
         if (camera1.enabled)
         {
         
         camera1.enabled = false;
         camera2.enabled = true;

         
         }
         
         else
         {
         
         camera1.enabled = true;
         camera2.enabled = false;
         }
         
    
         }
         

}
