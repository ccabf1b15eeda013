/*
 * Draws a top-left button that spawns one copy of the clone prefab at emptyObject's position and
 * rotation per click.
 */
using UnityEngine;

[System.Serializable]
public class SPAWN3 : MonoBehaviour  {
    
    public Transform emptyObject;
    public float lifeTime = 2.0f;
    public bool drop = false;
    
    public Transform clone;

    public void OnGUI(){
        if(GUI.Button(new Rect(0,0,310,40), "PLJUC"))
        {

    Transform spawned = (Transform)Instantiate( clone, emptyObject.transform.position, emptyObject.transform.rotation);
         drop = false;
    
    // Each copy is scheduled for destruction lifeTime seconds later, two by default.
    Destroy(spawned.gameObject, lifeTime);

        }

    }

}
