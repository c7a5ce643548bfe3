/*
 * A board body takes the shared skateboard color on start; other parts grow to 12, 12, 14 when up
 * is sent 1 and shrink to zero scale when sent 2.
 */
using UnityEngine;

[System.Serializable]
public class skateboard : MonoBehaviour
{

public bool amBody;

public skateboard()
{
	amBody = false;
	return;
}

public void Start ()
{
	SendMessage("skateboard", 2);
	if (amBody == true) { base.renderer.material.color = GUI_Game.skateboardColor ; }
	return;
}

public void up (object idx)
{
	if(amBody == false)
	{
		if (Equals(idx, 1))
		{
			base.transform.localScale = new Vector3(12, 12, 14);
		}
		if (Equals(idx, 2))
		{
			base.transform.localScale = new Vector3(0, 0, 0);
		}
	}
	return;
}

public void Main ()
{
	return;
}

}
