/*
 * An empty component whose constructor and Main method do nothing.
 */
using UnityEngine;

[System.Serializable]
public class Script_var : MonoBehaviour
{

public Script_var()
{
	return;
}

public void Main ()
{
	return;
}

}
