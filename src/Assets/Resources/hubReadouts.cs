/*
 * Changes a screen's texture at random every interval seconds while the alert level is Normal. The
 * red and yellow alert methods swap in a fixed texture and change alert, which ends the cycling
 * loop after its current wait; normalAlertNow restarts it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class hubReadouts : MonoBehaviour {
	public Texture[] textureArray;
	public int interval = 1;
	public bool inSpace = false;
	private int currentTexture = 0;
	private string alert = "Normal";
	public Texture redAlertTexture;
	public Texture yellowAlertTexture;

public void redAlertNow () {

	alert = "Red";
	renderer.material.mainTexture = redAlertTexture;	
}

public void yellowAlertNow () {

	alert = "Yellow";
	renderer.material.mainTexture = yellowAlertTexture;
}
public void normalAlertNow () {

	alert = "Normal";
	StartCoroutine(auxUpdate());
}

	public IEnumerator auxUpdate () {
		yield return new WaitForSeconds(interval);
		while (alert == "Normal") {
			currentTexture = newTextureIndex();
			renderer.material.mainTexture = textureArray[currentTexture];
			yield return new WaitForSeconds(interval);
		}
	}

/// <summary>
/// Rerolls until the index differs from the current one, so textureArray needs at least two
/// entries.
/// </summary>
public int newTextureIndex() {
	int index = Random.Range(0,textureArray.Length);
	while (index == currentTexture) index = Random.Range(0,textureArray.Length);
	return index;
	}
public void Main () {
		StartCoroutine(auxUpdate());
	}
}
