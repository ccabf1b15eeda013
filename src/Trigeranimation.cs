/*
 * Plays idle01 once after a random wait of zero or one second, since Random.Range with ints
 * excludes 2.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Trigeranimation : MonoBehaviour
{
    public bool playAnim = true;
    
    public void Update()
    {
        if(playAnim == true) StartCoroutine("WaitSeconds");
    }
    
    public IEnumerator WaitSeconds()
    {
        // Cleared before anything else so that Update starts this coroutine only once.
        playAnim = false;
        
        int randomWait = Random.Range(0, 2);
        print("warte" + randomWait + " Sekunden");
        
        yield return new WaitForSeconds(randomWait);
        animation.Play("idle01");
        
        
    }
}
