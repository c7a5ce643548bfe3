/// <summary>
/// Runs the helm-triggered ship battle. Pressing Fire3 within 15 units wakes every enemy cannon and
/// opens a three-page briefing, and finishing the briefing starts the awaken and timer coroutines.
/// awaken polls the static enemyCannons count until it reaches zero. destroyEnemy then plays the
/// sinking, sets the next goal, awards a time bonus and clears atWar, which ends both coroutines.
/// </summary>
[System.Serializable]public class pirateBayBossCtrl : UnityEngine.MonoBehaviour
{
	private bool showGui = false;
	
	public UnityEngine.GameObject[] enemyCannonsArray;
	
	public static int playerCannons = 7;
	
	public static int enemyCannons = 7;
	
public UnityEngine.GameObject bossObject;
	
private bool inRange = false;
	
	public string side = string.Empty;
	
private UnityEngine.Transform chara;
	
private string message = string.Empty;
	
private int messageNumb = 1;
	
public UnityEngine.GameObject enemyShip;
	
private bool atWar = false;
	
private int timeSpent = 0;
	
public UnityEngine.AudioClip soundNewGoal;
	
public UnityEngine.AudioClip soundButton;
	
public UnityEngine.AudioClip soundBoom;
	
public UnityEngine.GUISkin Skin;
	
	public void  Start()
	{
		chara = UnityEngine.GameObject.FindWithTag("Player").transform;
	}
	
	public void  Update()
	{
		if (UnityEngine.Vector3.Distance(chara.position, transform.position) < 15)
		{
			if (!inRange)
				GUI_Game.gui_tooltip = "Helm";
			inRange = true;
		}
		else
		{
			inRange = false;
		}
		// atWar is set here, before the briefing ends, so this branch cannot start again during
		// the battle. The enemyCannons > 0 check blocks a restart after a win.
		if (inRange && !atWar && enemyCannons > 0 && UnityEngine.Input.GetButtonDown("Fire3") && GUI_Game.openCloseDialog(true, true))
		{
			audio.PlayOneShot(soundNewGoal);
			atWar = true;
			showGui = true;
			for (int i = 0; i < enemyCannonsArray.Length; i++)
			{
				UnityEngine.GameObject gun = enemyCannonsArray[i];
				gun.GetComponent<pirateBayBossCannonEmen>().awaken();
			}
		}
		if (messageNumb == 1)
		{
			message = "NEW GOAL: Use the cannons to defeat the Brickster\'s forces!";
		}
		if (messageNumb == 2)
		{
			message = "You can also use pizza to deflect cannon balls.";
		}
		if (messageNumb == 3)
		{
			message = "Use the space bar to fire, and good luck!";
		}
	}
	
	public System.Collections.IEnumerator  awaken()
	{
		bossObject.active = true;
		bossObject.SetActiveRecursively(true);
		while (atWar)
		{
			if (enemyCannons == 0)
			{
				// Waits for destroyEnemy to finish; it clears atWar, which ends this loop.
				yield return StartCoroutine(destroyEnemy());
			}
			yield return null;
		}
	}
	
	public void  OnGUI()
	{
		if (!showGui)
		{
			return;
		}
		if (GUI_Game.dialogBox("Small", message, "LEGO Island 3", "[Continue]", Skin))
		{
			messageNumb = messageNumb + 1;
			audio.PlayOneShot(soundButton);
			// There are three pages, so the fourth click closes the briefing and resets
			// messageNumb for any later showing.
			if (messageNumb == 4)
			{
				GUI_Game.openCloseDialog(false, true);
				showGui = false;
				messageNumb = 1;
				atWar = true;
				StartCoroutine(awaken());
				StartCoroutine(timer());
			}
		}
	}
	
	public System.Collections.IEnumerator  timer()
	{
		while (atWar)
		{
			// Counts once per second from the end of the briefing. The increment comes before the
			// wait, so a second that has started already counts.
			timeSpent = timeSpent + 1;
			yield return new UnityEngine.WaitForSeconds(1);
		}
	}
	
	public System.Collections.IEnumerator  destroyEnemy()
	{
		audio.PlayOneShot(soundBoom);
		enemyShip.animation.Play();
		yield return new UnityEngine.WaitForSeconds(7);
		audio.PlayOneShot(soundNewGoal);
		if (side == "Pirate")
		{
			GUI_Game.goal1 = "- Talk to Captain Redbeard!";
		}
		else
		{
			GUI_Game.goal1 = "- Talk to Admiral Broadside!";
		}
		atWar = false;
		// The bonus is 200 minus the seconds spent: 150 s gives 50 points, and 200 s or more gives
		// none.
		int bonusPoints = 200 - timeSpent;
		if (bonusPoints > 0)
		{
			GUI_Game.points = GUI_Game.points + bonusPoints;
		}
		pirateBayStart.pirateBayProgress = 11;
	}
	
	public void  Main()
	{
	}
}
