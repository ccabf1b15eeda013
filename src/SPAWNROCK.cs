using UnityEngine;

public class SPAWNROCK : MonoBehaviour {
	float Timer;
	public Transform Enemy;
	// Use this for initialization
	void Awake () {
		// The first spawn comes 2 seconds after Awake.
		Timer = Time.time + 2;

	}
	
	// Update is called once per frame
	void Update () {
		if (Timer < Time.time) {
			Instantiate (Enemy, transform.position, transform.rotation);
			// Re-timed from the spawn frame, so the gaps are 2 seconds plus up to a frame.
			Timer = Time.time + 2;
		}
	}
}
