/*
 * Runs the jammed door: within 10 units the interact button pauses time and opens a dialog whose
 * text follows Level2Start.houseProgress. Closing the dialog at stage 1 moves the stage to 2, and
 * closing it at stage 2 loads the next scene. So after the oven, two visits are needed to leave.
 */
using System;
using UnityEngine;

[Serializable]
public class PepperHouseDoor : MonoBehaviour
{
	public Transform chara;

	public AudioClip soundButton;

	public AudioClip sound_newquest;

	public AudioClip sound_open;

	private bool inRange;

	private bool showGui;

	private string message;

	public GUISkin Skin;

	public PepperHouseDoor()
	{
		this.inRange = false;
		this.showGui = false;
		this.message = string.Empty;
	}

	public void Update()
	{
		if (Vector3.Distance(this.chara.position, base.transform.position) < 10f)
		{
			GUI_Game.gui_tooltip = "A Door";
			this.inRange = true;
		}
		else
		{
			this.inRange = false;
		}
		if (this.inRange && Input.GetButtonDown("Fire3"))
		{
			Time.timeScale = 0.0001f;
			this.showGui = true;
		}
		// At stage 2 neither text matches, so the stage-1 message is shown again on the second
		// visit.
		if (Level2Start.houseProgress == 0)
		{
			this.message = "The door is jammed. Maybe if something very hot were to warm it up, you could open it?";
		}
		if (Level2Start.houseProgress == 1)
		{
			this.message = "You open the door. (Interact again to go outside)";
		}
	}

	public void OnGUI()
	{
		if (this.showGui)
		{
			this.guiCtrl();
		}
	}

	public void guiCtrl()
	{
		if (!GUI_Game.dialogBox("Small", this.message, "LEGO Island 3!", "[Continue]", this.Skin))
		{
			return;
		}
		this.showGui = false;
		base.audio.PlayOneShot(this.soundButton);
		Time.timeScale = 1f;
		// At stage 0 closing changes nothing, so the door stays jammed until the oven raises the
		// stage.
		if (Level2Start.houseProgress == 1)
		{
			Level2Start.houseProgress = 2;
		}
		else if (Level2Start.houseProgress == 2)
		{
			Application.LoadLevel("LEGO Island Destroyed");
		}
	}

	public void Main()
	{
	}
}
