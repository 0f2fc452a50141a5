/*
 * On start, spawns numberOfCubes copies of cube at random integer positions where y is always 0.
 */
using UnityEngine;

public class randomPlace : MonoBehaviour {
	
	public GameObject cube;
	public int numberOfCubes;
	public int min;
	public int max;
	
	
	// Use this for initialization
	void Start () {
		PlaceCubes();
	}
	
	void PlaceCubes(){
		for(int i=0; i < numberOfCubes; i++){
			Instantiate(cube, GeneratedPosition(), Quaternion.identity);
		}
	}
	
	Vector3 GeneratedPosition(){
		// Integer Range excludes max, so min 0 and max 10 give x in 0..4 and z in 0..9.
		int x = Random.Range(min/2, max/2);
		int y = Random.Range(0, 0);
		int z = Random.Range(min, max);
		return new Vector3(x,y,z);
	}
}
