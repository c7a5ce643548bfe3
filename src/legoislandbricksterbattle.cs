/*
 * Runs the boss fight. Enabling the object starts startBattle, which shows the health bar and
 * plays a taunt after 15 seconds. Update moves the boss along its local negative x and tilts it to
 * the ground below. Each projectile hit costs 15 health; at 0 or less a defeat dialog freezes time
 * and sets the shared stage to 5. Its Continue resumes time, sets the next goal, switches music
 * and destroys the boss.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class legoislandbricksterbattle : MonoBehaviour
{
	private bool showGui;

	public AudioClip bxsterTaunt;

	public AudioClip bxsterHit;

	public AudioClip soundButton;

	public AudioClip charaSound;

	public AudioClip soundNewGoal;

	private bool bricksterActive;

	public Texture bxster_icon;

	public Transform[] points;

	private int bricksterHealth;

	private bool showDialog;

	private bool amIDead;

	public GUISkin mySkin;

	public GUIStyle boxHealth;

	private int loco;

	public legoislandbricksterbattle()
	{
		this.showGui = false;
		this.bricksterActive = false;
		this.bricksterHealth = 100;
		this.showDialog = false;
		this.amIDead = false;
		this.loco = 0;
	}

	public IEnumerator auxUpdate()
	{
		// Hits cost 15 and healing adds 3, so every health value is 100 minus a multiple of 3 and
		// healing stops exactly at 100. For example, 85 heals to 100 in five steps.
		while (this.bricksterHealth > 0)
		{
			Vector3 scale = base.transform.localScale;
			scale.x = -0.15f;
			base.transform.localScale = scale;
			if (this.bricksterHealth != 100)
			{
				this.bricksterHealth = this.bricksterHealth + 3;
			}
			yield return new WaitForSeconds(2f);
		}
	}

	public void OnEnable()
	{
		base.gameObject.SetActiveRecursively(true);
		this.StartCoroutine_Auto(this.startBattle());
	}

	public void Update()
	{
		base.transform.Translate(-Time.deltaTime * 12f, 0f, 0f);
		RaycastHit raycastHit = default(RaycastHit);
		// Aligns the forward axis with the ground normal found within 50 units below; with no hit
		// the rotation is kept.
		if (Physics.Raycast(base.transform.position, -Vector3.up, out raycastHit, 50f))
		{
			Quaternion rotation = Quaternion.FromToRotation(Vector3.forward, raycastHit.normal);
			base.transform.rotation = rotation;
		}
	}

	public IEnumerator startBattle()
	{
		((MeshCollider)base.collider).convex = true;
		this.showGui = true;
		yield return new WaitForSeconds(15f);
		base.audio.PlayOneShot(this.bxsterTaunt);
	}

	public void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag != "Projectile")
		{
			return;
		}
		base.audio.PlayOneShot(this.bxsterHit);
		this.bricksterHealth = this.bricksterHealth - 15;
		// After retagging, this projectile fails the tag check on any later contact, so it counts
		// only once.
		collision.gameObject.tag = "Dead Projectile";
		// Without healing, seven hits are needed: six leave 10 and the seventh gives -5.
		if (this.bricksterHealth > 0)
		{
			return;
		}
		this.showDialog = true;
		GUI_Game.dialogOpen = true;
		base.audio.PlayOneShot(this.charaSound);
		this.showGui = false;
		legoIslandStart.legoIslandProgress = 5;
		Time.timeScale = 1E-05f;
	}

	public void OnGUI()
	{
		GUI.skin = this.mySkin;
		if (this.showGui)
		{
			GUI.Box(new Rect(Screen.width / 2 - 100, 20f, 75f, 50f), this.bxster_icon);
			// The bar is bricksterHealth pixels wide, so it shrinks by 15 per hit.
			GUI.Box(new Rect(Screen.width / 2 - 20, 25f, this.bricksterHealth, 25f), string.Empty, this.boxHealth);
		}
		if (!this.showDialog)
		{
			return;
		}
		GUI.Box(new Rect(Screen.width / 2 - 120, Screen.height / 2 - 70, 240f, 140f), "The Brickster");
		GUI.Label(new Rect(Screen.width / 2 - 110, Screen.height / 2 - 55, 220f, 105f), "Argh! The wheels are jammed! You got me this time, Pepper. But I'll be back!");
		if (!GUI.Button(new Rect(Screen.width / 2 - 110, Screen.height / 2 + 45, 220f, 20f), "[Continue]"))
		{
			return;
		}
		this.showDialog = false;
		base.audio.PlayOneShot(this.soundNewGoal);
		Time.timeScale = 1f;
		GUI_Game.dialogOpen = false;
		GUI_Game.goal1 = "- Talk to Sky.";
		musicCtrl.changeMusic = true;
		musicCtrl.music_numb = 4;
		UnityEngine.Object.Destroy(base.gameObject);
	}

	public void Main()
	{
		this.StartCoroutine_Auto(this.auxUpdate());
	}
}
