/*
 * Pins the ship 25 units above the player's height every frame, keeping its own x and z.
 */
using UnityEngine; 

[System.Serializable]
public class FinaleFishShip : MonoBehaviour {
	public Transform chara;
	public AudioClip soundFire;
	public GameObject laserBeam;
		
	public void Update() {
		transform.position = new Vector3(transform.position.x, chara.position.y + 25, transform.position.z);
	}

	public void Main() {
	}
} // end of FinaleFishShip
