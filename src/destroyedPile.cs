/*
 * Lets the player clear the brick pile. Within 26 units a tooltip appears. Fire3 plays the goal
 * sound, and 1.3 seconds later it sets levelProgress to 0, sets the next goal text and removes the
 * pile.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class destroyedPile : MonoBehaviour
{
    public Transform chara;
    private bool inRange = false;
    public AudioClip soundNewGoal;

    public void Update()
    {
        if (Vector3.Distance(chara.position, transform.position) < 26)
        {
            GUI_Game.gui_tooltip = "Pile of Bricks";
            inRange = true;
        }
        if (Vector3.Distance(chara.position, transform.position) > 26)
        {
            inRange = false;
        }

        if (inRange == true && Input.GetButtonDown("Fire3"))
        {
            StartCoroutine(clearPile());
        }
    }

    
    public IEnumerator clearPile()
    {
        // Disabling stops Update, so repeated presses cannot start clearPile again. This coroutine
        // keeps running after the component is disabled.
        enabled = false;
        audio.PlayOneShot(soundNewGoal);
        yield return new WaitForSeconds(1.3f);
        Level3Start.levelProgress = 0;
        GUI_Game.goal1 = "- Talk to Sky!";
        Destroy(gameObject);
        yield break;
    }

    
    public void Main()
    {
    }

}
