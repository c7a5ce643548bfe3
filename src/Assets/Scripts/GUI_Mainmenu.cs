/*
 * Runs the main menu as a small state machine keyed on the string menuType. OnGUI redraws the
 * current screen on every GUI pass and turns clicks into calls to button, which switches screens
 * and plays a sound. Pressing Enter goes through enterReturn, which either leaves the title prompt
 * or submits the password field. Password and loadGame end by loading a scene. loadGame also
 * copies saved PlayerPrefs values into the static fields of GUI_Game.
 */
using UnityEngine;

public class GUI_Mainmenu : MonoBehaviour {
    public Texture2D gameLogo;
    public Texture2D redBrick;
    public Texture2D greenBrick;
    public Texture2D pressEnter;
    /// <summary>
    /// The current screen. OnGUI matches it against exact strings, so any other value draws only
    /// the logo.
    /// </summary>
    string menuType= "Press Enter";
    /// <summary>
    /// Starts out as a code that Password accepts, so submitting without typing loads the first
    /// island scene.
    /// </summary>
    string textFieldString = "Super 2";
    /// <summary>
    /// Pixel count measured once in Start, so resizing the window later does not change the logo
    /// size.
    /// </summary>
    private int screenSize=0;
    
    private float anim=0;
    public AudioClip[] soundArray;
    public GUISkin mySkin;

    public void  Start (){
        // timeScale carries over between scenes, so it is reset here and the menu runs at normal
        // speed.
        Time.timeScale = 1;
        screenSize = Screen.width * Screen.height;
    }
    
    public void OnGUI () {
        GUI.skin = mySkin;
        // 800*800 is 640000. For example, 1024x768 gives 786432 and gets the large logo, while
        // 800x600 gives 480000 and gets the small one.
        if (screenSize > 800*800)
        GUI.Label(new Rect(Screen.width/2-325, 0, 750, 253), gameLogo);
        else
        GUI.Label(new Rect(Screen.width/2-150, 0, 300, 125), gameLogo);
		
        
        if(menuType=="Press Enter")
        GUI. Label(new Rect(Screen.width/2-150, Screen.height/2-75, 300, 150), pressEnter);
        
        // GUI.Button returns true only during the event that holds the click, so a new menuType is
        // drawn from the next pass onward.
        if(menuType=="Main")
        {
            GUI.Box (new Rect (Screen.width/2-70,Screen.height/2-60,140,140), "Main Menu");
            if(GUI.Button (new Rect (Screen.width/2-60,Screen.height/2-40,120,20), "Adventure Mode"))
                button("Story");
            // Freeplay only plays a sound and leaves menuType unchanged.
            if(GUI.Button (new Rect (Screen.width/2-60,Screen.height/2-10,120,20), "Freeplay"))
                sounds();
            if(GUI.Button (new Rect (Screen.width/2-60,Screen.height/2+20,120,20), "Options"))
                button("Options");;
            if(GUI.Button (new Rect (Screen.width/2-60,Screen.height/2+50,120,20), "Exit Game"))
                button("Are You Sure");;
        }
        if(menuType=="Password")
        {
         GUI.Box (new Rect (Screen.width/2-70,Screen.height/2-60,140,110), "Password");
         // TextField returns the edited text, so it has to be stored back or each keystroke would
         // be lost on the next pass.
         textFieldString = GUI.TextField(new Rect (Screen.width/2-60,Screen.height/2-40,120,20), textFieldString);
         if(GUI.Button (new Rect (Screen.width/2-60,Screen.height/2-10,120,20), "Enter"))
         Password();
         if(GUI.Button (new Rect (Screen.width/2-60,Screen.height/2+20,120,20), "Back"))
        
         button ("Story");
        
       }
        if(menuType =="Are You Sure")
        {
           GUI.Box (new Rect (Screen.width/2-140,Screen.height/2-70,280,150), "Are you ready to leave LEGO Island 3?");
           GUI.Label (new Rect (Screen.width/2-130,Screen.height/2-55,200,40), "Click the Green Brick to go, the Red Brick to stay.");
           // The green brick ends the game by loading the credits scene, and the red brick returns
           // to the main menu.
           if(GUI.Button (new Rect (Screen.width/2-130,Screen.height/2-20,100,90), greenBrick))
               Application.LoadLevel("Credits");
           if(GUI.Button (new Rect (Screen.width/2+20,Screen.height/2-20,100,90), redBrick))
               button("Main");
        }
        
        
        if(menuType=="Story")
        {
         GUI.Box (new Rect (Screen.width/2-70,Screen.height/2-60,140,140), "Adventure Mode");
         
         if(GUI.Button (new Rect (Screen.width/2-60,Screen.height/2-40,120,20), "New Game"))
         {
         	Application.LoadLevel("LEGO Island");
         	sounds();
         }
         
         // If no save exists, loadGame returns early, so the player hears the sound and stays on
         // this screen.
         if(GUI.Button (new Rect (Screen.width/2-60,Screen.height/2-10,120,20), "Load Game"))
         {
             sounds();
             loadGame();
         }
         
         
         
         if(GUI.Button (new Rect (Screen.width/2-60,Screen.height/2 +20,120,20), "Password"))
        
         button ("Password");
        
         if(GUI.Button (new Rect (Screen.width/2-60,Screen.height/2 + 50,120,20), "Back"))
        
         button ("Main");
       }
       if(menuType=="Options")
       {
         GUI.Box (new Rect (Screen.width/2-150,Screen.height/2-75,300,150), "Options");

         if(GUI.Button (new Rect (Screen.width/2-140,Screen.height/2+50,280,20), "Back"))
         button ("Main");
       }
    }
    
