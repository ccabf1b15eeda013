/*
 * Toggles slow motion on mouse release. Charge drains while time is slowed and refills at a third
 * of that rate otherwise, and an empty charge forces normal speed back.
 */
using UnityEngine;


[System.Serializable]
public class Slowmo : MonoBehaviour {  
    
public float slowTime = 0.35f; //slowmo speed.
private bool is_slow = false;
public float maxCharge = 3.0f;
public float currentCharge;
public float speed = 1.0f;

public AudioClip slowmoON;
public AudioClip slowmoOFF;

public bool ADD_SLOW_aw = true;
public void Start()
{
 currentCharge = maxCharge;
}



public void OnMouseUp() {
 // Slowing needs at least 30% charge, 0.9 with the defaults. Any other click, including one while
 // already slow, restores normal speed.
 if(!is_slow && ADD_SLOW_aw && currentCharge >= (maxCharge * 0.3f))
 {

  Time.timeScale = slowTime; //time is slowed down.
  is_slow = true;
  audio.PlayOneShot(slowmoON);


 }

 else
 {

  Time.timeScale = 1.0f;//time is at normal speed. 
  is_slow = false; 
  audio.PlayOneShot(slowmoOFF);
  
 }

 
 // Scales the physics step with time, keeping steps per real second constant; at 0.35 the step
 // becomes 0.007.
 Time.fixedDeltaTime = 0.02f * Time.timeScale;

} 


public void Update()
{
    if (currentCharge <= 0)
    {
        Time.timeScale = 1.0f;//time is at normal speed. 
        is_slow = false; 
    }
    


    if(is_slow)
    {
    if (currentCharge >= 0)
        {
          // Drain uses scaled time, so at 0.35 a full charge of 3 lasts about 8.6 real seconds.
          currentCharge -= (Time.deltaTime * speed);
            
        }
    }
    
    else
    {
        if (currentCharge <= maxCharge)
        {
            // At speed/3, refilling 3 units from empty takes nine seconds.
            currentCharge += (Time.deltaTime * (speed / 3));
        }
    }
}
}
