/*
 * Every half second it checks whether the object tagged Player is within 15 units of this
 * computer, and shows a "Computer" tooltip while it is. A Fire3 press in range sets showGui and
 * nearly stops game time.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class pepperHouseInternet : MonoBehaviour
{
    private bool inRange = false;
    private bool showGui = false;
    private string website = "Main";
    public AudioClip soundButton;
    public AudioClip soundBoot;
    public GUISkin Skin;

    public IEnumerator auxUpdate()
    {
        var player = GameObject.FindWithTag("Player");
        if (Vector3.Distance(player.transform.position, transform.position) < 15)
        {
            inRange = true;
            GUI_Game.gui_tooltip = "Computer";
        }
        // At a distance of exactly 15 neither test matches, so inRange keeps its previous value.
        if (Vector3.Distance(player.transform.position, transform.position) > 15)
        {
            inRange = false;
        }

        yield return new WaitForSeconds(0.5f);
        // Calls auxUpdate again by name, so the range check repeats every half second.
        SendMessage("auxUpdate", 0);
        yield break;
    }

    
    public void Update()
    {
        if (inRange == true && Input.GetButtonDown("Fire3"))
        {
            showGui = true;
            Time.timeScale = 0.0001f;
        }
    }

    
    public void Main()
    {
        StartCoroutine(auxUpdate());
    }

}
