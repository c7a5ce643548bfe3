using UnityEngine;
using System;
using System.Collections;
 [System.Serializable]
  public class enemybhav : MonoBehaviour {
	
	public string model = string.Empty;
	public string whereAmI = string.Empty;
	
	public bool dropStuds = true;
	public int extraStuds = 0;
	public int interval = 4;
	public int extraDamage = 0;
	public bool music = true;
	
	public GameObject parts;
	public GameObject debris;
	
	private Transform chara;					//The character.
	
	private bool inRange = false;							//If the player is in zone or not.
	
	public int activationDistance = 25;					//How far away is the player to make me listen?
	
	private int myEnemyNumber = 0;						//What's my number in the enemies list? This is used to change my own values through the list.
	private bool didMyShare = false;							//Am I active? Must be global so that the next enemy will not come out right away.
	private bool didMyShareOther = true;						//Must be global so that the enemy can 'disappear'. It is set to true at the start, but things chage when the player gets near the enemy.
	
	private int oldMusic = 0;
	
	private CharacterController controller;			//The character's controller. We'll need this later...
	
	public int maximumHealth = 25;						//The maximum health of this enemy.
	
	private Vector3 randomV = new Vector3 (UnityEngine.Random.Range (-4, 5), 0, UnityEngine.Random.Range (-4, 5));
	
	public bool useLaser = false;							//Do I use a laser during my attack sequence? Nice for flying enemies.
	public GameObject laser;
	public AudioClip soundLaser;
	
	public bool useProjectile = false;						//Do I use projectiles?
	public GameObject projectile;
	
	public string walkAnimation = "aniWalk";					//How is my walking animation called (optional)
	
	public int distanceFromPlayer = 10;					//How far from the player should this enemy stalk?
	
	//Now, here's my route, and how I wish to interpret this route.
	
	public Vector3[] points;
	public string pathType = "Line";							//This string can be Line or Loop.
	private int loco = 0;								//Location. Used to determine where I'm moving to next.
	private bool fwd = true;								//Am I going backwards in my Line?
	private bool  inRangePlayer = false;						//If the player is in range of the enemy or not.
	private bool lookAtPlayer = true;
	
	//System
	public int  bravery = 10;							//After how many seconds I consider running away when my health is low. 10 means never.
	public int gravity = 50;								//Surprise! For flying enemies too...
	public float speed = 10;								//How fast? A player has a speed of 4.
	public int smartness = 10;							//How often I check for incoming projectiles.
	public int agility = 10;								//A dodging artificial intelligence.
	private bool amIDead = false;							//Am I dead?
	private bool amIActive = false;							//I also really had to create this one. Without it, other enemies would damage me too. This determines wether I take damage or not when an enemy hits me. You need it when you have multiple enemies near you, but don't wanna kill all at once.	
	private int theWimpFactor = 0;

	private int timeActive = 0;
	private bool canAttack = true;
	private bool canMove = true;
	
	private Vector3 dodgeMod = Vector3.zero;		//The dodge direction modifier.
	
	//The Actions
	
	public string action = "Still";				//What am I doing?
  
	//The sounds
	
	public AudioClip[] soundTaunt;
	public AudioClip soundStart;
	public AudioClip soundDie;
	public AudioClip soundHit;
	
	//Texture
	
	public Texture icon;
	

  	//In the start phase, I need to know where the player is.
   
   public void Start(){
   	// Debris is hidden until Die shows it.
   	if (debris)
   		debris.SetActiveRecursively(false);
   	if (laser)
   		laser.active = false;
    chara = GameObject.FindWithTag("Player").transform;		//This is what links the player's position to this variable.
	
	controller = (CharacterController)gameObject.GetComponent(typeof(CharacterController));		//This will allow us to actually move ourselves around.
	
	//Well, the randomness isn't perfect but it will do.
	int speedSign = UnityEngine.Random.Range(-1, 2);
	int distanceSign = UnityEngine.Random.Range(-1, 2);
	int healthSign = UnityEngine.Random.Range(-1, 2);
  	// Each sign is -1, 0 or 1. Speed and distance shift by up to 3 and health by up to 5, so a
  	// health of 25 becomes 20 to 30.
  	speed += (speedSign) * (UnityEngine.Random.Range(1, 4));
  	distanceFromPlayer += (distanceSign) * (UnityEngine.Random.Range(1, 4));
  	maximumHealth += (healthSign) * (UnityEngine.Random.Range(1, 6));
  
  }

  //Put here your enemy's AI segments. These segments will be repeated and added until the enemy dies!
   public IEnumerator damage(){
   	while(true){
   		if (amIDead)
   			break;
   		if (inRangePlayer && canAttack)
   			GUI_Game.doPlayerDamage(extraDamage, model, myEnemyNumber);
   		// A 1 in 5 chance per tick. Laser damage is separate from melee damage, so both can land
   		// in the same tick.
   		if (useLaser && canAttack && UnityEngine.Random.Range(0, 5) ==  3)
   			{
   			StartCoroutine(fireLaser());
   			if (Vector3.Distance(chara.position, transform.position) < 150)
   			GUI_Game.doPlayerDamage (extraDamage, model, myEnemyNumber);
   			}
   		// Projectiles are fired only when not in melee range, and spawn 5 units above this enemy.
   		if (useProjectile && canAttack && UnityEngine.Random.Range(0, 5) ==  2 && !inRangePlayer)
   			{
   			Instantiate(projectile, new Vector3(transform.position.x, transform.position.y + 5, transform.position.z), transform.rotation);
   			}
   		yield return new WaitForSeconds(interval);
   	}
   }

   public IEnumerator fireLaser(){
   	// The same 150 unit limit as the laser damage above.
   	if (Vector3.Distance(chara.position, transform.position) < 150){
   		audio.PlayOneShot(soundLaser);
   		laser.active = true;
   		yield return new WaitForSeconds (1);
   		laser.active = false;
   	}
   }

  //The basics of the enemy's AI. Keep in mind if you are creating one yourself that it will be checked every frame!
  public void Update () {
  	if (amIDead)
  		return;
    moving();
    if (Vector3.Distance(chara.position, transform.position) < activationDistance){
    	inRange = true;
    	if(!didMyShare && !amIActive && GUI_Game.getNewEnemy(maximumHealth, model)){
  			StartCoroutine(itsAlive());	//Do the following
  		}
  	}
   	else {
   	inRange = false;
   	if (!didMyShareOther){ //So, did he or she freeeky yoo?
   		didMyShareOther = true;
   		amIActive = false;
  			GUI_Game.enemiesActive -= 1;
   		}
   	}
  	// Die clears amIActive before its first yield, so this starts Die only once.
  	if (amIActive &&  GUI_Game.enemyHealth[myEnemyNumber] <= 0)
   		StartCoroutine(Die());
   	// If combat ended while this enemy was active, it is removed at once.
   	if (!GUI_Game.combat && amIActive)
   		Destroy(gameObject);
  }
  
  public IEnumerator stun(object idx, object wait){
  	canAttack = false;
  	action = "Stun";
  	GUI_Game.enemyHealth[myEnemyNumber] = GUI_Game.enemyHealth[myEnemyNumber] - Convert.ToInt32(idx);
   	yield return new WaitForSeconds(Convert.ToSingle(wait));
   	canAttack = true;
   	action = "Move";
  }
  
  public IEnumerator toWimp(){
  	if (bravery != 10) {
  		int i = 0;
  		int rand = UnityEngine.Random.Range(-1, 2);
  		while(action != "Wimp"){
  			i = i + 1;
  			// Wimping is checked once per second after bravery ± 1 seconds, and only below half
  			// health. Integer division means 25 / 2 = 12.
  			if (i  >= bravery + rand) {
  				if(GUI_Game.enemyHealth[myEnemyNumber] < maximumHealth / 2)
  					action = "Wimp";
  			}
  			yield return new WaitForSeconds(1);
  		}
  	}
  }
  
  public IEnumerator toDodge(){
  	if (agility != 0){
  	int rand = UnityEngine.Random.Range(-1, 2);
  	while(action != "Dodge"){
  		GameObject closestEnemy = findNearPizza();
  		var distToEnemy = closestEnemy != null ? Vector3.Distance(transform.position, closestEnemy.transform.position) : Mathf.Infinity;
  		if (distToEnemy < 10){
  			// Random.Range(1, 12 - agility) returns 1 to 10 - agility, so this hits with chance
  			// 1/(11 - agility). Agility 10 always dodges, agility 1 dodges one time in ten, and
  			// agility 0 never reaches this check.
  			if (11 - agility == UnityEngine.Random.Range(1, 12 - agility)){
	  			dodgeMod = new Vector3 (UnityEngine.Random.Range(-1, 2), 0, UnityEngine.Random.Range(-1, 2));
	  			action = "Dodge";
	  			yield return new WaitForSeconds(3);
	  			dodgeMod = Vector3.zero;
	  			action = "Move";
  			}
  		}
  		// Integer division happens before the wait, so smartness 7 to 10 gives 0 seconds and
  		// checks again almost at once, while smartness 1 gives 10 / 5 = 2 seconds.
  		yield return new WaitForSeconds((11 - smartness) / 5);
  		}
  	}
  
  }
  
   //How to locomote ala Zelda. It's actually a lot better than I thought.
  
  public void moving(){
  	Vector3 vel = Vector3.zero; Vector3 dest = Vector3.zero; Quaternion targetRotation;
  	if (action == "Locomote") {
  		// When within 5 units, move on to the next waypoint. pathType must be Line or Loop here,
  		// because any other value makes getNewPoint return null and the cast fails.
  		if (Vector3.Distance(transform.position, points[loco]) <= 5)
  			loco = (int)getNewPoint(loco);
  		// The enemy keeps its own height so the rotation toward the point stays level.
  		dest = new Vector3(points[loco].x, transform.position.y, points[loco].z);
  		if (walkAnimation != string.Empty)
  		BroadcastMessage(walkAnimation, 0);
  		vel = transform.TransformDirection(0, 0, speed / 2);
  	}
  	
  	if (action == "Dodge"){
  	dest = transform.position + dodgeMod;
  	if (walkAnimation != string.Empty)
  		BroadcastMessage(walkAnimation, 0);
  	vel = transform.forward * speed;
  	}
  	
  	if (action == "Wimp"){ //Run away from enemy!
  		GameObject nearest = findNearEnemy();
  		Transform closestEnemy = nearest != null ? nearest.transform : null;
  	 	inRangePlayer = false;	
  		if (closestEnemy != null && Vector3.Distance(closestEnemy.position, transform.position) <  250){
  		dest = new Vector3(closestEnemy.position.x, transform.position.y, closestEnemy.position.z);
		if (walkAnimation != string.Empty)
  			BroadcastMessage(walkAnimation, 0);
		if (Vector3.Distance(closestEnemy.position, transform.position) < 10){ //Okay, I'm near a friend/enemy/whatever; Go use them as back-up.
			// findNearEnemy is called again here, so SuperBot is the nearest inactive enemy at
			// this moment. It is woken only if GUI_Game grants a slot.
			enemybhav SuperBot = (enemybhav)findNearEnemy().GetComponent(typeof(enemybhav));
			if (GUI_Game.getNewEnemy(SuperBot.maximumHealth, SuperBot.model))
				SuperBot.StartCoroutine(SuperBot.itsAlive());
			action = "Move";
			}
		vel = transform.TransformDirection(0, 0, speed);
		}
  		else
  		action = "Move"; //Okay, charge (time for a bug-based joke!)
  	}
  	
  	if (action == "Move") {
  		dest = new Vector3(chara.position.x, transform.position.y, chara.position.z);
  		// Inside distanceFromPlayer, vel stays zero so the enemy holds still. inRangePlayer lets
  		// damage() hit the player.
  		if (!(Vector3.Distance(chara.position, transform.position) > distanceFromPlayer)) {
  		//Just randomly walking around. This is the stalking state. (So, NOT the full attack state!)
  			if (walkAnimation != string.Empty)
  				BroadcastMessage("returnToZero", 0);		
  			inRangePlayer = true;
  		}
  		else {
  		inRangePlayer = false;	  		
  		if (walkAnimation != string.Empty)
  			BroadcastMessage(walkAnimation, 0);
  		vel = transform.TransformDirection(0, 0, speed);
  		}
  	}
  	
  	// Still skips turning, since dest would stay zero.
  	if(action != "Still"){
  		targetRotation = Quaternion.LookRotation(dest - transform.position);
  		transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 10);
  	}
  	vel.y -= gravity * Time.deltaTime;
  	controller.Move(vel * Time.deltaTime);
  }
 
  public GameObject findNearEnemy() {
	GameObject[] gos = GameObject.FindGameObjectsWithTag("Enemy"); 
	GameObject closest = null; 
	var distance = Mathf.Infinity; 
	var position = transform.position; 
	foreach (GameObject go in gos) {
	var diff = go.transform.position - position;
	 float curDistance = diff.sqrMagnitude;
	 	enemybhav enemy = (enemybhav)go.GetComponent(typeof(enemybhav));
	  // Active enemies are skipped, which includes this one. Dead ones lost the Enemy tag in Die.
	  // Every object tagged Enemy must carry enemybhav.
	  if (curDistance < distance && !enemy.amIActive) {
	   closest = go;
	   distance = curDistance;
	   }
	 } 
   return closest;
  }
  
  public GameObject findNearPizza() {
	GameObject[] gos = GameObject.FindGameObjectsWithTag("Projectile"); 
	GameObject closest = null; 
	var distance = Mathf.Infinity; 
	var position = transform.position; 
	foreach (GameObject go in gos) {
	var diff = go.transform.position - position;
	 float curDistance = diff.sqrMagnitude;
	  if (curDistance < distance) {
	   closest = go;
	   distance = curDistance;
	   }
	 } 
   return closest;
  }
 
 
  
  public object getNewPoint (object idx){
  	int index = Convert.ToInt32(idx);
  	object result = null;
  	if (pathType == "Line"){
  		// Line goes back and forth at the ends. With 4 points it runs 0,1,2,3,2,1,0,1. It needs at
  		// least two points, because with one point it would return index 1.
  		if (index + 1 == points.Length)
  			fwd = false;
  		if (index == 0)
  			fwd = true;
  		if (fwd)	result = index + 1;
  		else		result = index - 1;
  	} else if (pathType == "Loop") {
  		// Loop wraps from the last point to the first. With 4 points, 3 goes to 0.
  		if (index + 1 == points.Length)
  			result = 0;
  		else 		result = index + 1;
  	}
  	return result;
  }
  
  	public IEnumerator itsAlive() {
  		amIActive = true;
		// myEnemyNumber indexes enemyHealth, enemImageArray and enemiesActivated, so it must be
		// set before those are touched.
		myEnemyNumber = GUI_Game.enemiesActiveGui;		
		audio.PlayOneShot(soundStart);
  		oldMusic = musicCtrl.music_numb;
  		GUI_Game.enemImageArray[myEnemyNumber] = icon;
		action = "Move";
  		if (music == true && !(musicCtrl.music_numb == -1)){
  			musicCtrl.changeMusic = true;		//Only change the music if the track is different.
  			musicCtrl.music_numb = -1;
  		}
  		// didMyShare is never cleared, so an enemy is only activated once.
  		didMyShare = true;
  		// The integer Range gives a delay of 0, 1 or 2 seconds, which staggers the start of
  		// attacks.
  		yield return new WaitForSeconds(UnityEngine.Random.Range(0, 3));
  		StartCoroutine(damage());
  		StartCoroutine(toWimp());
  		StartCoroutine(toDodge());
  	}
  
  	public IEnumerator Die() {
 	       amIDead = true;
  	       amIActive = false;
	       audio.PlayOneShot(soundDie);
  	       gameObject.tag = "Untagged";
  	       GUI_Game.enemiesActivated[myEnemyNumber] = false;
  	       // When no enemies are left active, combat ends and the counters reset.
  	       if (GUI_Game.enemiesActive == 0)
  	       		extraSpecial();
  	       if (dropStuds){	//It's randomized!
  	        	// A roll of 1 to 3 drops studs two times in three. The amount is 3 to 9 plus
  	        	// extraStuds.
  	        	var roll = UnityEngine.Random.Range(1, 4);
        	if (roll <= 2){		                
        		var rand = UnityEngine.Random.Range(3, 10) + extraStuds;
        		// The total studs never go over 500. For example, with 495 studs and rand 6, 494
        		// is not above 495, so studs becomes exactly 500.
        		if (500 - rand > GUI_Game.studs){
        			GUI_Game.studs += rand;
        			GUI_Game.gui_tooltip = "Enemy defeated. You collected " + rand + " Studs.";
        		} else {
        			GUI_Game.studs = 500;
        			GUI_Game.gui_tooltip = "Enemy defeated, but you can only carry so much cash in your pocket!";
        		}
        	}
        }
  	       if (debris){
  	       	debris.active = true;
  	       	debris.SetActiveRecursively(true);
  	       	Destroy(parts);
  	       	// The collider must have radius and height properties, as a capsule does, or
  	       	// GetProperty returns null. Shrinking both keeps the corpse from blocking the player.
  	       	collider.GetType().GetProperty("radius").SetValue(collider, 0f, null);
  	       	collider.GetType().GetProperty("height").SetValue(collider, 0f, null);
  	       }
  	       if (model == "BricksterBot Ninja" && whereAmI == string.Empty){
  	       	nvalley();
  	       	}
  	       if (model == "BricksterBot Ninja Master" && whereAmI == string.Empty){
   	       	nvalley();
   	       	}
  	
  	       if (model == "BricksterBot Jungle" && adventureIslandStart.adventureIslandProgress < 7){	//What does this do? It increments a variable in another script. It's a bit hacky but it works.
   	       	adventureIslandStart.adventureIslandRobots += 1;
   	       	GUI_Game.goal1 = "- Defeat the BricksterBots: " + adventureIslandStart.adventureIslandRobots + "/10";
   	       		if (adventureIslandStart.adventureIslandRobots == 10){
   	       		GUI_Game.goal1 = "- Talk to Achu.";
   	       		adventureIslandStart.adventureIslandProgress = 7;}
   	       }
  	
  	       if (model == "Fright Knight" && castleIslandStart.castleIslandProgress < 3){
   	       	castleIslandStart.frightKnightsDefeated += 1;
  	       	GUI_Game.goal1 = "- Defeat the Fright Knights: " + castleIslandStart.frightKnightsDefeated + "/7";
   	       	// The first knight defeated switches the music to track 1.
   	       	if (castleIslandStart.frightKnightsDefeated == 1){
   	       		musicCtrl.changeMusic = true;
  	        	musicCtrl.music_numb = 1;
  	        }
  	        if (castleIslandStart.frightKnightsDefeated == 7){
  	       		SendMessageUpwards("FrightKnightEvents", 0);
   	       			castleIslandStart.castleIslandProgress = 3;
   	       		}
   	       }
  	
  	       if (whereAmI == "Hexagon"){
  	       LC_Start.LC_hexagonBBots += 1;
  	       GUI_Game.goal1 = "- Defeat the BricksterBots at the Hexagon: " + LC_Start.LC_hexagonBBots + "/15";
  	       if (LC_Start.LC_hexagonBBots == 15){
  	       // This 15 second wait comes before the 25 second wait at the end, so a Hexagon bot that
  	       // finishes the set lingers about 40 seconds.
  	       yield return new WaitForSeconds(15);
   	       SendMessageUpwards("cityHall", 0);
   	       }
   	       }
  	       
  	       if (whereAmI == "Pirate Bay" && pirateBayStart.bricksterBotsDefeated < 10){
  	       // While progress is 1 the counter stops at 9. Only progress 2 can raise it to 10 and
  	       // show it in the goal text.
  	       if (pirateBayStart.bricksterBotsDefeated != 9 && pirateBayStart.pirateBayProgress == 1)
  	       	pirateBayStart.bricksterBotsDefeated += 1;
  	       if (pirateBayStart.pirateBayProgress == 2){
  	       	pirateBayStart.bricksterBotsDefeated += 1;
  	        GUI_Game.goal1 = "- Defeat the BricksterBots: " + pirateBayStart.bricksterBotsDefeated + "/10";
  	        }
  	       if (pirateBayStart.bricksterBotsDefeated == 10)
  	       {
  	       	pirateBayStart.pirateBayProgress = 3;
  	       	GUI_Game.goal1 = "- Talk to Redbeard!";
  	       }
  	       }
  	       
  	       if (whereAmI == "Ying Yang Island"){
  	       ninjaValleyStart.NV_yiyaisleEnemiesGone += 1;
  	       GUI_Game.goal1 = "- Defeat the army at Ying Yang Island: " + ninjaValleyStart.NV_yiyaisleEnemiesGone + "/20";
  	       if (ninjaValleyStart.NV_yiyaisleEnemiesGone == 20)
  	       {
  	       		// Two frames pass after the teleport before the progress changes.
  	       		chara.position = new Vector3(1132, 19, 1455);
  	       		chara.eulerAngles = new Vector3(0, 315, 0);
  	       		yield return null;
  	       		yield return null;
  	     		ninjaValleyStart.NV_progress = 6;
  	       }
  	       }
  	       
  	       if (whereAmI == "Sandy Bay Beach"){
  	       sandyBayStart.sandyBayBeachBots += 1;
  	       GUI_Game.goal1 = "- Secure the beach: " + sandyBayStart.sandyBayBeachBots + "/15";
  	       if (sandyBayStart.sandyBayBeachBots == 15){
  	       		sandyBayStart.sandyBayProgress = 6;
  	       		GameObject newPeople = GameObject.Find("People Beach");
  	       		GameObject oldPeople = GameObject.Find("People");
  	       		GameObject oldEnemies = GameObject.Find("Enemies");
  	       		newPeople.SetActiveRecursively(true);
  	       		Destroy(oldPeople);
  	       		Destroy(oldEnemies);
  	       	}
       		}
  	       
  	       if (model == "Villager"){
  	       adventureIslandStart.adventureIslandIslanders += 1;
  	       if (adventureIslandStart.adventureIslandIslanders == 5)
  	       SendMessageUpwards("showDialog", 0);	       
  	       }
  	       
  	       //Destruction.
  	       
  	yield return new WaitForSeconds(25);
  	Destroy(gameObject);
  }
  
  public void extraSpecial(){
     	if (music){	//This requires the musicCtrl.js script that's included in the game.
        	musicCtrl.changeMusic = true;
  		musicCtrl.music_numb = 1;
  	}
  	GUI_Game.combat = false;
  	GUI_Game.enemiesActiveGui = 0;
  	GUI_Game.enemiesActive = 0;
  }
  
  public void nvalley(){
  	ninjaValleyStart.NV_numbOfBots += 1;
  	// Counts above 10 leave the goal text alone.
  	if (ninjaValleyStart.NV_numbOfBots > 10)
  		return;
  	if (ninjaValleyStart.NV_numbOfBots == 10){
  		ninjaValleyStart.NV_progress = 2;
  		GUI_Game.goal1 = "- Talk to Genshin!";
  	} 	else
  		GUI_Game.goal1 = "- Defeat Ninja BricksterBots: " + ninjaValleyStart.NV_numbOfBots + "/10";
   }
   
   public IEnumerator OnCollisionEnter (Collision pizza){
  	if (amIDead)
  		yield break;
   	if (amIActive){
   		int idx = 0;
   		GUI_Game gui = (GUI_Game)chara.GetComponent(typeof(GUI_Game));
   			if (pizza.gameObject.tag == "Projectile"){
   				// A projectile's name must be an integer, which is used as its damage. Retagging
   				// it stops findNearPizza from seeing it and keeps it from hitting twice.
   				idx = int.Parse(pizza.gameObject.name);
   				pizza.gameObject.tag = "Dead Projectile";
   			}
   			if (pizza.gameObject.tag == "Draggable"){
   				// A dragged object's damage is its mass truncated to an int. It is retagged for 5
   				// seconds so it can't hit again at once.
   				idx = (int)pizza.rigidbody.mass;
   				pizza.gameObject.tag = "Dead Draggable";
   				gui.doEnemyDamage(myEnemyNumber, idx);
   				yield return new WaitForSeconds(5);
   				pizza.gameObject.tag = "Draggable";
   				yield break;
   		  	}
   		// Collisions with anything else deal 0 damage.
   		gui.doEnemyDamage(myEnemyNumber, idx);
   			
   	}
   
   	else {
   		// Bumping into an inactive enemy wakes it just as coming near it does.
   		if (!didMyShare && !amIActive && GUI_Game.getNewEnemy(maximumHealth, model))
   		StartCoroutine(itsAlive());
   	}
   }

public void Main () {}
}
