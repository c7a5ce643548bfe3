/*
 * Drives the two conversations with Sam Sinister in the desert: one before the mutant dinosaur
 * fight (progress 8) and one after his defeat (progress 10). LateUpdate selects the script from
 * adventureIslandStart.adventureIslandProgress, sets the text, speaker and sound key for
 * messageNumb, and sets whenToQuit. OnGUI draws a centred box while showGui is true and advances
 * messageNumb on each click. When messageNumb reaches whenToQuit, time resumes, the dialog closes
 * and the scene changes for the next stage. The first ending also swaps in the boss dinosaur and
 * sets progress to 9, and the second moves the prisoners and team, sets progress to 11 and
 * destroys this object.
 */
using System;
using UnityEngine;

[System.Serializable]
public class adventureislandsamsinister : MonoBehaviour
{
   public Transform chara;
   private bool inRange = false;
   private bool showGui = false;
   private string message = "";
   /// <summary>
   /// A float, but it only ever changes by adding 1 from 1, so the equality tests against whole
   /// numbers still match exactly.
   /// </summary>
   private float messageNumb = 1;
   private string charaName = "";
   /// <summary>
   /// messageNumb value at which the conversation ends, one past the last message: 13 after 12
   /// messages, 5 after 4.
   /// </summary>
   private int whenToQuit = 0;
   public GameObject cagedDinosaur;
   public GameObject bossDinosaur;
   public Transform prisoners;
   public GameObject thunderTeamDesert;
   public GameObject thunderTeamJungle;
   
   public AudioClip soundButton;
   public AudioClip soundNewGoal;
   public AudioClip soundPepper;
   public AudioClip soundSky;
   public AudioClip soundSinister;
   public AudioClip soundTeleport;
   /// <summary>
   /// A sound key read by charaSounds rather than a clip; the text "null" matches none of its
   /// cases, so no extra sound plays.
   /// </summary>
   private string soundToPlay = "";
   
   public GUISkin Skin;
   
   public void LateUpdate() {

     // Only progress 8 and 10 set any text; at any other progress, message and whenToQuit keep
     // their previous values.
     if (adventureIslandStart.adventureIslandProgress == 8) {
      whenToQuit = 13;
      // If at first message
      if (messageNumb == 1) {
         charaName = "Sam Sinister";
         message = "Hello, Pepper!";
         soundToPlay = "Pepper";
      }
      
      // If at second message
      if (messageNumb == 2) {
         charaName = "Pepper Roni";
         message = "Mr. Hates?!?!?!??";
         soundToPlay = "Sinister";
      }
      
      if (messageNumb == 3) {
         charaName = "Sam Sinister";
         message = "No, silly. It's Sam Sinister now! I changed my name to avoid the authorities.";
         soundToPlay = "Sky";
      }
      
      if (messageNumb == 4) {
         charaName = "Sky Lane";
         message = "Listen Mr. Ha... Baron vo... Sam Sinister... uh... pal! Just give us the Crystal Brick.";
         soundToPlay = "Pepper";
      }
      
      
      if (messageNumb == 5) {
         charaName = "Pepper Roni";
         message = "Yeah, it's two against... *counts on fingers* ...one!";
         soundToPlay = "Sinister";
      }
      
      if (messageNumb == 6) {
         charaName = "Sam Sinister";
         message = "Ha! Or is it...";
         soundToPlay = "null";
      }
      
      if (messageNumb == 7) {
         charaName = "LEGO Island 3";
         message = "*Sam Sinister picks up the Crystal Brick.*";
         soundToPlay = "Sinister";
      }
      
      if (messageNumb == 8) {
         charaName = "Sam Sinister";
         message = "Pepper, allow me to tell you about the Crystal Brick. It is one of the only Power Bricks in the known universe. I think you know what a Power Brick is, as there is one on your island.";
         soundToPlay = "null";
      }
      
      if (messageNumb == 9) {
         charaName = "Sam Sinister";
         message = "And you should also know that it contains enourmous...";
         soundToPlay = "null";
      }
      
      if (messageNumb == 10) {
         charaName = "LEGO Island 3";
         message = "*A beam of energy comes out of the brick and towards a caged dinosaur.*";
         soundToPlay = "Sinister";
      }
      
      if (messageNumb == 11) {
         charaName = "Sam Sinister";
         message = "...enourmous amounts of power...";
         soundToPlay = "New Goal";
      }
      
      if (messageNumb == 12) {
         charaName = "LEGO Island 3";
         message = "NEW GOAL: Defeat the mutant dinosaur!";
         soundToPlay = "null";
      }
    }

    if (adventureIslandStart.adventureIslandProgress == 10) {
      whenToQuit = 5;
      if (messageNumb == 1) {
         charaName = "Sam Sinister";
         message = "Blast!";
         soundToPlay = "null";
      }
      
      if (messageNumb == 2) {
         charaName = "Sam Sinister";
         message = "You can have the Crystal Brick and Power Brick shard, Pepper.";
         soundToPlay = "null";
      }
      
      if (messageNumb == 3) {
         charaName = "Sam Sinister (whispering)";
         message = "I'll just change my name again... move to another country...";
         soundToPlay = "New Goal";
      }
      
      if (messageNumb == 4) {
         charaName = "LEGO Island 3";
         message = "NEW GOAL: You have retrieved the Crystal Brick and another Power Brick shard! Go to the jungle.";
         soundToPlay = "null";
      }
    }
   }
   
