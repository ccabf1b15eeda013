/*
 * Moves vertically each frame and spawns the shot one unit to its left after a random gap.
 */
using UnityEngine;

public class SPAWNFAST : MonoBehaviour {
	public int speed = 1;
	public int direction = 1;
	public Transform shot;
	public float  lastSpawn;
    public int nextSpawn;
	
	// Update is called once per frame
	void Update () {
		transform.Translate (new Vector3(0, direction * speed * Time.deltaTime , 0));
		
		if (Time.time > lastSpawn + nextSpawn) {
			Instantiate(shot, new Vector3(transform.position.x-1, transform.position.y, transform.position.z), Quaternion.identity);
			lastSpawn = Time.time;
			// The int overload of Random.Range excludes the maximum, so gaps are 1 to 5 seconds.
			nextSpawn = Random.Range(1,6);
		}
	}
}
