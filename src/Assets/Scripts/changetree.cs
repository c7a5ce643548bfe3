using UnityEngine;
using System.Collections;

public class changetree : MonoBehaviour
{
	/// <summary>
	/// Set only by auxUpdate; clicks are ignored while this is false.
	/// </summary>
	private bool inRange = false;				//Whether the use is close enough
	private bool showGui = false;				//Show the GUI
	public AudioClip soundHonkHonk;			//The sound that is played when the color is applied
	
	public string whatAmI = "Pine Tree";  //The type of object (Pine Tree, Palm Tree, Banyan)
	
	private int whatAmInt = 0; //Internal type of object
	private float colorRed = 0;
	private float colorBlue = 0;
	private float colorGreen = 0;
	
	public int[] transformY;  //y scale stuff
	
	public string startColor = "Green"; //The color that the object originally started as
	
	public GUIStyle previewColor;
	
	public GUISkin Skin; //GUI's Skin
	
	private Shader shader1 = Shader.Find("Diffuse");
	private Shader shader2 = Shader.Find("Transparent/Diffuse");
	private Shader shader3 = Shader.Find("Nature/Soft Occlusion Leaves");
	private Shader shader4 = Shader.Find("Nature/Soft Occlusion Bark");
	
	public IEnumerator Main()
	{
		yield return StartCoroutine("auxUpdate");  //start the range check loop
	}
	
	public void Start()
	{		
		//set up internal variables for whatAmInt, colorRed, colorGreen, colorBlue
		
		if(whatAmI == "Palm Tree" || whatAmI == "Banyan")
		{
			whatAmInt = 0;
			if(startColor == "Green")  //Getting the color
			{
				renderer.materials[1].color = Color.green;
				colorGreen = 1;
			}
			if(startColor == "Red")
			{
				renderer.materials[1].color = Color.red;
				colorRed = 1;
			}
			if(startColor == "Yellow")
			{
				renderer.materials[1].color = Color.yellow;
				colorRed = 1;
				colorGreen = 1;
			}
		}
		// A whatAmI matching none of the names keeps whatAmInt 0 and all channels at 0.
		if(whatAmI == "Pine Tree")
			whatAmInt = 1;
		if(whatAmI == "Streetlamp")
			whatAmInt = 2;		
		if(whatAmInt != 0)  //Pine trees and streetlamps start at the color they have
		{
			colorRed = renderer.materials[0].color.r;
			colorGreen = renderer.materials[0].color.g;
			colorBlue = renderer.materials[0].color.b;
		}
	}
	
	public void applyColor()  //function that applies the color.  Called when OK is clicked.
	{
		// The Banyan is only ever tinted on material 1, and that is done live in Update.
		if(whatAmI != "Banyan")
			renderer.materials[0].color = new Color(colorRed, colorGreen, colorBlue, 1.0f);
		if(whatAmI == "Palm Tree")
			renderer.materials[1].color = new Color(colorRed, colorGreen, colorBlue, 1.0f);
	}
	
	public IEnumerator auxUpdate() 
	{
		// Throws if no object carries the "Player" tag.
		GameObject player = GameObject.FindWithTag("Player");					//Finds the object with the tag "Player"
		// Distance is in world units, measured from this object's pivot.
		if (Vector3.Distance(player.transform.position, transform.position) < 34)	//If the distance is less than 34...
			inRange = true;														//...set the inRange variable to true
		else																		//otherwise...
			inRange = false;														//...set it to false
		// Waits half a second before sending auxUpdate again, so the range check does not run
		// every frame.
		yield return new WaitForSeconds(0.5f);
		SendMessage("auxUpdate");
	}
	
	public void OnMouseDown()
	{
		if(inRange == true)				//if player hits the object (i.e. if it is within range and you click it)
		{
			showGui = true;				//show the GUI
			GUI_Game.dialogOpen = true;	//let the game know that there is a dialog open
		}
	}
	
	public void Update()
	{
		// Writes the slider values to the material every frame while the dialog is open. This is
		// the live preview, so the last preview colour is still on the material when the dialog
		// closes.
		if(showGui)
		{
			if(whatAmI == "Palm Tree" || whatAmI == "Banyan")  //If the object is a tree...
				renderer.materials[1].color = new Color(colorRed, colorGreen, colorBlue, 1.0f);  //...then apply the color to the tree's mesh
			else  //otherwise..
				renderer.materials[0].color = new Color(colorRed, colorGreen, colorBlue, 1.0f);  //...color the first material because the material order for pine trees and streetlamps differs from palm trees and the banyan.
		}
	}
	
	public void OnGUI()				//when the gui is shown...
	{
		GUI.skin = Skin;			//Set the GUI's skin
		if(showGui)
		{
			// The box is centred at 400x300. On a 1024x768 screen it spans x 312 to 712 and y 234
			// to 534, and the Okay button sits at y 504.
			GUI.Box(new Rect (Screen.width/2 - 200, Screen.height/2 - 150, 400, 300),  "Customize");//The background/main box
			if (GUI.Button(new Rect (Screen.width/2 - 190, Screen.height/2 + 120, 380, 22), "Okay!")) //button to ok the dialog
			{
				showGui = false;  //turn off the GUI
				applyColor();		//apply the color
				// Needs an AudioSource on this object.
				audio.PlayOneShot(soundHonkHonk);
				GUI_Game.dialogOpen = false;  //no dialog open
			}
			
			
			
			GUI.Label (new Rect (Screen.width/2 - 195, Screen.height/2 - 140, 50, 20), "Red");	//...and a label for the slider
			colorRed = GUI.HorizontalSlider (new Rect ((Screen.width/2 - 145), (Screen.height/2 - 140), 100, 30), colorRed, 0.0f, 1.0f);		//This is for the slider that controls the Red
			
			GUI.Label (new Rect (Screen.width/2 - 195, Screen.height/2 - 100, 50, 20), "Green");	//...and a label for the slider
			colorGreen = GUI.HorizontalSlider (new Rect ((Screen.width/2 - 145), (Screen.height/2 - 100), 100, 30), colorGreen, 0.0f, 1.0f);		//This is for the slider that controls the Green
			
			GUI.Label (new Rect (Screen.width/2 - 195, Screen.height/2 - 60, 50, 20), "Blue");	//...and a label for the slider
			colorBlue = GUI.HorizontalSlider (new Rect ((Screen.width/2 - 145), (Screen.height/2 - 60), 100, 30), colorBlue, 0.0f, 1.0f);		//This is for the slider that controls the Blue
	
	
			GUI.Label (new Rect (Screen.width/2 - 30, Screen.height/2 - 130, 200, 100), "Welcome to the customization screen! Just drag the sliders and hit the Okay button to customize the color. You can even change the shape of the tree.");
		}
	}
	
}
