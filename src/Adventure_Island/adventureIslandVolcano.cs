/*
 * Runs the volcano showdown with Sam Sinister once the quest reaches progress 9. Update checks
 * whether the player is within 15 units and presses Fire3, which starts enter: it switches music
 * and cameras, moves the player and Sinister into the arena, then freezes time and shows the
 * dialog. Update also rebuilds the current message from messageNumb every frame, and OnGUI
 * advances it. Reaching message 10 runs transformDinosaurs, which hides the dialog while the
 * animations play and then shows it again. Reaching 12 closes the dialog and calls awaken on
 * Sinister's adventureIslandSinister component.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class adventureIslandVolcano : MonoBehaviour
{
  /// <summary>
  /// Player transform, found by the "Player" tag in Start; Update reads its position every frame.
  /// </summary>
  private Transform chara;
  private bool inRange = false;
  private bool showGui = false;
  private string message = "";
  private string charaName = "";
  private int messageNumb = 1;
  private GameObject mainCamera;
  public GameObject volcanoCamera;
  /// <summary>
  /// Objects whose animation component is played in transformDinosaurs; the one named "Dinosaur 1"
  /// also has its adventureIslandDino script enabled afterwards.
  /// </summary>
  public GameObject[] animations;
  public GameObject sinister;
  
  public AudioClip soundPepper;
  public AudioClip soundSky;
  public AudioClip soundNewGoal;
  public AudioClip soundButton;
  public AudioClip soundSinister;
  private AudioClip soundToPlay;
   
  public GUISkin Skin;
  
  public void Start() 
  {
     // Start assumes an object tagged "Player" and a main camera exist in the scene.
     GameObject player = GameObject.FindWithTag("Player");
     chara = player.transform;
     
     mainCamera = Camera.main.gameObject;
  }
  
  public void Update() 
  {
     if (Vector3.Distance(chara.position, transform.position) < 15 && adventureIslandStart.adventureIslandProgress == 9) {
          // The tooltip is set only on the frame the player enters range, not on every frame spent
          // inside.
          if (!inRange) GUI_Game.gui_tooltip = "Entrance";
          inRange = true;
     } else inRange = false;
  
     // The coroutine starts only when openCloseDialog(true, false) returns true.
     if (inRange && Input.GetButtonDown("Fire3") && GUI_Game.openCloseDialog(true, false))
     StartCoroutine(enter());  
        
     
     // Defaults for every frame; messages that set no speaker or sound, such as 6 and 8, use Sam
     // Sinister and soundButton.
     charaName = "Sam Sinister";
     soundToPlay = soundButton;
     
     // If at first message
     if (messageNumb == 1) {
        message = "Hello, Pepper!";
        soundToPlay = soundPepper;
     }
     
     // If at second message
     if (messageNumb == 2) {
        charaName = "Pepper Roni";
        message = "Mr. Hates?!?!?!??";
        soundToPlay = soundSinister;
     }
     
     if (messageNumb == 3) {
        message = "No, silly. It's Sam Sinister now! I changed my name to avoid the authorities.";
        soundToPlay = soundSky;
     }
     
     if (messageNumb == 4) {
        charaName = "Sky Lane";
        message = "Listen Mr. Ha... Baron vo... Sam Sinister... uh... pal! Just give us the Crystal Brick.";
        soundToPlay = soundPepper;
     }
     
     
     if (messageNumb == 5) {
        charaName = "Pepper Roni";
        message = "Yeah dude, it's two against one!";
        soundToPlay = soundSinister;
     }
     
     if (messageNumb == 6)
        message = "Ha! Or is it...";
     
     
     if (messageNumb == 7) {
        charaName = "LEGO Island 3";
        message = "*Sam Sinister picks up the Crystal Brick.*";
        soundToPlay = soundSinister;
     }
     
     if (messageNumb == 8)
        message = "Pepper, allow me to tell you about the Crystal Brick. It is one of the only Power Bricks in the known universe. I think you know what a Power Brick is, as there is one on your island.";
        
     if (messageNumb == 9) {
        charaName = "Sam Sinister";
        message = "And you should also know that it contains enourmous amounts of power. Doctor Rex taught me that.";
     }
     
     if (messageNumb == 10) {
        charaName = "LEGO Island 3";
        message = "NEW GOAL: Defeat Sam Sinister!";
     }
     
     if (messageNumb == 11) {
        charaName = "LEGO Island 3";
        message = "Throw pizzas at the fireballs to deflect them!";
     }
  }
  
  public IEnumerator enter() {
  	
        audio.PlayOneShot(soundNewGoal);
        
        yield return new WaitForSeconds(1.5f);
        
        // musicCtrl is told to switch to track 3 through its static fields.
        musicCtrl.changeMusic = true;
        musicCtrl.music_numb = 3;
       
        // Swapping cameras hands the view over to the volcano camera for the fight.
        mainCamera.active = false;
        volcanoCamera.active = true;
        
        chara.position = new Vector3(1350, 18, 1240);
        
        audio.PlayOneShot(soundSinister);
        
        // Find looks the object up by its exact name "Terrain"; if no such object exists, the call
        // returns null.
        GameObject.Find("Terrain").active = false;
        
        sinister.transform.position = new Vector3(1355, 17.5f, 1300);
        sinister.transform.localScale = new Vector3(4.1f, 4.1f, 4.1f);
        
        yield return new WaitForSeconds(0.1f);
        
        // The dialog is shown only after this second wait, with time fully stopped.
        Time.timeScale = 0;
        showGui = true;
  }
  
  public IEnumerator transformDinosaurs() {
        GUI_Game.openCloseDialog(false, true);
        showGui = false;
        GUI_Game.ctrlOn = false;
        
        // Every object in animations must have an animation component, or this loop fails on it.
        for (int i = 0; i < animations.Length; i++)
           animations[i].animation.Play();
           
        yield return new WaitForSeconds(7);
        
        for (int a = 0; a < animations.Length; a++) {
           if (animations[a].name == "Dinosaur 1") {
              adventureIslandDino script = animations[a].GetComponent<adventureIslandDino>();
              script.enabled = true;
           }
        }
        
        audio.PlayOneShot(soundNewGoal);
        
        // Time is stopped again so the dialog can show messages 10 and 11 after the sequence.
        Time.timeScale = 0;
        showGui = true;
        GUI_Game.ctrlOn = true;
      }
      
      public void OnGUI() {
         if (!showGui) return;
         
         if (GUI_Game.dialogBox("Small", message, charaName, "[Continue]", Skin)) {
            // As in the other dialogs, soundToPlay is still the sound of the message just
            // dismissed, since Update has not rebuilt it yet.
            messageNumb++;
            audio.PlayOneShot(soundButton);
            audio.PlayOneShot(soundToPlay);

            // Message 10 is not shown straight away: transformDinosaurs hides the dialog, plays
            // the animations and then shows it again.
            if (messageNumb == 10)
               StartCoroutine(transformDinosaurs());

            // Message 11 is the last, so the click that moves to 12 closes the dialog and starts
            // the fight.
            if (messageNumb == 12) {
               GUI_Game.openCloseDialog(false, true);
               showGui = false;
            
               adventureIslandSinister script = sinister.GetComponent<adventureIslandSinister>();
               script.awaken();
            }
         }
      }
      
    public void Main() {}
}
