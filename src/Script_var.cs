using UnityEngine;

[System.Serializable]
public class @var : MonoBehaviour
{

public @var()
{
	return;
}

public void Main ()
{
	return;
}

}
