/*
 * Switches between cameras on a timer. One second after start, camera 1 becomes the only active
 * camera and an overlay with the logo and a line of text is shown for 17 seconds. After that,
 * camera 0 takes over. cameraArray needs at least three entries. Calling Main starts loadMenu,
 * which quits the application after 60 seconds.
 */
using UnityEngine;
using System.Collections; 

public class rickrollFTW : MonoBehaviour {
	public GameObject[] cameraArray;
	bool showGui = false;
	
	 public Texture2D gameLogo;
	 
	
	public IEnumerator loadMenu()
    {
		Time.timeScale = 1;
        yield return new WaitForSeconds(60);
        Application.Quit();
        
    }

	// Use this for initialization
	public IEnumerator Start () {
		Time.timeScale = 1;
		yield return new WaitForSeconds(1.2f);
		// All three cameras are switched off first so that only the chosen camera renders.
		disableCameras();
		cameraArray[1].camera.enabled = true;
		showGui=true;
		yield return new WaitForSeconds(17);
		showGui=false;
		disableCameras();
		cameraArray[0].camera.enabled=true;
	}
	
	public void disableCameras()
	{
	cameraArray[0].camera.enabled=false;
	cameraArray[1].camera.enabled=false;
	cameraArray[2].camera.enabled=false;
	}

	public void OnGUI () {
		if(showGui==true)
		{		
			  GUI.Label(new Rect(Screen.width/2-325, 0, 750, 253), gameLogo);
			  
			  GUI.Label(new Rect(Screen.width/2-200, Screen.height-100, 400, 25), "You just got Pepper rolled. Nice try!");
		}
	}
	
	 public void Main () {
      StartCoroutine(loadMenu());
   }
}
