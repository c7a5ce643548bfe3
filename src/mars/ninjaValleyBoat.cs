/*
 * Shows a leave-level confirmation when the player, found by its "Player" tag in Start, presses
 * Fire3 within 75 units. Update handles range, opening the box and choosing its text. OnGUI draws
 * the box: Yes calls leave, which records completion once and loads another scene, and No closes
 * the box.
 */
using UnityEngine;

[System.Serializable]
public class ninjaValleyBoat : MonoBehaviour
{
    private Transform chara;
    private bool inRange = false;
    private bool showGui = false;
    private string message = string.Empty;
    public GUISkin Skin;

    public void Start()
    {
        GameObject charaObj = GameObject.FindWithTag("Player");
        chara = charaObj.transform;
    }

    public void Update()
    {
        if (Vector3.Distance(chara.position, transform.position) < 75)
        {
            // The tooltip is set only on the frame the player enters range, not on every frame
            // spent inside it.
            if (!inRange)
                GUI_Game.gui_tooltip = "SS LEGO Island";
            inRange = true;
        }
        else
            inRange = false;

        if (inRange && Input.GetButtonDown("Fire3") && GUI_Game.openCloseDialog(true, true))
        {
            showGui = true;
            GUI_Game.dialogOpen = true;
            // Time is slowed almost to a stop rather than set to zero while the box is up; both No
            // and leave set it back to 1.
            Time.timeScale = 0.001f;
        }
        // A progress value of 10 counts as finished; any other value gets the warning that
        // progress will be lost.
        if (ninjaValleyStart.NV_progress == 10)
            message = "Are you sure you want to leave Ninja Valley and return to the SS LEGO Island?";
        else
            message = "Are you sure you want to leave Ninja Valley and return to the SS LEGO Island? Your progress will be lost and you will have to restart the level.";
    }

    public void OnGUI()
    {
        GUI.skin = Skin;

        if (!showGui)
            return;

        GUI.Box(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 100, 300, 200), "Are you sure?");
        GUI.Label(new Rect(Screen.width / 2 - 140, Screen.height / 2 - 85, 280, 50), message);

        if (GUI.Button(new Rect(Screen.width / 2 - 140, Screen.height / 2 + 70, 135, 20), "Yes"))
            if (ninjaValleyStart.NV_progress == 10)
                leave(true);
            else
                leave(false);

        if (GUI.Button(new Rect(Screen.width / 2 + 5, Screen.height / 2 + 70, 135, 20), "No"))
        {
            showGui = false;
            GUI_Game.dialogOpen = false;
            Time.timeScale = 1f;
        }
    }

    public void leave(bool completed)
    {
        if (completed)
        {
            // The ninjaValley flag guards totalProgress, so finishing again once the flag is 1
            // adds nothing more.
            if (GUI_Game.ninjaValley == 0)
                GUI_Game.totalProgress++;
            GUI_Game.ninjaValley = 1;
        }
        showGui = false;
        GUI_Game.dialogOpen = false;
        Time.timeScale = 1f;
        Application.LoadLevel("USS LEGO Island");
    }

    public void Main()
    {
    }
}
