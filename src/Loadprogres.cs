using UnityEngine;
using System.Collections;

public class Loadprogres : MonoBehaviour {
 
/// <summary>
/// Start as a coroutine keeps this scene running while Lvl2 loads.
/// </summary>
public IEnumerator Start(){  
   AsyncOperation async = Application.LoadLevelAsync("Lvl2");
 
 // Wait until the scene is fully loaded
  yield return async;
 
   	Debug.Log("Loading complete");

		}
}
