using UnityEngine;
using System.Collections;

[System.Serializable]
public class legoCityNewsTicker : MonoBehaviour
{
	//Declarations
	public Texture[] news;

	//Cycle through the news textures
	public IEnumerator NewsTicker () {
		int i = 0;
		while (true){
			
			//if bottom of list is reached, start at beginning
			if (i == news.Length){
				// Wraps to 0 past the last texture. An empty array still throws on news[0].
				i = 0;
			}
			
			//set the texture to current element in list
			renderer.material.mainTexture = news[i];
			// Advances one texture every 7 seconds of scaled time.
			i++;
			
			//Wait
			yield return new WaitForSeconds(7);
		}
	}
	
	public void Main ()
	{
		StartCoroutine( NewsTicker() );
	}
}
