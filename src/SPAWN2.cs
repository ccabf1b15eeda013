/*
 * Draws a labelled button in the top-left corner. Each click instantiates both the clone and
 * clone1 prefabs at the emptyObject transform's position and rotation.
 */
using UnityEngine;

[System.Serializable]
public class SPAWN2 : MonoBehaviour  {
    
    public Transform emptyObject;
    public bool drop = false;
    public Transform clone;
    public Transform clone1;

    public void OnGUI(){
        if(GUI.Button(new Rect(0,0,300,50), "PRACENJE"))
        {

    Instantiate( clone, emptyObject.transform.position, emptyObject.transform.rotation);
    Instantiate( clone1, emptyObject.transform.position, emptyObject.transform.rotation);
     drop = false;
    }

    }

}
