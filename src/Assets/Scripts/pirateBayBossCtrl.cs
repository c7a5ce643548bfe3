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
		UnityEngine.GameObject gameObj;
		gameObj = ((UnityEngine.GameObject)(UnityEngine.GameObject.FindWithTag("Player")));
		chara = gameObj.transform;
	}
	
	public void  Update()
	{
		if (UnityEngine.Vector3.Distance(((UnityEngine.Component)(chara)).transform.position, ((UnityEngine.Component)this).transform.position) < 15)
		{
			if (!inRange)
				GUI_Game.gui_tooltip = "Helm";
			inRange = true;
		}
		else
		{
			inRange = false;
		}
		if (inRange && !atWar && pirateBayBossCtrl.enemyCannons > 0 && UnityEngine.Input.GetButtonDown("Fire3") && GUI_Game.openCloseDialog(true, true))
		{
			((UnityEngine.Component)this).audio.PlayOneShot(soundNewGoal);
			atWar = true;
			showGui = true;
			for (int i = 0; i < UnityScript.Lang.Extensions.get_length(((System.Array)(enemyCannonsArray))); i++)
			{
				UnityEngine.GameObject gun;
				gun = enemyCannonsArray[Boo.Lang.Runtime.RuntimeServices.NormalizeArrayIndex(((System.Array)(enemyCannonsArray)), i)];
				object cannonCtrl = gun.GetComponent(typeof(pirateBayBossCannonEmen));
				UnityScript.Lang.UnityRuntimeServices.Invoke(cannonCtrl, "awaken", new object[] {  }, typeof(UnityEngine.MonoBehaviour));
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
			if (pirateBayBossCtrl.enemyCannons == 0)
			{
				yield return this.StartCoroutine(this.destroyEnemy());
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
			((UnityEngine.Component)this).audio.PlayOneShot(soundButton);
			if (messageNumb == 4)
			{
				GUI_Game.openCloseDialog(false, true);
				showGui = false;
				messageNumb = 1;
				atWar = true;
				this.StartCoroutine(this.awaken());
				this.StartCoroutine(this.timer());
			}
		}
	}
	
	public System.Collections.IEnumerator  timer()
	{
		while (atWar)
		{
			timeSpent = timeSpent + 1;
			yield return new UnityEngine.WaitForSeconds(1);
		}
	}
	
	public System.Collections.IEnumerator  destroyEnemy()
	{
		((UnityEngine.Component)this).audio.PlayOneShot(soundBoom);
		enemyShip.animation.Play();
		yield return new UnityEngine.WaitForSeconds(7);
		((UnityEngine.Component)this).audio.PlayOneShot(soundNewGoal);
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(side, "Pirate"))
		{
			GUI_Game.goal1 = "- Talk to Captain Redbeard!";
		}
		else
		{
			GUI_Game.goal1 = "- Talk to Admiral Broadside!";
		}
		atWar = false;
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
