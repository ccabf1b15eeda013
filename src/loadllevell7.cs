using UnityEngine;
using System.Collections;

public class loadllevell7 : MonoBehaviour {

/// <summary>
/// Runs as a coroutine; Lvl7 must be a scene named in the build settings.
/// </summary>
public IEnumerator Start(){  
   AsyncOperation async = Application.LoadLevelAsync("Lvl7");
 
 // Wait until the scene is fully loaded
  yield return async;
 
   	Debug.Log("Loading complete");

		}
}
