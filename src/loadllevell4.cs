using UnityEngine;
using System.Collections;

public class loadllevell4 : MonoBehaviour {

/// <summary>
/// Start as a coroutine lets this scene keep running while Lvl4 loads.
/// </summary>
public IEnumerator Start(){  
   AsyncOperation async = Application.LoadLevelAsync("Lvl4");
 
 // Wait until the scene is fully loaded
  yield return async;
 
   	Debug.Log("Loading complete");

		}
}
