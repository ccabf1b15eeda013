using UnityEngine;
using System.Collections;

public class loadllevell6 : MonoBehaviour {

/// <summary>
/// Start as a coroutine keeps this scene updating while Lvl6 loads.
/// </summary>
public IEnumerator Start(){  
   AsyncOperation async = Application.LoadLevelAsync("Lvl6");
 
 // Wait until the scene is fully loaded
  yield return async;
 
   	Debug.Log("Loading complete");

		}
}
