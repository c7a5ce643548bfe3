/*
 * Pulls the player toward this object: each LateUpdate adds a unit direction scaled by gravity
 * times frame time to GUI_Game.moveDirection. With gravity 15 at 60 frames per second, that adds
 * 0.25.
 */
using UnityEngine;

[System.Serializable]
public class planetGravityCtrl : MonoBehaviour
{
	private Transform chara;
	public CharacterController controller;
	private GUI_Game guiGame;
	public int gravity = 15;

	public void Start ()
	{
		var find = GameObject.FindWithTag("Player");
		chara = find.transform;
		controller = find.GetComponent<CharacterController>();
		guiGame = find.GetComponent<GUI_Game>();
	}

	public void LateUpdate ()
	{
	    Vector3 direction;
	    direction = (transform.position - chara.transform.position).normalized; //get direction from the chara to the planet.
		direction *= gravity * Time.deltaTime;
		guiGame.moveDirection += direction;
	}
}
