/*
 * On each left mouse press, spawns a bulletPrefab copy at this object's position and pushes it
 * along this object's forward direction with shootForce.
 */
using UnityEngine;
     
[System.Serializable]
     public class metak : MonoBehaviour
     {
public Transform bulletPrefab;

public GameObject player;

public float force = 2000;

public float shootForce = 1000;

 public void Update()
 {
 
     if(Input.GetMouseButtonDown(0))
         {
                           
                 fire();

          }
          
 
 }
 
 public void fire ()
 {
     
     // The copy is spawned with identity rotation, so only the push follows this object's facing.
     // The prefab needs a Rigidbody for the next line.
     Transform bullet = (Transform)Instantiate(bulletPrefab, transform.position, Quaternion.identity);
     bullet.rigidbody.AddForce(transform.forward * shootForce);
     

 }
}
