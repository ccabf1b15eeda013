/*
 * Tracks hit points that five bullet tags lower on collision, and destroys this object once they
 * reach zero or below.
 */
using UnityEngine;

[System.Serializable]
public class NEPRIJATELJ : MonoBehaviour
{
public int life = 50;

/// <summary>
/// Each tag costs a fixed amount. From the default 50, one Metak4 or Metak5 hit kills, Metak3 takes
/// two hits, Metak2 two (25 then 0) and Metak five.
/// </summary>
public void OnCollisionEnter(Collision boom)
{

if ( boom.gameObject.tag == "Metak" )
{
life -= 10;

if ( life <= 0 )
Destroy(gameObject);
     }


if ( boom.gameObject.tag == "Metak2" )
{
life -= 25;

if ( life <= 0 )
Destroy(gameObject);
     }


if ( boom.gameObject.tag == "Metak3" )
{
life -= 30;

if ( life <= 0 )
Destroy(gameObject);
     }

if ( boom.gameObject.tag == "Metak4" )
{
life -= 50;

if ( life <= 0 )
Destroy(gameObject);
     }


if ( boom.gameObject.tag == "Metak5" )
{
life -= 500;

if ( life <= 0 )
Destroy(gameObject);

if ( life <= 0 )
Destroy(gameObject);
     }
}

}
