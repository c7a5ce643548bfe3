/*
 * Shows a timed splash sequence and then loads the main menu. The Start coroutine steps page from
 * 1 to 4, and to 5 when an update note was found, while OnGUI draws whichever page is current.
 * getInternets runs alongside it, downloading a text file and setting newUpdate and updateString.
 * The sequence lasts 18 seconds, or 23 seconds with an update note.
 */
using UnityEngine;
using System.Collections;

public class gui_splash : MonoBehaviour {
    public Texture gameLogo;
    int page = 0;
    public GUIStyle centered;
    public GameObject flare;
    
    public GameObject pizza;
    int message = 0;

   	public string[] funnyArray;
   	
   	bool newUpdate = false;
   	string updateString="";
   	
	// Use this for initialization
	 public IEnumerator Start () {
	     // A scale of zero hides the pizza object until page 2 restores it to full size.
	     pizza.transform.localScale = new Vector3(0, 0, 0);
	     // The integer range 1 to 10 never picks index 0, so funnyArray needs at least 11 entries.
	     message = Random.Range(1,11);
	     
	     // The download is started without waiting on it. Only a result that arrives before page
	     // 4's wait ends can add page 5.
	     StartCoroutine(getInternets());
	     page = 1;
	     yield return new WaitForSeconds(5);
	     Destroy(flare);
	     pizza.transform.localScale = new Vector3(1, 1, 1);
	     page = 2;
	     yield return new WaitForSeconds(5);
	     page = 3;
	     yield return new WaitForSeconds(5);
	     page = 4;
	     yield return new WaitForSeconds(3);
	     if (newUpdate){
	     page = 5;
	     yield return new WaitForSeconds(5);
	     }
	     Application.LoadLevel("Main Menu");
	}
	
	public void OnGUI()
	{
	  if(page == 1)
	   {
	   GUI.Label(new Rect(Screen.width/2-325, Screen.height/2-125, 750, 253), gameLogo);
	   GUI.Label(new Rect(Screen.width/2-325, Screen.height/2+135, 750, 20), funnyArray[message], centered);
	   }
	   
	   if(page==2)
	   {GUI.Label(new Rect(Screen.width/2-190, Screen.height/2+80, 380, 34), "LEGO is a trademark of the LEGO Group of companies which does not sponsor, authorize or endorse this game.",centered);}
	   if(page==3)
	   {GUI.Label(new Rect(Screen.width/2-190, Screen.height/2+80, 380, 50), "Music from LEGO Island, LEGO Island 2, LEGO Island Xtreme Stunts, Super Mario Galaxy, BIONICLE Heroes, LEGO Soccer Mania, LEGO Racers, and LEGO Racers 2.",centered);}
	   if(page==4)
	   {GUI.Label(new Rect(Screen.width/2-190, Screen.height/2+80, 380, 50), "Textures created by Velvarix Dalletro and Calvirio.",centered);}
	   if(page==5)
	   {GUI.Label(new Rect(Screen.width/2-190, Screen.height/2+80, 380, 34), updateString,centered);}
	}
	
	public IEnumerator getInternets()
      {
      
          WWW www = new WWW("http://www.brickshelf.com/gallery/VelvarixDalletro/MoC/newupdate.txt");
          yield return www;
          // A reply of exactly "1" means there is no update. Any other text without an error is
          // shown as the page 5 message.
          if(www.error == null && www.data != "1"){
          newUpdate = true;
          updateString = www.data;
          }
      }
}
