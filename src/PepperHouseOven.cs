/*
 * Gives the item that unlocks the door. Within 10 units the interact button pauses time and opens
 * a dialog. Closing it at stage 0 puts Pizza into the first item slot and raises
 * Level2Start.houseProgress to 1. At any later stage the dialog only reports an empty oven.
 */
using System;
using UnityEngine;

[Serializable]
public class PepperHouseOven : MonoBehaviour
{
	public Transform chara;

	public bool showGui;

	public bool inRange;

	public string message;

	public AudioClip soundButton;

	public GUISkin Skin;

	public PepperHouseOven()
	{
		this.showGui = false;
		this.inRange = false;
		this.message = string.Empty;
	}

	public void Update()
	{
		if (Vector3.Distance(this.chara.position, base.transform.position) < 10f)
		{
			GUI_Game.gui_tooltip = "Fridge/Oven";
			this.inRange = true;
		}
		else
		{
			this.inRange = false;
		}
		if (this.inRange && Input.GetButtonDown("Fire3"))
		{
			this.showGui = true;
			Time.timeScale = 0.0001f;
		}
		if (Level2Start.houseProgress == 0)
		{
			this.message = "You pick up a set of plain cheese pizzas! Maybe you can use these to unjam the door...";
		}
		else
		{
			this.message = "There is nothing in here...";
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
		// Only stage 0 changes state, so reopening the oven does not hand out the item or move the
		// stage again.
		if (Level2Start.houseProgress == 0)
		{
			GUI_Game.items[0] = "Pizza";
			Level2Start.houseProgress = 1;
		}
	}

	public void Main()
	{
	}
}
