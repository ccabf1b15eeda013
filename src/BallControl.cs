/*
 * Pushes the ball left-down or right-up at random on start, then mixes a Player collider's
 * vertical speed into the ball's on each hit.
 */
using UnityEngine;


public class BallControl : MonoBehaviour
{
	void Start () {
	int smjer = Random.Range(0,2);
if(smjer>0.5f)
	rigidbody2D.AddForce(new Vector2(-80, -10));
	else rigidbody2D.AddForce(new Vector2(80, 10));
}

 void  OnCollisionEnter2D ( Collision2D colInfo  ){
  if(colInfo.collider.tag =="Player"){
     // Example: ball y speed 4 and paddle y speed 3 give 2 + 1 = 3, while x speed is kept.
     float y = rigidbody2D.velocity.y/2 +  colInfo.collider.rigidbody2D.velocity.y/3 ; 
     rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, y); 
  } 
}  


   
}
