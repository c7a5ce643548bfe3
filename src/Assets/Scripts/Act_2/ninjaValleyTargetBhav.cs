/*
 * Adds each projectile hit to the shared target count and speeds the run animation by 0.1 per hit.
 */
using UnityEngine;
[System.Serializable]
public class ninjaValleyTargetBhav : MonoBehaviour {

	//----------------------------------------------
	public void OnCollisionEnter (Collision star) {
		if (star.gameObject.tag == "Projectile") {
			ninjaValleyTargetPractice.targetsHit += 1;
			animation["targetRun"].speed += 0.1f;
		}
	}
	//----------------------------------------------
}
