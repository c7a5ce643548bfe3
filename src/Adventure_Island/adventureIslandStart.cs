/*
 * Plays the opening radio conversation when the scene starts, then hands control to the player
 * with the first goal. Start resets the shared static quest counters, waits briefly, nearly
 * freezes time and marks the game dialog as open. Update picks the speaker, text and follow-up
 * sound for the current messageNumb each frame, and OnGUI draws the box and advances messageNumb
 * on each click. After the sixth message, OnGUI restores normal time, closes the dialog and sets
 * the first goal.
 */
using System;
using System.Collections;
using UnityEngine;


[System.Serializable]
public class adventureIslandStart : MonoBehaviour {
   /// <summary>
   /// Static quest state read by the other island scripts; Start resets all four, so each load of
   /// this scene begins from progress 1 with no counts.
   /// </summary>
   public static int adventureIslandProgress = 1;
   public static int adventureIslandNumberOfRuins = 0;
   public static int adventureIslandIslanders = 0;
   public static int adventureIslandRobots = 0;
   
   private int messageNumb = 1;
   private string message = "";
   private string charaName = "";
   private bool showGui = true;
   
   public AudioClip soundPepper;
   public AudioClip soundInfo;
   public AudioClip soundButton;
   public AudioClip soundNewGoal;
   private AudioClip soundToPlay;
   
   public GUISkin Skin;
   
   public IEnumerator Start() {
      adventureIslandStart.adventureIslandProgress = 1;
      adventureIslandStart.adventureIslandNumberOfRuins = 0;
      adventureIslandStart.adventureIslandIslanders = 0;
      adventureIslandStart.adventureIslandRobots = 0;
            
      yield return new WaitForSeconds(0.1f);
      
      // A tiny scale rather than zero keeps scaled time barely moving while the dialog is up.
      Time.timeScale = 0.0001f;
      GUI_Game.dialogOpen = true;
      
      audio.PlayOneShot(soundInfo);
   }
   
   public void Update() {
      if (messageNumb == 1) {
         charaName = "The Infomaniac";
         message = "Come in Pepper! Pepper, can you hear me?";
         soundToPlay = soundPepper;
      }
      
      if (messageNumb == 2) {
         charaName = "Pepper Roni";
         message = "Loud and clear. What's up?";
         soundToPlay = soundInfo;
      }
      
      if (messageNumb == 3) {
         charaName = "The Infomaniac";
         message = "I believe you remember Adventure Island, Pepper.";
         soundToPlay = soundButton;
      }
      
      // No speaker is set here, so message 4 keeps "The Infomaniac" from message 3.
      if (messageNumb == 4) {
         message = "Behind those dunes near the oasis is the adventurer's camp. You should go there.";
         soundToPlay = soundPepper;
      }
      
      if (messageNumb == 5) {
         charaName = "Pepper Roni";
         message = "On my way, sir. Pepper out.";
         soundToPlay = soundNewGoal;
      }
      
      if (messageNumb == 6) {
         charaName = "LEGO Island 3";
         message = "NEW GOAL: Find the Adventurer's Camp!";
         soundToPlay = soundButton;
      }
   }
   
   public void OnGUI() {
      if (!showGui) return;
      
      if (GUI_Game.dialogBox("Small", message, charaName, "[Continue]", Skin)) {
         // soundToPlay still holds the sound chosen for the message just dismissed, because Update
         // has not run since. Dismissing message 1, for example, plays soundPepper before Pepper's
         // reply shows.
         messageNumb++;
         audio.PlayOneShot(soundButton);
         audio.PlayOneShot(soundToPlay);
                        
         // Message 6 is the last one, so reaching 7 ends the conversation.
         if (messageNumb == 7) {
            showGui = false;
            Time.timeScale = 1;
            GUI_Game.dialogOpen = false;
            GUI_Game.goal1 = "- Find the camp near the oasis.";
         }
      }
   }
   
   public void Main() {}
}
