/*
 * Runs the Sam Sinister boss. awaken starts the four looping part animations, a patrol back and
 * forth between two points, and a slow health regeneration. Each collision with an object named
 * Fireball costs 20 health, doubles speed and shows the back object for five seconds, during which
 * further hits are ignored. At zero health or below, the defeat dialog opens. Passing its four
 * lines records the island as complete and loads the USS LEGO Island scene.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class adventureIslandSinister : MonoBehaviour
{
	private bool amIActive = false;

	private int speed = 5;
	private bool wasHit = false;
	private int health = 100;

	/// <summary>
	/// Index into points of the current patrol target. newLoco toggles it between 0 and 1, so only
	/// the first two points are used.
	/// </summary>
	private int loco = 0;

	public GameObject[] points;
	public GameObject[] parts;

	public AudioClip soundHit;

	public GUIStyle boxHealth;
	public GameObject back;

	private bool showGui = false;

	private string message = String.Empty;
	private int messageNumb = 1;
	private string charaName = String.Empty;

	public AudioClip soundButton;
	public AudioClip soundPepper;
	public AudioClip soundSinister;
	private AudioClip soundToPlay;

	public Texture iconSinister;

	public GUISkin Skin;

	public void Start()
	{
		transform.localScale = Vector3.zero;
	}

	public void awaken()
	{
		amIActive = true;

		// Parts 0 and 1 loop forward at speed 1.5 and parts 2 and 3 loop in reverse, so parts
		// needs at least four entries.
		for (int i = 0; i < 2; i++)
		{
			parts[i].animation[parts[i].animation.clip.name].speed = 1.5f;
			parts[i].animation.wrapMode = WrapMode.Loop;
			parts[i].animation.Play();
		}

		for (int i = 2; i < 4; i++)
		{
			parts[i].animation[parts[i].animation.clip.name].speed = 1.5f * -1;
			parts[i].animation.wrapMode = WrapMode.Loop;
			parts[i].animation.Play();
		}

		StartCoroutine(locomote());
		StartCoroutine(recharge());
	}

	public IEnumerator onHit()
	{
		// Hits during the five-second window are dropped. After the final hit wasHit stays true,
		// so no more damage is taken.
		if (wasHit) yield break;

		health -= 20;
		wasHit = true;
		back.active = true;
		speed *= 2;
		audio.PlayOneShot(soundHit);

		if (health > 0)
		{
			yield return new WaitForSeconds(5);
			wasHit = false;
			back.active = false;
			// Halving undoes the doubling: for example, 5 becomes 10 on a hit and returns to 5
			// afterwards.
			speed = speed / 2;
		}
		else
		{
			GUI_Game.openCloseDialog(true, true);
			showGui = true;
			audio.PlayOneShot(soundSinister);
		}
	}

	public int newLoco()
	{
		if (loco == 0) return 1;
		return 0;
	}

	public void OnCollisionEnter(Collision trigger)
	{
		if (trigger.gameObject.name == "Fireball")
		{
			StartCoroutine(onHit());
			// The fireball is destroyed even when onHit ignores the hit.
			Destroy(trigger.gameObject);
		}
	}

	public IEnumerator recharge()
	{
		while (true)
		{
			// Adds 1 every 3 seconds until health is back at 100. For example, 80 after one hit
			// returns to full in about a minute.
			if (health != 100) health += 1;
			yield return new WaitForSeconds(3);
		}
	}

	public void OnGUI()
	{
		GUI.skin = Skin;
		if (!amIActive) return;
		healthGui();

		if (!showGui) return;
		if (GUI_Game.dialogBox("Small", message, charaName, "[Continue]", Skin))
		{
			messageNumb += 1;
			audio.PlayOneShot(soundButton);
			audio.PlayOneShot(soundToPlay);
			if (messageNumb == 5)
			{
				GUI_Game.openCloseDialog(false, true);
				showGui = false;
				messageNumb = 1;
				// totalProgress counts up only the first time the island is finished.
				if (!(GUI_Game.adventureIsland == 1)) GUI_Game.totalProgress += 1;
				GUI_Game.adventureIsland = 1;
				Application.LoadLevel("USS LEGO Island");
			}
		}
	}

	public void healthGui()
	{
		// The bar width in pixels equals health, so it shrinks from 100 as damage is taken.
		GUI.Box(new Rect(Screen.width / 2 - 20, 15, health, 25), String.Empty, boxHealth);
		GUI.Box(new Rect(Screen.width / 2 - 70, 10, 45, 45), iconSinister);
	}

	public IEnumerator locomote()
	{
		while (true)
		{
			transform.LookAt(points[loco].transform.position);
			// Within 3 units of the target, the patrol switches to the other point.
			if (Vector3.Distance(transform.position, points[loco].transform.position) < 3) loco = newLoco();

			Vector3 direction = transform.TransformDirection(-Vector3.forward);
			transform.Translate(direction * speed * Time.deltaTime);
			yield return null;
		}
	}

	public void Update()
	{
		if (messageNumb == 1)
		{
			charaName = "Pepper Roni";
			message = "How do you like that, Sam Baron Sinister?";
			soundToPlay = soundSinister;
		}

		if (messageNumb == 2)
		{
			charaName = "Sam Sinister";
			message = "YEEOWCH! Fine Pepper, you win this time!";
			soundToPlay = soundPepper;
		}

		if (messageNumb == 3)
		{
			charaName = "Pepper Roni";
			message = "I always win, dude.";
			soundToPlay = soundSinister;
		}

		if (messageNumb == 4)
		{
			charaName = "Sam Sinister";
			message = "GR... take your bricks! I have better things to attend to.";
			soundToPlay = soundButton;
		}
	}

	public void Main()
	{
	}
}
