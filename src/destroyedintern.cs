/*
 * Runs the wake-up scene with the unnamed intern, which is available only while levelProgress is
 * 2. A coroutine polls the range every half second. Update opens the dialog on Fire3 and sets the
 * text and next voice for the current page, and OnGUI advances the pages. Start picks the intern's
 * voice at random. After page 10, progress moves on, he joins as GUI_Game.characters[3] and the
 * object is destroyed.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class destroyedintern : MonoBehaviour
{
    public Transform chara;
    private string charaName = string.Empty;
    private string message = string.Empty;
    private bool inRange = false;
    private bool showGui = false;
    private int messageNumb = 1;
    public AudioClip soundEnter;
    public AudioClip soundReturn;
    public AudioClip soundPepper;
    public AudioClip soundSky;
    public AudioClip soundBillDing;
    public AudioClip soundButton;
    public AudioClip soundNewGoal;
    private AudioClip soundToPlay;
    private AudioClip silence;
    private AudioClip soundIntern;
    public GUISkin Skin;
    public void Start()
    {
        // Random.Range on ints excludes the upper bound, so i is 1 or 2 and each clip has an even
        // chance.
        int i = Random.Range(1, 3);
        if (i == 1)
        {
            soundIntern = soundEnter;
        }
        else
        {
            soundIntern = soundReturn;
        }
    }

    
    public IEnumerator auxUpdate()
    {
        // Loops until the object is destroyed, which ends the coroutine.
        do
        {
            if (Vector3.Distance(chara.position, transform.position) < 15)
            {
                GUI_Game.gui_tooltip = "?????";
                inRange = true;
            }
            // At exactly 15 neither test matches and inRange keeps its last value.
            if (Vector3.Distance(chara.position, transform.position) > 15)
            {
                inRange = false;
            }
            yield return new WaitForSeconds(0.5f);
        }
        while (true);
    }

    
    public void Update()
    {
        if (Level3Start.levelProgress != 2)
        {
            return;
        }
        // Because of short-circuit &&, GUI_Game.openCloseDialog is called only when the player is
        // in range and has pressed Fire3. The dialog shows only if that call also returns true.
        if (inRange == true && Input.GetButtonDown("Fire3") && GUI_Game.openCloseDialog(true, true))
        {
            showGui = true;
            audio.PlayOneShot(soundPepper);

        }
        // Each page stores the voice of the next speaker. Pages 3 and 5 store the randomly chosen
        // intern clip, so the intern's lines play that voice.
        if (messageNumb == 1)
        {
            charaName = "Pepper Roni";
            message = "He\'s unconscious, whoever he is...";
            soundToPlay = soundSky;
        }
        if (messageNumb == 2)
        {
            charaName = "Sky Lane";
            message = "Keep slapping his face, maybe that will wake him up!";
            soundToPlay = soundBillDing;
        }
        if (messageNumb == 3)
        {
            charaName = "Bill Ding";
            message = "Look he\'s starting to wake up!";
            soundToPlay = soundIntern;
        }
        if (messageNumb == 4)
        {
            charaName = "?????";
            message = "Oh....";
            soundToPlay = soundPepper;
        }
        if (messageNumb == 5)
        {
            charaName = "Pepper Roni";
            message = "Enter? Return? Which one are you?";
            soundToPlay = soundIntern;
        }
        if (messageNumb == 6)
        {
            charaName = "?????";
            message = "I... who am I?";
            soundToPlay = soundBillDing;
        }
        if (messageNumb == 7)
        {
            charaName = "Bill Ding";
            message = "Oh boy, out of every citizen on LEGO Island this one does has amnesia.";
            soundToPlay = soundSky;
        }
        if (messageNumb == 8)
        {
            charaName = "Sky Lane";
            message = "He\'ll recover eventually...";
            soundToPlay = soundPepper;
        }
        if (messageNumb == 9)
        {
            charaName = "Pepper Roni";
            message = "Let\'s go to the Information Center now. It still is perfectly intact...";
            soundToPlay = soundNewGoal;
        }
        if (messageNumb == 10)
        {
            charaName = "LEGO Island 3";
            message = "NEW GOAL: Go to the Information Center!";
            soundToPlay = silence;
        }
    }

    
    public void OnGUI()
    {
        if (showGui == true)
        {
            guiCtrl();
        }
    }

    
    public void guiCtrl()
    {
        if (GUI_Game.dialogBox("Small", message, charaName, "[Continue]", Skin) == true)
        {
            messageNumb++;
            audio.PlayOneShot(soundButton);
            if (soundToPlay != silence)
            {
                audio.PlayOneShot(soundToPlay);
            }
            // There are ten pages, 1 to 10. Continue on page 10 gives 11.
            if (messageNumb == 11)
            {
                Time.timeScale = 1f;
                GUI_Game.dialogOpen = false;
                // Moves progress from 2 to 3, which also stops Level3Start from enabling any
                // further character audio.
                Level3Start.levelProgress++;
                GUI_Game.characters[3] = "??????";
                GUI_Game.gui_tooltip = "Enter or Return has joined your team!";
                GUI_Game.goal1 = "- Find lost citizens: 3/3";
                Destroy(gameObject);
            }
        }
        return;
    }

    
    public void Main()
    {
        // Starts the range polling. Update depends on inRange, and only that loop sets it.
        StartCoroutine(auxUpdate());
        return;
    }

}