    /// <summary>
    /// Compares the field against each code exactly, including case and spaces, and loads the scene
    /// for the code that matches. With no match, only the sound plays and the menu stays where it
    /// is.
    /// </summary>
    public void Password()
{
    sounds();
    if (textFieldString == "Super 2")
    {
        Application.LoadLevel("LEGO Island");
    } 
    
    if (textFieldString == "Anchovie")
    {
        Application.LoadLevel("Pepper's House");
    }
    if (textFieldString == "Infomaniac")
    {
        Application.LoadLevel("Infocenter_Destroyed");
    }
    if (textFieldString == "BricksterBot")
    {
        Application.LoadLevel("LEGO Island Destroyed");
    }
    if (textFieldString == "City")
    {
        Application.LoadLevel("LEGO City");
    }    
    if (textFieldString == "Eika")
    {
        Application.LoadLevel("Ninja Valley");
    }
    if (textFieldString == "USS LI")
    {
        Application.LoadLevel("Infocenter Basement");
    }
    if (textFieldString == "USS LI2")
    {
        Application.LoadLevel("USS LEGO Island");
        // This code also sets progress values in GUI_Game, which the other codes leave untouched.
        GUI_Game.totalProgress = 5;
        GUI_Game.legoCity = 1;
    }
    if (textFieldString == "Ogelisle4745")
    {
        Application.LoadLevel("Ogel Island");
    }    
    if (textFieldString == "ITZ A TRAP!!!!1")
    {
        Application.LoadLevel("Its a trap");
    }
    if (textFieldString == "rosesareredvioletsareblueinsovietrussiapoemwriteu")
    {
        Application.LoadLevel("Finale");
    }    
    if (textFieldString == "Sparky")
    {
        Application.LoadLevel("Sandy Bay");
    }
    if (textFieldString == "Rickroll")
    {
        Application.LoadLevel("Rickroll");
    }      
    if (textFieldString == "Captain Click")
    {
        Application.LoadLevel("Caverns");
    }
    if (textFieldString == "Achu")
    {
        Application.LoadLevel("Adventure Island");
    }
    if (textFieldString == "Apollo 11")
    {
        Application.LoadLevel("Cutscene Liftoff");
    }
    if (textFieldString == "Pathfinder")
    {
        Application.LoadLevel("Mars");
    }
    if (textFieldString == "thisissparta")
    {
        Application.LoadLevel("Battle for LEGO Island");
    }
    if (textFieldString == "Friend to all animals")
    {
        Application.LoadLevel("Castle Island");
    }

}

public void sounds()
{
    // The integer Random.Range excludes its upper bound, so the index runs from 0 to Length-1. An
    // empty soundArray gives index 0, and the lookup throws.
    int randomSound = Random.Range(0, soundArray.Length);
    // Plays through the AudioSource on this same object, so clips overlap rather than cut each
    // other off.
    audio.PlayOneShot(soundArray[randomSound]);
}

public void Update()
{
    // "enter" is the keypad key and "return" is the main keyboard key. Both lead to the same
    // handler.
    if (Input.GetKeyDown("enter"))
    enterReturn();
    if (Input.GetKeyDown("return"))
    enterReturn();
}

/// <summary>
/// Enter acts only on the title prompt and the password screen. On every other screen it is
/// ignored.
/// </summary>
public void enterReturn()
{
    if(menuType=="Press Enter")
    {
        menuType="Main";
        sounds();
    }
    else if(menuType=="Password")
    {
        Password();
    }
}

public void button(string menu)
{
    // The state changes before the sound, so OnGUI shows the new screen from its next pass.
    menuType=menu;
    sounds();
}

public void loadGame()
{
    // GetString returns an empty string for a missing key, so an empty "Level" means nothing has
    // been saved.
    if (PlayerPrefs.GetString("Level") == "")
    return;
    Application.LoadLevel(PlayerPrefs.GetString("Level"));
    GUI_Game.studs = PlayerPrefs.GetInt("Studs");
    GUI_Game.totalProgress = PlayerPrefs.GetInt("Total Progress");
    GUI_Game.legoCity = PlayerPrefs.GetInt("LEGO City");
    GUI_Game.ninjaValley = PlayerPrefs.GetInt("Ninja Valley");
    GUI_Game.adventureIsland = PlayerPrefs.GetInt("Adventure Island");
    GUI_Game.castleIsland = PlayerPrefs.GetInt("Castle Island");
    GUI_Game.pirateBay = PlayerPrefs.GetInt("Pirate Bay");
    GUI_Game.sandyBay = PlayerPrefs.GetInt("Sandy Bay");
    GUI_Game.legoIslandBattle = PlayerPrefs.GetInt("BFLI");
    // Inventory slots are stored under the keys "inv0" to "inv19", so GUI_Game.inventoryArray
    // needs at least 20 entries.
    for(int i = 0; i < 20; i++)
    {
        string invname = "inv"+i+"";
        GUI_Game.inventoryArray[i] = PlayerPrefs.GetString(invname);
    }
}
 
}
