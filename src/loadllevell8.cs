using UnityEngine;
using System.Collections;

public class loadllevell8 : MonoBehaviour {

/// <summary>
/// Start as a coroutine lets the current scene run while Lvl8 loads.
/// </summary>
public IEnumerator Start(){  
   AsyncOperation async = Application.LoadLevelAsync("Lvl8");
 
 // Wait until the scene is fully loaded
  yield return async;
 
   	Debug.Log("Loading complete");

		}
}
