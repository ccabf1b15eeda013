using UnityEngine;
using System.Collections;

public class loadllevell5 : MonoBehaviour {

/// <summary>
/// Runs as a coroutine; Lvl5 must be listed in the build settings to load.
/// </summary>
public IEnumerator Start(){  
   AsyncOperation async = Application.LoadLevelAsync("Lvl5");
 
 // Wait until the scene is fully loaded
  yield return async;
 
   	Debug.Log("Loading complete");

		}
}
