using UnityEngine;
using System.Collections;

public class loadllevell3 : MonoBehaviour {

/// <summary>
/// Runs as a coroutine; the name Lvl3 must match a scene in the build settings.
/// </summary>
public IEnumerator Start(){  
   AsyncOperation async = Application.LoadLevelAsync("Lvl3");
 
 // Wait until the scene is fully loaded
  yield return async;
 
   	Debug.Log("Loading complete");

		}
}