   public void OnGUI() {
      GUI.skin = Skin;
      
      if (showGui == true) {
      
         // The box is 300 by 200, centred on screen, with the speaker name as its title; the label
         // and button sit inside it.
         GUI.Box (new Rect (Screen.width/2-150,Screen.height/2-100, 300,200), charaName);
         GUI.Label (new Rect (Screen.width/2-140,Screen.height/2-85,280,150),message);
         
         if (GUI.Button (new Rect (Screen.width/2-140,Screen.height/2+70,280,22), "[Continue]")) {
            messageNumb += 1;
            // This runs before LateUpdate rebuilds the message, so the key is still the one for
            // the message just dismissed. Leaving message 1, for example, plays soundPepper before
            // Pepper's line.
            charaSounds();        
            audio.PlayOneShot(soundButton);
            
            if (messageNumb == whenToQuit) {
               Time.timeScale = 1;
               GUI_Game.dialogOpen = false;
               showGui = false;
               // The counter resets so the next conversation starts from its first message.
               messageNumb = 1;
            
               // After this block, progress is 9, so the progress-10 block below does not also run
               // on the same click.
               if (adventureIslandStart.adventureIslandProgress == 8) {
                  bossDinosaur.gameObject.active = true;
                  // The boss takes the caged dinosaur's place, rotation included, before the cage
                  // object is destroyed.
                  bossDinosaur.transform.position = cagedDinosaur.transform.position;
                  bossDinosaur.transform.rotation = cagedDinosaur.transform.rotation;
                  bossDinosaur.transform.localScale = new Vector3(50, 50, 50);
                  Destroy(cagedDinosaur);
                  musicCtrl.changeMusic = true;
                  musicCtrl.music_numb = 2;
                  GUI_Game.goal1 = "- Defeat the mutant dinosaur!";
                  adventureIslandStart.adventureIslandProgress++;
               }
               
               if (adventureIslandStart.adventureIslandProgress == 10) {
                  GUI_Game.goal1 = "- Go to the jungle.";
                  musicCtrl.changeMusic = true;
                  musicCtrl.music_numb = 1;
                  Vector3 prisonersPosition = prisoners.transform.position;
                  // Only the height changes: the prisoners move to y = -26 and keep their x and z.
                  prisonersPosition.y = -26;
                  prisoners.transform.position = prisonersPosition;
                  Destroy(thunderTeamDesert);
                  // The jungle team is made visible by restoring its scale to 1.
                  thunderTeamJungle.transform.localScale = new Vector3(1, 1, 1);
                  adventureIslandStart.adventureIslandProgress++;
                  destroy();
               }
            }
         }
      
      }
   }
      
   /// <summary>
   /// Each key is checked against a fixed clip, so an unknown key plays nothing; soundButton is
   /// played separately by the caller.
   /// </summary>
   public void charaSounds() {
      if (soundToPlay == "Pepper") audio.PlayOneShot(soundPepper);
      if (soundToPlay == "Sky") audio.PlayOneShot(soundSky);
      if (soundToPlay == "Sinister") audio.PlayOneShot(soundSinister);
      if (soundToPlay == "New Goal") audio.PlayOneShot(soundNewGoal);
   }
   
   public void destroy() {
      // Destroys the whole GameObject, not just this component, so neither conversation can run
      // again.
      Destroy(gameObject);
   }
   
   public void Main() {}

}
