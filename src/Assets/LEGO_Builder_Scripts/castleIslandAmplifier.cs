using UnityEngine;
using System.Collections;

[System.Serializable]
public class castleIslandAmplifier : MonoBehaviour{
	
	//create variables
	public Transform chara;
	public AudioClip soundZeeort;
	public AudioClip soundNada;
	public GameObject projectile;
	
	private bool inRange = false;
	private bool used = false;
	
	public void Start(){
		//hides amplifier's projectile
		//it is revealed when the amplifier is used
		projectile.renderer.enabled = false;
	}
	
	public void Update(){
		//for tooltips, if we were in castle island
		if(Vector3.Distance(chara.position, transform.position) < 15){
			inRange = true;
			GUI_Game.gui_tooltip = "Magic Amplifier";
		}else{
			inRange = false;
		}
		
		//if the character is in range, and Fire3 has just been pressed...
		if(inRange && Input.GetButtonDown("Fire3")){
			if(!used){		//if the Magic Amplifier hasn't been used yet...
				StartCoroutine(interact());		//perform interaction
			}else{		//if it's already been used...
				audio.PlayOneShot(soundNada);
				GUI_Game.gui_tooltip = "Wait for it to recharge!";
			}
		}
	}
	
	public IEnumerator interact(){
		// Set first, so presses during the whole 7 s cycle get the recharge message instead of a
		// second shot.
		used = true;
		renderer.material.color = Color.red;
		audio.PlayOneShot(soundZeeort);
		
		//the projectile appears and the Magic Zeeort is played
		projectile.renderer.enabled = true;
		
		yield return new WaitForSeconds(2);
		
		//then the projectile disappears and damages Vladek
		projectile.renderer.enabled = false;
		// Each use takes exactly 1 health.
		castleIslandVladek.health -= 1;
		
		//wait 5 seconds and then recharge the MA
		yield return new WaitForSeconds(5);
		
		used = false;
		renderer.material.color = Color.yellow;
		
		//if the boss was defeated, time to end the level!
		if(castleIslandVladek.health == 0){
			// totalProgress rises only the first time Castle Island is completed.
			if(GUI_Game.castleIsland == 0){
				GUI_Game.totalProgress += 1;
			}
			GUI_Game.castleIsland = 1;
			Application.LoadLevel("USS LEGO Island");
		}
	}
	
	public void Main(){
	}
}
