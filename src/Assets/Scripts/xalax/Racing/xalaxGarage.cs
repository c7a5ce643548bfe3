/*
 * Draws the garage menu. The left column of buttons sets dialogName and dialogString, and
 * dialogName then picks which panel is drawn on the right. The Choose Race panel offers a Race!
 * button that calls race. The Upgrade Car panel spends and refunds GUI_Game.studs to change the
 * static car stats. Because those stats are static, every instance shares them.
 */
using UnityEngine;
using System;

[Serializable]
public class xalaxGarage : MonoBehaviour {
	public string dialogName = "Choose Race";
	public string dialogString = "Select your race and prepare to start your engines!";
	public string infoName = string.Empty;
	public string infoDesc = string.Empty;
	/// <summary>
	/// Upgrade levels run from 0 to 10, checked by the buttons below.
	/// </summary>
	public static int xalaxCarSpeed = 2;
	public static int xalaxCarChasis = 2;
	public static int xalaxCarTurn = 2;
	public static int race1 = 0;
	public static int race2 = 0;
	public static int race3 = 0;
	public static int race4 = 0;
	public static int RocketRacer = 0;
	public Texture imgRocketRacer;
	public Texture imgDome;
	public Texture imgSubzero;
	public Texture imgGear;
	public Texture imgSnake;
	public Texture imgPulse;
	public Texture imgWarrior;
	public AudioClip soundButton;
	public AudioClip soundSky;
	public AudioClip soundBillDing;
	public AudioClip soundMotor;
	public AudioClip soundChange;
	public AudioClip soundChaChing;
	public GUISkin Skin;
	public void OnGUI() {
		GUI.skin = Skin;
		GUI.Box(new Rect(10,Screen.height-210,500,200),dialogName);
		GUI.Label(new Rect(15,Screen.height-185,485,50),dialogString);
		if(GUI.Button(new Rect(15,Screen.height-160,150,21),"Choose Race")) {
			dialogName = "Choose Race";
			dialogString = "Select your race and prepare to start your engines!";
			audio.PlayOneShot(soundButton);
		}
		if(GUI.Button(new Rect(15,Screen.height-135,150,21),"Info")) {
			dialogName = "Info";
			dialogString = "Click a button to get more info about the topic.";
			audio.PlayOneShot(soundButton);
		}
		if(GUI.Button(new Rect(15,Screen.height-110,150,21),"Upgrade Car")) {
			dialogName = "Upgrade Car";
			dialogString = "Use the controls to use your studs to upgrade your vehicle!";
			audio.PlayOneShot(soundButton);
		}
		if(GUI.Button(new Rect(15,Screen.height-85,150,21),"Exit to Starship")) {
			audio.PlayOneShot(soundButton);
		}
		if(GUI.Button(new Rect(15,Screen.height-60,150,21),"Exit to Menu")) {
			audio.PlayOneShot(soundButton);
		}
		if(GUI.Button(new Rect(15,Screen.height-35,150,21),"Exit Game")) {
			audio.PlayOneShot(soundButton);
		}
		//CHOOSE RACE
		if(dialogName=="Choose Race") {
			if(GUI.Button(new Rect(265,Screen.height-35,200,20),"Race!")) race();
		}
		if(dialogName=="Upgrade Car") {
			GUI.Label(new Rect(300,Screen.height-165,200,22),"Studs to spend: "+GUI_Game.studs);
			
			// The price of the next level is 5 times the current level, so going from level 2 to 3
			// costs 10.
			int spdCost = 5*xalaxCarSpeed;
			int chsCost = 5*xalaxCarChasis;
			int trnCost = 5*xalaxCarTurn;
			
			if(GUI.Button(new Rect(215,Screen.height-140,25,25),"-")) if(xalaxCarSpeed>0) {
				// The refund is the price paid for the last step. At level 3 the cost is 15, so
				// 15-5 = 10 is returned, which matches the 10 paid to go from 2 to 3.
				GUI_Game.studs = GUI_Game.studs+spdCost-5;
				xalaxCarSpeed--;
			}
			GUI.Label(new Rect(245,Screen.height-135,120,25),"Speed: "+xalaxCarSpeed+"/10 Cost: "+spdCost);
			// A raise needs a level below 10 and enough studs to pay the current cost.
			if(GUI.Button(new Rect(365,Screen.height-140,25,25),"+")) if(xalaxCarSpeed<10 && GUI_Game.studs>=spdCost) {
				GUI_Game.studs = GUI_Game.studs-spdCost; 
				xalaxCarSpeed++;
			}
			
			// The chassis buttons follow the same pricing and refund rules as speed.
			if(GUI.Button(new Rect(215,Screen.height-110,25,25),"-")) if(xalaxCarChasis>0) {
				GUI_Game.studs = GUI_Game.studs+chsCost-5;
				xalaxCarChasis--;
			}
			GUI.Label(new Rect(245,Screen.height-105,120,25),"Chasis: "+xalaxCarChasis+"/10 Cost: "+chsCost);
			if(GUI.Button(new Rect(365,Screen.height-110,25,25),"+")) if(xalaxCarChasis<10 && GUI_Game.studs>=chsCost) {
				GUI_Game.studs = GUI_Game.studs-chsCost; 
				xalaxCarChasis++;
			}
		}
	}
	public void race() {
	}
	public void Main() {}
}
