using UnityEngine;


/// <summary>
/// Both Unity messages are empty, so this component does nothing at runtime.
/// </summary>
public class PRAZNA : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
