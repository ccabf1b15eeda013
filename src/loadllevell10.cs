using UnityEngine;
using System.Collections;

public class loadllevell10 : MonoBehaviour {

/// <summary>
/// Unity runs an IEnumerator Start as a coroutine, so this scene keeps updating while Lvl10 loads.
/// </summary>
public IEnumerator Start(){  
   AsyncOperation async = Application.LoadLevelAsync("Lvl10");
 
 // Wait until the scene is fully loaded
  yield return async;
 
   	Debug.Log("Loading complete");

		}
}
