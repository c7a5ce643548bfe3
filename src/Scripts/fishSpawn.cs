/*
 * Spawns number randomly chosen fish prefabs over a 1000 by 1000 area, around half the water
 * surface height plus -3 to 2, and passes baseSpeed to each fish's fishBhav.
 */
using UnityEngine;

[System.Serializable]
public class fishSpawn : MonoBehaviour
{
	public int number = 15;
	public int baseSpeed = 6;
	public GameObject[] fish;

	public void Start ()
	{
		GameObject water = GameObject.FindWithTag("Water");
		float surface = water.transform.position.y;
		for(int i = 0; i < number; i++)
		{
			var idx = Random.Range(0,fish.Length);
			var f = Instantiate(fish[idx], new Vector3(Random.Range(0,1000), (surface/2) + Random.Range(-3,3), Random.Range(0,1000)), transform.rotation) as GameObject;
			var fishmove = f.GetComponent<fishBhav>();
			fishmove.getSpeed(baseSpeed); 
		}
	}
}
