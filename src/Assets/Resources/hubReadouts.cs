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
			currentTexture = newImgFunc();
			renderer.material.mainTexture = textureArray[currentTexture];
			yield return new WaitForSeconds(interval);
		}
	}

public int newImgFunc() {
	int idy = Random.Range(0,textureArray.Length);
	while (idy == currentTexture) idy = Random.Range(0,textureArray.Length);
	return idy;
	}
public void Main () {
		StartCoroutine(auxUpdate());
	}
}
