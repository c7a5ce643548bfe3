/*
 * Hides this trophy unless the GUI_Game flag for its level equals 1, picking the flag by the
 * object's exact name. Start waits two frames, then shrinks the trophy through resize when that
 * flag is not 1. An object whose name matches none of the listed names keeps its scale.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class hubtrophies : MonoBehaviour {
	
	public IEnumerator Start () {
		//wait for a bit for the other vars to load first
		yield return null;
		//wait again
		yield return null;
		
		//disable trophies if they are not there
		if (gameObject.name == "LEGO City Trophy" && GUI_Game.legoCity != 1) resize();
		// Each test compares against exactly 1, so any other value, including 0, hides the trophy.
		if (gameObject.name == "Ninja Valley Trophy" && GUI_Game.ninjaValley != 1) resize();
		if (gameObject.name == "Castle Island Trophy" && GUI_Game.castleIsland != 1) resize();
		if (gameObject.name == "Adventure Island Trophy" && GUI_Game.adventureIsland != 1) resize();
		if (gameObject.name == "Pirate Bay Trophy" && GUI_Game.pirateBay != 1) resize();
		if (gameObject.name == "Sandy Bay Trophy" && GUI_Game.sandyBay != 1) resize();
		if (gameObject.name == "BFLI Trophy" && GUI_Game.legoIslandBattle != 1) resize();
		if (gameObject.name == "Mars Trophy" && GUI_Game.mars != 1) resize();
		if (gameObject.name == "Sentai Trophy" && GUI_Game.exoForce != 1) resize();
		if (gameObject.name == "Aquatus Trophy" && GUI_Game.aquazone != 1) resize();
		if (gameObject.name == "Xalax Trophy" && GUI_Game.xalax != 1) resize();
		if (gameObject.name == "Planet U Trophy" && GUI_Game.planetU != 1) resize();
		if (gameObject.name == "Starbase Epsilon Trophy" && GUI_Game.starbaseEpsilon != 1) resize();
		if (gameObject.name == "OGEL Trophy" && GUI_Game.ogelIsland != 1) resize();
	}
	
	/// <summary>
	/// Setting the scale to zero hides the trophy while the object itself stays active.
	/// </summary>
	public void resize () {
		transform.localScale = Vector3.zero;
	}
}
