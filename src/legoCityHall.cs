using UnityEngine;
using System.Collections;

[System.Serializable]
public class legoCityHall : MonoBehaviour
{
	//Declarations
	//Transforms
	public Transform chara;
	//Audio
	public AudioClip soundNewGoal;
	//Other stuff
	public bool inRange = false;

	//Check the player's distance twice a second
	public IEnumerator auxUpdate ()
	{
		//Only when not skateboarding and the hexagon is done
		if (!GUI_Game.skateboardOut && LC_Start.legoCityProgress >= 4)
		{
			//Show tooltip if player is close to city hall
			if (Vector3.Distance(chara.position, this.transform.position) < 25)
			{
				inRange = true;
				GUI_Game.gui_tooltip = "City Hall";
			}
			// At exactly 25 units neither branch runs, so inRange keeps its previous value.
			if (Vector3.Distance(chara.position, this.transform.position) > 25)
			{
				inRange = false;
			}
		}
		
		//Wait and check again
		yield return new WaitForSeconds(0.5f);
		// Calls auxUpdate again after the wait, so the check repeats every half second.
		SendMessage("auxUpdate", 0);
	}
	
	// Update is called once per frame
	public void Update ()
	{
		//If player in range and hits the action key
		if (inRange == true)
		{
			if ( Input.GetButtonDown ("Fire3") )
			{
				StartCoroutine( enterCityHall() );
			}
		}
	}
	
	/// <summary>
	/// Disabling this component first stops Update, so Fire3 presses during the two-second wait
	/// start no second load.
	/// </summary>
	public IEnumerator enterCityHall ()
	{
		//Play sound, then load city hall
		this.enabled = false;
		this.audio.PlayOneShot (soundNewGoal);
		yield return new WaitForSeconds(2);
		Application.LoadLevel("City Hall");
	}
	
	public IEnumerator Main ()
	{
		yield return StartCoroutine("auxUpdate", 0);
	}
}
